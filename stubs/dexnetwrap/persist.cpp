// Part of the stand-in for the native dexnetwrap library (the real engine cannot be had).
// Databases and sessions: the stand-in's own file format (a binary image of the graph without
// session attributes), create/open/restore/close, Begin/Commit, Backup, DumpData, DumpStorage and
// the statistics; the Dex, Database, Session and DatabaseStatistics entry points.
#include "engine.h"
#include <algorithm>
#include <atomic>
#include <cstdio>
#include <sys/stat.h>

namespace dx {

static const char magic[8] = {'D', 'X', 'S', 'T', 'A', 'N', 'D', '1'};

// ---- the image ----

namespace {
struct Writer {
  std::string b;
  void raw(const void* p, size_t n) { b.append((const char*)p, n); }
  void i64(int64_t v) { raw(&v, 8); }
  void i32(int32_t v) { raw(&v, 4); }
  void str(const u16& s) { i32((int32_t)s.size()); raw(s.data(), s.size() * 2); }
  void val(const Value& v) {
    i32(v.dt); i32(v.null);
    if (v.null) return;
    if (v.dt == DDouble) raw(&v.d, 8);
    else if (v.dt == DString || v.dt == DText) str(v.s);
    else i64(v.i);
  }
};

struct Reader {
  const std::string& b; size_t p = 0; std::string file;
  Reader(const std::string& s, const std::string& f) : b(s), file(f) {}
  void raw(void* d, size_t n) {
    if (n > b.size() - p) throw Error("not a database file or damaged: " + file, IO);
    memcpy(d, b.data() + p, n); p += n;
  }
  int64_t i64() { int64_t v; raw(&v, 8); return v; }
  int32_t i32() { int32_t v; raw(&v, 4); return v; }
  int32_t count() {
    int32_t n = i32();
    if (n < 0 || (size_t)n > b.size()) throw Error("not a database file or damaged: " + file, IO);
    return n;
  }
  u16 str() { int32_t n = count(); u16 s(n, 0); raw(&s[0], n * 2); return s; }
  Value val() {
    Value v; v.dt = i32(); v.null = i32() != 0;
    if (v.null) return v;
    if (v.dt == DDouble) raw(&v.d, 8);
    else if (v.dt == DString || v.dt == DText) v.s = str();
    else v.i = i64();
    return v;
  }
};
}  // namespace

int64_t writeImage(const GraphData& g, const u16& alias, const std::string& file) {
  Writer w;
  w.raw(magic, 8); w.str(alias);
  w.i64(g.nextOid); w.i32(g.nextType); w.i32(g.nextAttr);
  w.i32((int32_t)g.types.size());
  for (auto& kv : g.types) {
    const TypeDef& t = kv.second;
    w.i32(t.id); w.str(t.name);
    w.i32(t.node | t.directed << 1 | t.restricted << 2 | t.neighbors << 3);
    w.i32(t.from); w.i32(t.to);
  }
  w.i32((int32_t)g.objs.size());
  for (auto& kv : g.objs) { w.i64(kv.first); w.i32(kv.second.type); w.i64(kv.second.tail); w.i64(kv.second.head); }
  int32_t n = 0;
  for (auto& kv : g.attrs) if (!kv.second.session) n++;
  w.i32(n);
  for (auto& kv : g.attrs) {
    const AttrDef& a = kv.second;
    if (a.session) continue;
    w.i32(a.id); w.i32(a.type); w.i32(a.dt); w.i32(a.kind); w.str(a.name); w.val(a.def);
    w.i32((int32_t)a.vals.size());
    for (auto& v : a.vals) { w.i64(v.first); w.val(v.second); }
  }
  std::string tmp = file + ".tmp";
  {
    std::ofstream f(tmp, std::ios::binary | std::ios::trunc);
    if (!f || !f.write(w.b.data(), w.b.size()) || !f.flush()) {
      f.close(); std::remove(tmp.c_str());
      throw Error("cannot write the file " + file, IO);
    }
  }
  if (std::rename(tmp.c_str(), file.c_str()) != 0) { std::remove(tmp.c_str()); throw Error("cannot write the file " + file, IO); }
  return (int64_t)w.b.size();
}

static std::string readFile(const std::string& file) {
  std::ifstream f(file, std::ios::binary);
  if (!f) throw Error("cannot read the file " + file, IO);
  std::string s((std::istreambuf_iterator<char>(f)), std::istreambuf_iterator<char>());
  if (f.bad()) throw Error("cannot read the file " + file, IO);
  return s;
}

static void readImage(const std::string& file, GraphData& g, u16& alias, int64_t& bytes) {
  std::string s = readFile(file);
  bytes = (int64_t)s.size();
  Reader r(s, file);
  char m[8];
  r.raw(m, 8);
  if (memcmp(m, magic, 8) != 0) throw Error("not a database file: " + file, IO);
  alias = r.str();
  g.nextOid = r.i64(); g.nextType = r.i32(); g.nextAttr = r.i32();
  for (int32_t n = r.count(); n > 0; n--) {
    TypeDef t;
    t.id = r.i32(); t.name = r.str();
    int f = r.i32();
    t.node = f & 1; t.directed = f >> 1 & 1; t.restricted = f >> 2 & 1; t.neighbors = f >> 3 & 1;
    t.from = r.i32(); t.to = r.i32();
    g.types[t.id] = t;
  }
  for (int32_t n = r.count(); n > 0; n--) {
    int64_t oid = r.i64();
    Obj& o = g.objs[oid];
    o.type = r.i32(); o.tail = r.i64(); o.head = r.i64();
    auto t = g.types.find(o.type);
    if (t == g.types.end()) throw Error("damaged database file: " + file, IO);
    t->second.objs.insert(oid);
    if (!t->second.node) { g.out[o.tail].insert(oid); g.in[o.head].insert(oid); }
  }
  for (int32_t n = r.count(); n > 0; n--) {
    AttrDef a;
    a.id = r.i32(); a.type = r.i32(); a.dt = r.i32(); a.kind = r.i32(); a.name = r.str(); a.def = r.val();
    if (a.dt < DBoolean || a.dt > DOID || a.kind < Basic || a.kind > Unique) throw Error("damaged database file: " + file, IO);
    for (int32_t k = r.count(); k > 0; k--) { int64_t oid = r.i64(); a.vals[oid] = r.val(); }
    g.attrs[a.id] = a;
  }
  if (r.p != s.size()) throw Error("damaged database file: " + file, IO);
}

static bool exists(const std::string& path) { struct stat st; return stat(path.c_str(), &st) == 0; }

// ---- databases and sessions ----

std::shared_ptr<DbState> createDb(const std::string& path, const u16& alias) {
  if (path.empty()) throw Error("a database needs a file path", Argument, "path");
  if (exists(path)) throw Error("the database file already exists: " + path);
  auto db = std::make_shared<DbState>();
  db->path = path; db->alias = alias;
  db->save();
  log(3, "database created: " + path);
  return db;
}

std::shared_ptr<DbState> openDb(const std::string& path, bool readOnly) {
  auto db = std::make_shared<DbState>();
  readImage(path, db->g, db->alias, db->dataBytes);
  db->readBytes = db->dataBytes;
  db->path = path; db->readOnly = readOnly;
  log(3, "database opened" + std::string(readOnly ? " read-only: " : ": ") + path);
  return db;
}

std::shared_ptr<DbState> restoreDb(const std::string& path, const std::string& backup) {
  if (path.empty()) throw Error("a database needs a file path", Argument, "path");
  if (exists(path)) throw Error("the database file already exists: " + path);
  auto db = std::make_shared<DbState>();
  int64_t bytes;
  readImage(backup, db->g, db->alias, bytes);
  db->path = path;
  db->save();
  log(3, "database restored: " + path + " from " + backup);
  return db;
}

void DbState::save() {
  std::lock_guard<std::recursive_mutex> l(mu);
  if (readOnly) throw Error("the database is open read-only");
  if (closed) throw Error("the database is closed");
  dataBytes = writeImage(g, alias, path);
  writeBytes += dataBytes;
}

void DbState::close() {
  std::lock_guard<std::recursive_mutex> l(mu);
  if (closed) return;
  for (auto& w : sessions) if (auto s = w.lock()) s->close();
  sessions.clear();
  std::string err;
  if (!readOnly) {
    try { save(); } catch (const Error& e) { err = e.what(); }
  }
  closed = true;
  g = GraphData();
  log(3, "database closed: " + path);
  if (!err.empty()) throw Error(err, IO);
}

static std::atomic<int64_t> sessionIds(0);

std::shared_ptr<SessionState> newSession(const std::shared_ptr<DbState>& db) {
  std::lock_guard<std::recursive_mutex> l(db->mu);
  if (db->closed) throw Error("the database is closed");
  auto s = std::make_shared<SessionState>();
  s->db = db; s->id = ++sessionIds;
  std::vector<std::weak_ptr<SessionState>> live;
  for (auto& w : db->sessions) if (!w.expired()) live.push_back(w);
  live.push_back(s);
  db->sessions.swap(live);
  return s;
}

void SessionState::close() {
  std::lock_guard<std::recursive_mutex> l(db->mu);
  if (closed) return;
  closed = true;
  for (auto it = db->g.attrs.begin(); it != db->g.attrs.end();)
    if (it->second.session == id) it = db->g.attrs.erase(it); else ++it;
}

static int64_t bytesOf(const GraphData& g, bool session) {
  int64_t n = 0;
  if (!session) {
    n += (int64_t)g.objs.size() * 64;
    for (auto& t : g.types) n += 96 + (int64_t)t.second.name.size() * 2 + (int64_t)t.second.objs.size() * 40;
    for (auto& e : g.out) n += 48 + (int64_t)e.second.size() * 40;
    for (auto& e : g.in) n += 48 + (int64_t)e.second.size() * 40;
  }
  for (auto& kv : g.attrs) {
    const AttrDef& a = kv.second;
    if ((a.session != 0) != session) continue;
    n += 160 + (int64_t)a.name.size() * 2;
    for (auto& v : a.vals) n += 96 + (int64_t)v.second.s.size() * 2;
  }
  return n;
}

namespace { struct DatabaseStatistics { int64_t read = 0, write = 0, data = 0, cache = 0, temp = 0, sessions = 0; }; }

}  // namespace dx

