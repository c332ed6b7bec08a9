// Part of the stand-in for the native dexnetwrap library (the real engine cannot be had).
// Schema scripts: ScriptParser reads a script, checks every statement and (with execute) creates
// the databases, types, attributes and indexes it names; GenerateSchemaScript writes such a script
// from a database's schema.
#include "engine.h"
#include <cerrno>
#include <cstdio>
#include <locale>
#include <sstream>
#include <sys/stat.h>

using namespace dx;

namespace {

struct Parser { std::string out, err; };  // log files; empty = standard output / error

// A message to a log file (appended), or to the standard stream when none is set or it cannot be
// opened now (SetOutputLog/SetErrorLog already checked it could be).
void emit(const std::string& file, FILE* def, const std::string& msg) {
  if (!file.empty()) {
    std::ofstream f(file, std::ios::app);
    if (f) { f << msg << "\n"; return; }
  }
  fputs((msg + "\n").c_str(), def);
  fflush(def);
}

std::string lower(const std::string& s) {
  std::string r = s;
  for (char& c : r) if (c >= 'A' && c <= 'Z') c = c - 'A' + 'a';
  return r;
}

std::string quote(const u16& s) {
  std::string r = "'";
  for (char c : utf8(s)) { r += c; if (c == '\'') r += c; }
  return r + "'";
}

bool fileExists(const std::string& path) { struct stat st; return stat(path.c_str(), &st) == 0; }

// ---- Tokens: words, quoted names or strings, and the punctuation ( ) , . -------------------------
enum TokKind { TWord, TQuoted, TPunct };
struct Tok { int kind; u16 text; int line; };
struct Fail { int line; std::string msg; };  // a fault in the script, at a line counted from 1

bool space(char16_t c) { return c == ' ' || c == '\t' || c == '\r' || c == '\f' || c == '\v'; }
bool digit(char16_t c) { return c >= '0' && c <= '9'; }
bool special(char16_t c) { return c == '(' || c == ')' || c == ',' || c == '.' || c == '\'' || c == '"' || c == '#'; }

// Splits the text into statements (one a line; a quoted string may run over lines).
std::vector<std::vector<Tok>> tokenize(const u16& s, std::vector<Fail>& errs) {
  std::vector<std::vector<Tok>> stmts(1);
  int line = 1;
  size_t i = 0, n = s.size();
  while (i < n) {
    char16_t c = s[i];
    if (c == '\n') { line++; i++; if (!stmts.back().empty()) stmts.emplace_back(); }
    else if (space(c)) i++;
    else if (c == '#') { while (i < n && s[i] != '\n') i++; }
    else if (c == '\'' || c == '"') {
      Tok t{TQuoted, u16(), line};
      for (i++;; i++) {
        if (i >= n) { errs.push_back({t.line, "unclosed quote"}); return stmts; }
        if (s[i] == c) { if (i + 1 < n && s[i + 1] == c) i++; else break; }
        if (s[i] == '\r' && i + 1 < n && s[i + 1] == '\n') continue;
        if (s[i] == '\n') line++;
        t.text += s[i];
      }
      i++;
      stmts.back().push_back(t);
    } else if (special(c)) { stmts.back().push_back({TPunct, u16(1, c), line}); i++; }
    else {
      // A number may hold '.' (before a digit) and an exponent sign; a bare name runs to a special.
      bool num = digit(c) || ((c == '-' || c == '+') && i + 1 < n && digit(s[i + 1]));
      size_t b = i++;
      while (i < n && !space(s[i]) && s[i] != '\n') {
        if (s[i] == '.' && num && i + 1 < n && digit(s[i + 1])) { i++; continue; }
        if ((s[i] == '-' || s[i] == '+') && num && (s[i - 1] == 'e' || s[i - 1] == 'E')) { i++; continue; }
        if (special(s[i])) break;
        i++;
      }
      stmts.back().push_back({TWord, s.substr(b, i - b), line});
    }
  }
  return stmts;
}

// ---- Statements ---------------------------------------------------------------------------------
enum Op { CreateGdb, UseGdb, NodeType, EdgeType, NewAttr, NewIndex };
struct AttrSpec { u16 name; int dt = DBoolean, kind = Basic; bool hasDef = false; Value def; };
struct Stmt {
  int op = 0, line = 0, kind = Indexed;
  bool global = false, restricted = false, directed = true, neighbors = false;
  u16 name, alias, type, from, to;  // type: of an attribute or index; name: type, attribute or index
  std::string file;
  std::vector<AttrSpec> attrs;
};

const char* dataTypes[] = {"boolean", "integer", "long", "double", "timestamp", "string", "text", "oid"};
const char* kinds[] = {"basic", "indexed", "unique"};

struct Cursor {
  const std::vector<Tok>& t; size_t i = 0;
  const Tok* peek() const { return i < t.size() ? &t[i] : nullptr; }
  int line() const { return t[i < t.size() ? i : t.size() - 1].line; }
  std::string found() const { return peek() ? "'" + utf8(peek()->text) + "'" : "the end of the line"; }
  [[noreturn]] void fail(const std::string& m) const { throw Fail{line(), m}; }
  bool isKw(const char* kw) const { return peek() && peek()->kind == TWord && lower(utf8(peek()->text)) == kw; }
  bool takeKw(const char* kw) { if (!isKw(kw)) return false; i++; return true; }
  void expectKw(const char* kw) { if (!takeKw(kw)) fail(std::string("expected '") + kw + "' but found " + found()); }
  bool takePunct(char c) {
    if (!peek() || peek()->kind != TPunct || peek()->text[0] != c) return false;
    i++; return true;
  }
  void expectPunct(char c) { if (!takePunct(c)) fail(std::string("expected '") + c + "' but found " + found()); }
  u16 name(const char* what, bool canBeEmpty = false) {
    if (!peek() || peek()->kind == TPunct) fail(std::string("expected ") + what + " but found " + found());
    if (peek()->text.empty() && !canBeEmpty) fail(std::string("expected ") + what + " but found an empty name");
    return t[i++].text;
  }
  int pick(const char* const* words, int count) {
    for (int k = 0; k < count; k++) if (takeKw(words[k])) return k;
    return -1;
  }
  void end() const { if (peek()) fail("unexpected " + found()); }
};

bool parseInt(const std::string& s, int64_t& v) {
  if (s.empty()) return false;
  for (size_t k = (s[0] == '-' || s[0] == '+'); k < s.size(); k++) if (!digit(s[k])) return false;
  errno = 0;
  char* e;
  v = strtoll(s.c_str(), &e, 10);
  return errno == 0 && *e == 0 && e != s.c_str();
}

bool parseDouble(const std::string& s, double& v) {
  std::istringstream in(s);
  in.imbue(std::locale::classic());
  in >> v;
  return !in.fail() && in.peek() == EOF;
}

// 'yyyy-MM-dd HH:mm:ss' (the time, or its '.SSS', may be left out).
bool parseTimestamp(const std::string& s, int64_t& v) {
  int f[7] = {0, 0, 0, 0, 0, 0, 0};
  const int widths[7] = {4, 2, 2, 2, 2, 2, 3};
  const char seps[7] = {0, '-', '-', ' ', ':', ':', '.'};
  size_t p = 0; int k = 0;
  for (; k < 7 && p < s.size(); k++) {
    if (k > 0 && s[p++] != seps[k]) return false;
    for (int w = 0; w < widths[k]; w++, p++) {
      if (p >= s.size() || !digit(s[p])) return false;
      f[k] = f[k] * 10 + (s[p] - '0');
    }
  }
  if (p != s.size() || (k != 3 && k < 6)) return false;
  try { v = timestamp(f[0], f[1], f[2], f[3], f[4], f[5], f[6]); } catch (const Error&) { return false; }
  return true;
}

Value literal(Cursor& c, int dt) {
  if (!c.peek() || c.peek()->kind == TPunct) c.fail("expected a default value but found " + c.found());
  const Tok& t = c.t[c.i++];
  std::string s = utf8(t.text);
  bool quoted = t.kind == TQuoted, ok = true;
  Value v; v.dt = dt; v.null = false;
  if (dt == DBoolean) { ok = !quoted && (lower(s) == "true" || lower(s) == "false"); v.i = lower(s) == "true"; }
  else if (dt == DInteger) ok = !quoted && parseInt(s, v.i) && v.i >= INT32_MIN && v.i <= INT32_MAX;
  else if (dt == DLong) ok = !quoted && parseInt(s, v.i);
  else if (dt == DOID) ok = !quoted && parseInt(s, v.i) && v.i > 0;
  else if (dt == DDouble) ok = !quoted && parseDouble(s, v.d);
  else if (dt == DTimestamp) ok = quoted && parseTimestamp(s, v.i);
  else if (dt == DString) {
    ok = quoted; v.s = t.text;
    if ((int)v.s.size() > MaxLengthString) throw Fail{t.line, "default string longer than the maximum length"};
  } else throw Fail{t.line, "a text attribute takes no default value"};
  if (!ok) throw Fail{t.line, "'" + s + "' is not a valid " + dataTypes[dt] + " value"};
  return v;
}

// <datatype> [basic|indexed|unique] [default <literal>]
void attrBody(Cursor& c, AttrSpec& a) {
  a.dt = c.pick(dataTypes, 8);
  if (a.dt < 0) c.fail("unknown data type " + c.found());
  int k = c.pick(kinds, 3);
  if (k >= 0) a.kind = k;
  if (c.takeKw("default")) { a.def = literal(c, a.dt); a.hasDef = true; }
  if (a.hasDef && a.kind == Unique) c.fail("a unique attribute cannot have a default value");
}

// ( <attr> <datatype> ..., ... )  after the '('
void attrList(Cursor& c, Stmt& s) {
  do {
    AttrSpec a;
    a.name = c.name("an attribute name");
    attrBody(c, a);
    s.attrs.push_back(a);
  } while (c.takePunct(','));
  c.expectPunct(')');
}

// global <attr>  or  <Type>.<attr>
void target(Cursor& c, Stmt& s) {
  if (c.isKw("global") && !(c.i + 1 < c.t.size() && c.t[c.i + 1].kind == TPunct && c.t[c.i + 1].text[0] == '.')) {
    c.i++; s.global = true;
  } else {
    s.type = c.name("a type name");
    c.expectPunct('.');
  }
  s.name = c.name("an attribute name");
}

void gdbTail(Cursor& c, Stmt& s) {
  s.alias = c.name("a database alias", true);
  c.expectKw("into");
  if (!c.peek() || c.peek()->kind != TQuoted) c.fail("expected the database file name in quotes but found " + c.found());
  s.file = utf8(c.t[c.i++].text);
  if (s.file.empty()) c.fail("empty database file name");
  c.end();
}

Stmt parseStmt(Cursor& c) {
  Stmt s; s.line = c.line();
  if (c.takeKw("use")) { c.expectKw("gdb"); s.op = UseGdb; gdbTail(c, s); return s; }
  if (!c.takeKw("create")) c.fail("unknown statement " + c.found() + " (expected create or use)");
  if (c.takeKw("gdb")) { s.op = CreateGdb; gdbTail(c, s); }
  else if (c.takeKw("node")) {
    s.op = NodeType; s.name = c.name("a node type name");
    if (c.takePunct('(')) attrList(c, s);
    c.end();
  } else if (c.takeKw("edge")) {
    s.op = EdgeType; s.name = c.name("an edge type name");
    bool dir = false, paren = false;
    while (c.peek() && !(paren = c.takePunct('('))) {
      if (c.isKw("from") && !s.restricted) {
        c.i++; s.from = c.name("a node type name"); c.expectKw("to"); s.to = c.name("a node type name"); s.restricted = true;
      } else if ((c.isKw("directed") || c.isKw("undirected")) && !dir) { s.directed = c.isKw("directed"); c.i++; dir = true; }
      else if (c.isKw("materialize") && !s.neighbors) { c.i++; c.expectKw("neighbors"); s.neighbors = true; }
      else c.fail("unexpected " + c.found() + " in create edge");
    }
    if (paren) attrList(c, s);
    c.end();
    if (s.restricted && !s.directed) throw Fail{s.line, "a restricted edge type (from ... to ...) is always directed"};
  } else if (c.takeKw("attribute")) {
    s.op = NewAttr; target(c, s);
    AttrSpec a; a.name = s.name;
    attrBody(c, a);
    s.attrs.push_back(a);
    c.end();
  } else if (c.takeKw("index")) {
    s.op = NewIndex; target(c, s);
    if (c.takeKw("unique")) s.kind = Unique; else c.takeKw("indexed");
    c.end();
  } else c.fail("unknown keyword " + c.found() + " after create");
  return s;
}

// ---- Checking against the names a database would hold -------------------------------------------
struct TypeNames { bool node = true; std::map<u16, bool> attrs; };  // attribute name -> has a default
struct Model { bool open = false, blind = false; std::map<u16, TypeNames> types; std::map<u16, bool> globals; };

void check(const Stmt& s, Model& m) {
  auto fail = [&](const std::string& msg) { throw Fail{s.line, msg}; };
  if (s.op == CreateGdb || s.op == UseGdb) {
    m = Model(); m.open = true; m.blind = true;  // until the database is known to be good
    bool exists = fileExists(s.file);
    if (s.op == CreateGdb && exists) fail("database file '" + s.file + "' already exists");
    if (s.op == UseGdb) {
      if (!exists) fail("database file '" + s.file + "' not found");
      try {
        std::shared_ptr<DbState> db = openDb(s.file, true);
        for (auto& t : db->g.types) m.types[t.second.name].node = t.second.node;
        for (auto& a : db->g.attrs) {
          if (a.second.session) continue;
          if (a.second.type == GlobalType) m.globals[a.second.name] = !a.second.def.null;
          else if (db->g.types.count(a.second.type)) m.types[db->g.types[a.second.type].name].attrs[a.second.name] = !a.second.def.null;
        }
        db->close();
      } catch (const Error& e) { fail(e.what()); }
    }
    m.blind = false;
    return;
  }
  if (!m.open) fail("no database: the script must start with create gdb or use gdb");
  if (m.blind) return;
  if (s.op == NodeType || s.op == EdgeType) {
    if (m.types.count(s.name)) fail("type name '" + utf8(s.name) + "' is already in use");
    for (const u16& end : {s.from, s.to}) {
      if (!s.restricted) break;
      auto it = m.types.find(end);
      if (it == m.types.end()) fail("unknown node type '" + utf8(end) + "'");
      if (!it->second.node) fail("'" + utf8(end) + "' is an edge type, not a node type");
    }
    TypeNames& t = m.types[s.name];
    t.node = s.op == NodeType;
    for (const AttrSpec& a : s.attrs)
      if (!t.attrs.emplace(a.name, a.hasDef).second) fail("attribute '" + utf8(a.name) + "' given twice");
    return;
  }
  std::map<u16, bool>* names = &m.globals;
  if (!s.global) {
    auto it = m.types.find(s.type);
    if (it == m.types.end()) fail("unknown type '" + utf8(s.type) + "'");
    names = &it->second.attrs;
  }
  std::string full = s.global ? "global attribute '" + utf8(s.name) + "'" : "attribute '" + utf8(s.type) + "." + utf8(s.name) + "'";
  if (s.op == NewAttr && !names->emplace(s.name, s.attrs[0].hasDef).second) fail(full + " already exists");
  if (s.op == NewIndex && !names->count(s.name)) fail("unknown " + full);
  if (s.op == NewIndex && s.kind == Unique && names->at(s.name)) fail(full + " has a default value: it cannot be unique");
}

// ---- Carrying the statements out ------------------------------------------------------------
struct Exec {
  std::shared_ptr<DbState> db; std::shared_ptr<SessionState> ss;
  void close() {
    std::shared_ptr<DbState> d = db; std::shared_ptr<SessionState> s = ss;
    db.reset(); ss.reset();
    if (s) s->close();
    if (d) d->close();
  }
};

std::string run(const Stmt& s, Exec& x) {
  std::string at = "line " + std::to_string(s.line) + ": ";
  if (s.op == CreateGdb || s.op == UseGdb) {
    x.close();
    x.db = s.op == CreateGdb ? createDb(s.file, s.alias) : openDb(s.file, false);
    x.ss = newSession(x.db);
    return at + (s.op == CreateGdb ? "created" : "opened") + " database " + quote(x.db->alias) + " in '" + s.file + "'";
  }
  Graph g{x.ss};
  if (s.op == NodeType || s.op == EdgeType) {
    int t = s.op == NodeType ? newNodeType(&g, s.name)
          : s.restricted ? newRestrictedEdgeType(&g, s.name, findType(&g, s.from), findType(&g, s.to), s.neighbors)
          : newEdgeType(&g, s.name, s.directed, s.neighbors);
    for (const AttrSpec& a : s.attrs) newAttribute(&g, t, a.name, a.dt, a.kind, a.hasDef ? &a.def : nullptr, false);
    return at + "created " + (s.op == NodeType ? "node" : "edge") + " type " + quote(s.name) + " with " +
           std::to_string(s.attrs.size()) + " attributes";
  }
  int type = s.global ? GlobalType : findType(&g, s.type);
  std::string full = (s.global ? std::string("global ") : quote(s.type) + ".") + quote(s.name);
  if (s.op == NewAttr) {
    const AttrSpec& a = s.attrs[0];
    newAttribute(&g, type, a.name, a.dt, a.kind, a.hasDef ? &a.def : nullptr, false);
    return at + "created attribute " + full;
  }
  indexAttribute(&g, findAttribute(&g, type, s.name), s.kind);
  return at + "indexed attribute " + full + " as " + kinds[s.kind];
}

bool parse(Parser& p, const std::string& path, bool execute, const std::string& locale) {
  int enc = encodingOf(utf16(locale));
  std::ifstream in(path, std::ios::binary);
  if (path.empty() || !in) throw Error("cannot read script '" + path + "'", IO);
  std::string bytes((std::istreambuf_iterator<char>(in)), std::istreambuf_iterator<char>());
  u16 text = decode(enc == Utf8 && bytes.compare(0, 3, "\xEF\xBB\xBF") == 0 ? bytes.substr(3) : bytes, enc);

  std::vector<Fail> errs;
  std::vector<Stmt> stmts;
  for (const std::vector<Tok>& toks : tokenize(text, errs)) {
    if (toks.empty()) continue;
    Cursor c{toks};
    try { stmts.push_back(parseStmt(c)); } catch (const Fail& f) { errs.push_back(f); }
  }
  if (errs.empty()) {  // names are checked only once every statement reads right
    Model m;
    for (const Stmt& s : stmts) try { check(s, m); } catch (const Fail& f) { errs.push_back(f); }
  }
  for (const Fail& f : errs) emit(p.err, stderr, "line " + std::to_string(f.line) + ": " + f.msg);
  if (!errs.empty()) {
    emit(p.err, stderr, path + ": " + std::to_string(errs.size()) + " error(s); nothing was executed");
    return false;
  }
  if (!execute) { emit(p.out, stdout, path + ": " + std::to_string(stmts.size()) + " statements checked, no errors"); return true; }

  Exec x;
  bool ok = true;
  for (const Stmt& s : stmts) {
    try { emit(p.out, stdout, run(s, x)); }
    catch (const Error& e) { emit(p.err, stderr, "line " + std::to_string(s.line) + ": " + e.what()); ok = false; break; }
  }
  try { x.close(); } catch (const Error& e) { emit(p.err, stderr, path + ": " + e.what()); ok = false; }
  if (ok) emit(p.out, stdout, path + ": " + std::to_string(stmts.size()) + " statements executed");
  else emit(p.err, stderr, path + ": stopped at the error; what ran before it is kept");
  return ok;
}

// ---- Writing a database's schema as a script ----------------------------------------------------
std::string literalText(const Value& v) {
  if (v.dt == DBoolean) return v.i ? "true" : "false";
  if (v.dt == DInteger || v.dt == DLong || v.dt == DOID) return std::to_string(v.i);
  if (v.dt == DString) return quote(v.s);
  if (v.dt == DTimestamp) {
    int ms = (int)(((v.i % 1000) + 1000) % 1000);
    char frac[8] = "";
    if (ms) snprintf(frac, sizeof frac, ".%03d", ms);
    return "'" + formatTimestamp(v.i) + frac + "'";
  }
  std::ostringstream o;  // double: the shortest text that reads back the same
  o.imbue(std::locale::classic());
  for (int prec = 15; prec <= 17; prec++) {
    o.str(""); o.precision(prec); o << v.d;
    double back;
    if (parseDouble(o.str(), back) && back == v.d) break;
  }
  return o.str();
}

std::string schemaScript(const DbState& st) {
  const GraphData& g = st.g;
  size_t slash = st.path.rfind('/');
  std::string o = "# Schema of database " + quote(st.alias) + ", written by GenerateSchemaScript.\n";
  o += "create gdb " + quote(st.alias) + " into " + quote(utf16(slash == std::string::npos ? st.path : st.path.substr(slash + 1))) + "\n";
  for (auto& it : g.types) {  // in id order: the ends of a restricted edge type come before it
    const TypeDef& t = it.second;
    o += std::string("create ") + (t.node ? "node " : "edge ") + quote(t.name);
    if (!t.node && t.restricted && g.types.count(t.from) && g.types.count(t.to))
      o += " from " + quote(g.types.at(t.from).name) + " to " + quote(g.types.at(t.to).name);
    else if (!t.node) o += t.directed ? " directed" : " undirected";
    if (t.neighbors && !t.node) o += " materialize neighbors";
    o += "\n";
  }
  std::string indexes;
  for (auto& it : g.attrs) {
    const AttrDef& a = it.second;
    if (a.session || (a.type != GlobalType && !g.types.count(a.type))) continue;
    std::string target = a.type == GlobalType ? "global " + quote(a.name) : quote(g.types.at(a.type).name) + "." + quote(a.name);
    o += "create attribute " + target + " " + dataTypes[a.dt];
    if (!a.def.null) o += " default " + literalText(a.def);
    o += "\n";
    if (a.kind != Basic) indexes += "create index " + target + " " + kinds[a.kind] + "\n";
  }
  return o + indexes;
}

}  // namespace