using namespace dx;

// A failure while deleting is only logged: the C# side checks no error after a delete.
template <class F> static void quietly(F f) {
  try { f(); } catch (const std::exception& e) { log(1, e.what()); }
}

static std::string path8(const char16_t* p, const char* name) {
  if (!p) throw Error(std::string("null ") + name, ArgumentNull, name);
  return utf8(str(p));
}

// ---- Dex ----
DEXAPI void* CSharp_dex_gdb_Dex_Create(void* d, const char16_t* path, const char16_t* alias) {
  return guard<void*>(nullptr, [&] {
    obj<::Dex>(d, "dex");
    return (void*)new Database{createDb(path8(path, "path"), str(alias))};
  });
}

DEXAPI void* CSharp_dex_gdb_Dex_Open(void* d, const char16_t* path, int32_t read) {
  return guard<void*>(nullptr, [&] {
    obj<::Dex>(d, "dex");
    return (void*)new Database{openDb(path8(path, "path"), read != 0)};
  });
}

DEXAPI void* CSharp_dex_gdb_Dex_Restore(void* d, const char16_t* path, const char16_t* backup) {
  return guard<void*>(nullptr, [&] {
    obj<::Dex>(d, "dex");
    return (void*)new Database{restoreDb(path8(path, "path"), path8(backup, "backupFile"))};
  });
}

// ---- Database ----

static DbState& openDbOf(void* p) {
  DbState& db = *obj<Database>(p, "database")->st;
  if (db.closed) throw Error("the database is closed");
  return db;
}

DEXAPI void CSharp_delete_dex_gdb_Database(void* p) {
  if (!p) return;
  Database* d = (Database*)p;
  quietly([&] { d->st->close(); });
  delete d;
}

DEXAPI char16_t* CSharp_dex_gdb_Database_GetAlias(void* p) {
  return guard<char16_t*>(nullptr, [&] { return ret(openDbOf(p).alias); });
}

DEXAPI char16_t* CSharp_dex_gdb_Database_GetPath(void* p) {
  return guard<char16_t*>(nullptr, [&] { return ret(utf16(openDbOf(p).path)); });
}

DEXAPI void* CSharp_dex_gdb_Database_NewSession(void* p) {
  return guard<void*>(nullptr, [&] { return (void*)new Session{newSession(obj<Database>(p, "database")->st)}; });
}

DEXAPI void CSharp_dex_gdb_Database_GetStatistics(void* p, void* s) {
  guard([&] {
    DbState& db = openDbOf(p);
    DatabaseStatistics* st = obj<DatabaseStatistics>(s, "stats");
    std::lock_guard<std::recursive_mutex> l(db.mu);
    st->sessions = 0;
    for (auto& w : db.sessions) if (auto ss = w.lock()) if (!ss->closed) st->sessions++;
    st->data = db.dataBytes; st->read = db.readBytes; st->write = db.writeBytes;
    st->cache = bytesOf(db.g, false); st->temp = bytesOf(db.g, true);
  });
}