DEXAPI void* CSharp_new_dex_script_ScriptParser() {
  return guard<void*>(nullptr, [&] { return (void*)new Parser(); });
}

DEXAPI void CSharp_delete_dex_script_ScriptParser(void* self) { delete static_cast<Parser*>(self); }

static void setLog(void* self, const char16_t* path, bool err) {
  guard([&] {
    Parser* p = obj<Parser>(self);
    std::string file = utf8(str(path));
    if (!file.empty() && !std::ofstream(file, std::ios::app)) throw Error("cannot write log file '" + file + "'", IO);
    (err ? p->err : p->out) = file;
  });
}

DEXAPI void CSharp_dex_script_ScriptParser_SetOutputLog(void* self, const char16_t* path) { setLog(self, path, false); }
DEXAPI void CSharp_dex_script_ScriptParser_SetErrorLog(void* self, const char16_t* path) { setLog(self, path, true); }

DEXAPI int32_t CSharp_dex_script_ScriptParser_Parse(void* self, const char16_t* path, int32_t execute, const char16_t* locale) {
  return guard<int32_t>(0, [&] {
    return parse(*obj<Parser>(self), utf8(str(path)), execute != 0, utf8(str(locale))) ? 1 : 0;
  });
}

DEXAPI void CSharp_dex_script_ScriptParser_GenerateSchemaScript(const char16_t* path, void* db) {
  guard([&] {
    Database* d = obj<Database>(db, "db");
    if (!d->st) throw Error("the database is closed");
    std::lock_guard<std::recursive_mutex> l(d->st->mu);
    if (d->st->closed) throw Error("the database is closed");
    std::string file = utf8(str(path));
    std::ofstream f(file, std::ios::binary | std::ios::trunc);
    if (file.empty() || !f) throw Error("cannot write script '" + file + "'", IO);
    f << schemaScript(*d->st);
    f.close();
    if (!f) throw Error("cannot write script '" + file + "'", IO);
  });
}