// ---- DatabaseStatistics ----

DEXAPI void* CSharp_new_dex_gdb_DatabaseStatistics() { return guard<void*>(nullptr, [] { return (void*)new DatabaseStatistics(); }); }
DEXAPI void CSharp_delete_dex_gdb_DatabaseStatistics(void* p) { delete (DatabaseStatistics*)p; }
DEXAPI int64_t CSharp_dex_gdb_DatabaseStatistics_GetRead(void* p) { return guard<int64_t>(0, [&] { return obj<DatabaseStatistics>(p)->read; }); }
DEXAPI int64_t CSharp_dex_gdb_DatabaseStatistics_GetWrite(void* p) { return guard<int64_t>(0, [&] { return obj<DatabaseStatistics>(p)->write; }); }
DEXAPI int64_t CSharp_dex_gdb_DatabaseStatistics_GetData(void* p) { return guard<int64_t>(0, [&] { return obj<DatabaseStatistics>(p)->data; }); }
DEXAPI int64_t CSharp_dex_gdb_DatabaseStatistics_GetCache(void* p) { return guard<int64_t>(0, [&] { return obj<DatabaseStatistics>(p)->cache; }); }
DEXAPI int64_t CSharp_dex_gdb_DatabaseStatistics_GetTemp(void* p) { return guard<int64_t>(0, [&] { return obj<DatabaseStatistics>(p)->temp; }); }
DEXAPI int64_t CSharp_dex_gdb_DatabaseStatistics_GetSessions(void* p) { return guard<int64_t>(0, [&] { return obj<DatabaseStatistics>(p)->sessions; }); }

// ---- Session ----

static SessionState& openSession(void* p) {
  SessionState& s = *obj<Session>(p, "session")->st;
  if (s.closed) throw Error("the session is closed");
  if (s.db->closed) throw Error("the database is closed");
  return s;
}

DEXAPI void CSharp_delete_dex_gdb_Session(void* p) {
  if (!p) return;
  Session* s = (Session*)p;
  quietly([&] { s->st->close(); });
  delete s;
}

DEXAPI void* CSharp_dex_gdb_Session_GetGraph(void* p) {
  return guard<void*>(nullptr, [&] { openSession(p); return (void*)new Graph{obj<Session>(p)->st}; });
}

DEXAPI void* CSharp_dex_gdb_Session_NewObjects(void* p) {
  return guard<void*>(nullptr, [&] { openSession(p); return (void*)new Objects(); });
}

DEXAPI void CSharp_dex_gdb_Session_Begin(void* p) {
  guard([&] {
    SessionState& s = openSession(p);
    if (s.inTx) throw Error("a transaction is already open in this session");
    s.inTx = true;
  });
}

DEXAPI void CSharp_dex_gdb_Session_Commit(void* p) {
  guard([&] {
    SessionState& s = openSession(p);
    if (!s.inTx) throw Error("Commit without Begin");
    s.inTx = false;
    if (!s.db->readOnly) s.db->save();
  });
}

// ---- Graph: Backup and dumps ----

DEXAPI void CSharp_delete_dex_gdb_Graph(void* p) { delete (Graph*)p; }

DEXAPI void CSharp_dex_gdb_Graph_Backup(void* p, const char16_t* file) {
  guard([&] {
    GraphLock l(p);
    writeImage(data(l.g), l.g->st->db->alias, path8(file, "file"));
  });
}

static const char* dtText[] = {"Boolean", "Integer", "Long", "Double", "Timestamp", "String", "Text", "OID"};
static const char* kindText[] = {"Basic", "Indexed", "Unique"};

static std::string shown(const Value& v) {
  if (v.null) return "null";
  if (v.dt == DString || v.dt == DText) {
    std::string s = "\"";
    for (char c : toText(v)) s += c == '"' ? std::string("\\\"") : c == '\n' ? std::string("\\n") : std::string(1, c);
    return s + "\"";
  }
  return toText(v);
}

static std::string attrLine(const AttrDef& a) {
  return "attribute " + std::to_string(a.id) + " '" + utf8(a.name) + "' " + dtText[a.dt] + " " + kindText[a.kind] +
         (a.session ? " session" : "") + (a.def.null ? "" : " default " + shown(a.def));
}

static void writeText(const std::string& file, const std::string& text) {
  std::ofstream f(file, std::ios::trunc);
  if (!f || !(f << text) || !f.flush()) throw Error("cannot write the file " + file, IO);
}

DEXAPI void CSharp_dex_gdb_Graph_DumpData(void* p, const char16_t* file) {
  guard([&] {
    GraphLock l(p);
    Graph* g = l.g;
    GraphData& d = data(g);
    std::string o = "database '" + utf8(g->st->db->alias) + "' " + g->st->db->path + "\n";
    for (int a : attributesOf(g, GlobalType)) o += "global " + attrLine(d.attrs[a]) + "\n";
    for (auto& kv : d.types) {
      TypeDef& t = kv.second;
      o += std::string(t.node ? "node type " : "edge type ") + std::to_string(t.id) + " '" + utf8(t.name) + "'";
      if (!t.node) o += t.directed ? " directed" : " undirected";
      if (t.restricted) o += " from '" + utf8(d.types[t.from].name) + "' to '" + utf8(d.types[t.to].name) + "'";
      o += " objects " + std::to_string(t.objs.size()) + "\n";
      for (int a : attributesOf(g, t.id)) o += "  " + attrLine(d.attrs[a]) + "\n";
    }
    for (auto& kv : d.objs) {
      const Obj& ob = kv.second;
      TypeDef& t = d.types[ob.type];
      o += (t.node ? "node " : "edge ") + std::to_string(kv.first) + " '" + utf8(t.name) + "'";
      if (!t.node) o += " " + std::to_string(ob.tail) + (t.directed ? " -> " : " -- ") + std::to_string(ob.head);
      o += "\n";
      for (auto& a : d.attrs) {
        if (a.second.session && a.second.session != g->st->id) continue;
        auto v = a.second.vals.find(kv.first);
        if (v != a.second.vals.end())
          o += "  " + (a.second.name.empty() ? "#" + std::to_string(a.first) : utf8(a.second.name)) + " = " + shown(v->second) + "\n";
      }
    }
    writeText(path8(file, "file"), o);
  });
}

DEXAPI void CSharp_dex_gdb_Graph_DumpStorage(void* p, const char16_t* file) {
  guard([&] {
    GraphLock l(p);
    Graph* g = l.g;
    GraphData& d = data(g);
    std::string o = "database '" + utf8(g->st->db->alias) + "' " + g->st->db->path + " objects " +
                    std::to_string(d.objs.size()) + " file bytes " + std::to_string(g->st->db->dataBytes) + "\n";
    auto attrs = [&](int type, const std::string& indent) {
      for (int id : attributesOf(g, type)) {
        AttrDef& a = d.attrs[id];
        std::vector<Value> vs;
        for (auto& v : a.vals) vs.push_back(v.second);
        std::sort(vs.begin(), vs.end(), [](const Value& x, const Value& y) { return compare(x, y) < 0; });
        size_t distinct = 0;
        for (size_t i = 0; i < vs.size(); i++) if (i == 0 || compare(vs[i - 1], vs[i]) != 0) distinct++;
        o += indent + attrLine(a) + " values " + std::to_string(vs.size()) + " distinct " + std::to_string(distinct) + "\n";
      }
    };
    attrs(GlobalType, "global ");
    for (auto& kv : d.types) {
      o += std::string(kv.second.node ? "node type " : "edge type ") + std::to_string(kv.first) + " '" +
           utf8(kv.second.name) + "' objects " + std::to_string(kv.second.objs.size()) + "\n";
      attrs(kv.first, "  ");
    }
    writeText(path8(file, "file"), o);
  });
}
