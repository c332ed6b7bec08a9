// Part of the stand-in for the native dexnetwrap library (the real engine cannot be had).
// Rows, bulk loading and bulk export: RowReader and RowWriter (which C# subclasses can stand in
// for through directors), the CSV reader and writer, the node and edge type loaders and exporters,
// and the progress events they send to their listeners.
#include "engine.h"
#include <algorithm>
#include <cctype>
#include <charconv>
#include <filesystem>
#include <mutex>

using dx::Error;
using dx::StringList;
using dx::Value;
using dx::Utf8;
using dx::encodingOf;
using dx::decode;
using dx::encode;

namespace {

// Readers, writers and listeners that a loader or exporter points to without owning them. C# may
// dispose them first, and a new one may then get the same address: each gets a serial number when
// made, and a loader or exporter checks the one it was given is still alive before it uses it.
std::mutex liveLock;
std::map<const void*, int64_t> liveMap;
int64_t lastSerial = 0;
int64_t born(const void* p) { std::lock_guard<std::mutex> l(liveLock); return liveMap[p] = ++lastSerial; }
void died(const void* p) { std::lock_guard<std::mutex> l(liveLock); liveMap.erase(p); }
template <class T> struct Ref {
  T* p; int64_t serial;
  Ref(T* t = nullptr) : p(t), serial(t ? t->serial : 0) {}
  T* operator->() const { return p; }
  bool alive() const {
    std::lock_guard<std::mutex> l(liveLock);
    auto i = liveMap.find(p);
    return i != liveMap.end() && i->second == serial;
  }
};

char16_t firstChar(const char16_t* s, const char* what) {
  u16 v = dx::str(s);
  if (v.empty()) throw Error(std::string("empty ") + what);
  return v[0];
}

// ---- Rows ----

// A reader of rows. A C# subclass connects its overrides; the others keep the native behaviour
// (no rows).
struct RowReader {
  int32_t (*dReset)() = nullptr;
  int32_t (*dRead)(void*) = nullptr;
  int32_t (*dGetRow)() = nullptr;
  void (*dClose)() = nullptr;
  int64_t serial = born(this);
  virtual ~RowReader() { died(this); }
  virtual bool reset() { return false; }
  virtual bool read(StringList& row) { row.v.clear(); return false; }
  virtual int getRow() { return -1; }
  virtual void close() {}
  // What loaders call: the C# override when there is one, else the native behaviour.
  bool doReset() { return dReset ? dReset() != 0 : reset(); }
  bool doRead(StringList& row) { row.v.clear(); return dRead ? dRead(&row) != 0 : read(row); }
  int doGetRow() { return dGetRow ? dGetRow() : getRow(); }
};

struct CSVReader : RowReader {
  char16_t sep = u',', quote = u'"';
  bool multi = false;
  int extra = 0, start = 0, limit = 0, enc = Utf8;
  std::ifstream in;
  bool open = false;
  int line = 0;   // physical lines consumed
  int rows = 0;   // rows read since open or reset
  int last = -1;  // 0-based line of the row last read

  bool nextLine(u16& out) {
    std::string b;
    if (!std::getline(in, b)) return false;
    if (!b.empty() && b.back() == '\r') b.pop_back();
    if (line == 0 && enc == Utf8 && b.compare(0, 3, "\xEF\xBB\xBF") == 0) b.erase(0, 3);
    line++;
    out = decode(b, enc);
    return true;
  }
  void openFile(const std::string& f) {
    close();
    std::error_code ec;
    if (!std::filesystem::is_regular_file(f, ec)) throw Error("cannot read file '" + f + "'", dx::IO);
    in.open(f, std::ios::binary);
    if (!in) throw Error("cannot read file '" + f + "'", dx::IO);
    open = true;
  }
  bool reset() override {
    line = 0; rows = 0; last = -1;
    if (!open) return false;
    in.clear();
    in.seekg(0);
    return true;
  }
  void close() override {
    if (open) in.close();
    in.clear();
    open = false; line = 0; rows = 0; last = -1;
  }
  int getRow() override { return last; }
  bool read(StringList& row) override {
    row.v.clear();
    if (!open) throw Error("the CSV reader is not open");
    if (limit > 0 && rows >= limit) return false;
    u16 text;
    do {
      while (line < start) if (!nextLine(text)) return false;
      if (!nextLine(text)) return false;
    } while (text.empty());
    int first = line - 1, more = 0;
    last = first;
    rows++;
    u16 field;
    bool quoted = false, begun = false;
    for (size_t i = 0;;) {
      if (i == text.size()) {
        if (!quoted) { row.v.push_back(field); return true; }
        if (!multi || (extra > 0 && more >= extra) || !nextLine(text))
          throw Error("unclosed quote in the row at line " + std::to_string(first + 1));
        more++; field += u'\n'; i = 0;
        continue;
      }
      char16_t c = text[i++];
      if (quoted) {
        if (c != quote) field += c;
        else if (i < text.size() && text[i] == quote) { field += quote; i++; }
        else quoted = false;
      } else if (c == sep) {
        row.v.push_back(field); field.clear(); begun = false;
        continue;
      } else if (c == quote && !begun) quoted = true;
      else field += c;
      begun = true;
    }
  }
};

// A writer of rows. A C# subclass connects its overrides; the native behaviour writes nothing.
struct RowWriter {
  void (*dWrite)(void*) = nullptr;
  void (*dClose)() = nullptr;
  int64_t serial = born(this);
  virtual ~RowWriter() { died(this); }
  virtual void write(const StringList&) {}
  virtual void close() {}
  void doWrite(StringList& row) { if (dWrite) dWrite(&row); else write(row); }
};

struct CSVWriter : RowWriter {
  char16_t sep = u',', quote = u'"';
  bool autoQuotes = true;
  std::vector<int32_t> forced;
  int enc = Utf8;
  std::ofstream out;
  std::string path;
  bool open = false;

  void openFile(const std::string& f) {
    close();
    out.clear();
    out.open(f, std::ios::binary | std::ios::trunc);
    if (!out) { out.clear(); throw Error("cannot write file '" + f + "'", dx::IO); }
    path = f; open = true;
  }
  void write(const StringList& row) override {
    if (!open) throw Error("the CSV writer is not open");
    u16 line;
    const char16_t special[] = {sep, quote, u'\n', u'\r', 0};
    for (size_t i = 0; i < row.v.size(); i++) {
      const u16& f = row.v[i];
      if (i) line += sep;
      bool q = (i < forced.size() && forced[i]) || (autoQuotes && f.find_first_of(special) != u16::npos);
      if (!q) { line += f; continue; }
      line += quote;
      for (char16_t c : f) { if (c == quote) line += quote; line += c; }
      line += quote;
    }
    line += u'\n';
    std::string b = encode(line, enc);
    out.write(b.data(), (std::streamsize)b.size());
    if (!out) throw Error("cannot write file '" + path + "'", dx::IO);
  }
  void close() override {
    if (!open) return;
    open = false;
    out.close();
    if (!out) { out.clear(); throw Error("cannot write file '" + path + "'", dx::IO); }
  }
};

// ---- Field conversion ----

std::string trim(const std::string& s) {
  size_t a = s.find_first_not_of(" \t"), b = s.find_last_not_of(" \t");
  return a == std::string::npos ? "" : s.substr(a, b - a + 1);
}

int64_t toLong(const std::string& t, const char* what) {
  const char* p = t.c_str() + (t[0] == '+' ? 1 : 0);
  int64_t r = 0;
  auto res = std::from_chars(p, t.c_str() + t.size(), r);
  if (res.ec != std::errc() || res.ptr != t.c_str() + t.size())
    throw Error("'" + t + "' is not " + what);
  return r;
}

// Timestamp patterns: yyyy MM dd HH mm ss SSS; any other character stands for itself.
int slotOf(char c) {
  const char* letters = "yMdHmsS";
  const char* p = c ? strchr(letters, c) : nullptr;
  return p ? (int)(p - letters) : -1;
}
const size_t slotWidth[] = {4, 2, 2, 2, 2, 2, 3};

void checkFormat(const std::string& f) {
  bool any = false;
  for (size_t j = 0; j < f.size();) {
    size_t n = 1;
    while (j + n < f.size() && f[j + n] == f[j]) n++;
    int k = slotOf(f[j]);
    if (k >= 0 && n != slotWidth[k]) throw Error("bad timestamp format '" + f + "'");
    if (k >= 0) any = true;
    j += n;
  }
  if (!any) throw Error("bad timestamp format '" + f + "'");
}

int64_t toTimestamp(const std::string& t, const std::string& f) {
  int part[7] = {1970, 1, 1, 0, 0, 0, 0};
  size_t i = 0;
  std::string bad = "'" + t + "' is not a timestamp as " + f;
  for (size_t j = 0; j < f.size();) {
    size_t n = 1;
    while (j + n < f.size() && f[j + n] == f[j]) n++;
    int k = slotOf(f[j]);
    if (k < 0) {
      for (size_t m = 0; m < n; m++, i++) if (i >= t.size() || t[i] != f[j]) throw Error(bad);
    } else {
      size_t d = 0;
      int v = 0;
      while (d < n && i < t.size() && std::isdigit((unsigned char)t[i])) { v = v * 10 + (t[i] - '0'); d++; i++; }
      if (!d) throw Error(bad);
      part[k] = v;
    }
    j += n;
  }
  if (i != t.size()) throw Error(bad);
  try {
    return dx::timestamp(part[0], part[1], part[2], part[3], part[4], part[5], part[6]);
  } catch (const Error&) {
    throw Error("'" + t + "' is not a valid date");
  }
}

// A field as a value of the data type; an empty field is a null value.
Value convert(const u16& field, int dt, const std::string& tsFormat) {
  Value v;
  v.dt = dt;
  if (field.empty()) return v;
  if (dt == dx::DString || dt == dx::DText) {
    if (dt == dx::DString && field.size() > (size_t)dx::MaxLengthString)
      throw Error("string longer than " + std::to_string(dx::MaxLengthString) + " characters");
    v.null = false; v.s = field;
    return v;
  }
  std::string t = trim(dx::utf8(field));
  if (t.empty()) return v;
  v.null = false;
  switch (dt) {
    case dx::DBoolean: {
      std::string l;
      for (char c : t) l += (char)std::tolower((unsigned char)c);
      if (l == "true" || l == "1") v.i = 1;
      else if (l == "false" || l == "0") v.i = 0;
      else throw Error("'" + t + "' is not a boolean");
      break;
    }
    case dx::DInteger:
      v.i = toLong(t, "an integer");
      if (v.i < INT32_MIN || v.i > INT32_MAX) throw Error("'" + t + "' is not an integer");
      break;
    case dx::DLong: v.i = toLong(t, "a long"); break;
    case dx::DOID: v.i = toLong(t, "an oid"); break;
    case dx::DDouble: {
      const char* p = t.c_str() + (t[0] == '+' ? 1 : 0);
      auto res = std::from_chars(p, t.c_str() + t.size(), v.d);
      if (res.ec != std::errc() || res.ptr != t.c_str() + t.size()) throw Error("'" + t + "' is not a double");
      break;
    }
    case dx::DTimestamp: v.i = toTimestamp(t, tsFormat); break;
    default: throw Error("unknown data type");
  }
  return v;
}

// ---- Loaders ----

struct TypeLoaderEvent {
  int type = 0, phase = 0, phases = 1, part = 0, parts = 1, steps = 0;
  int64_t count = 0;
  bool last = false;
};

struct TypeLoaderListener {
  void (*dNotify)(void*) = nullptr;
  int64_t serial = born(this);
  virtual ~TypeLoaderListener() { died(this); }
  void notify(TypeLoaderEvent* e) { if (dNotify) dNotify(e); }  // native behaviour: nothing
};

struct TypeLoader {
  Ref<RowReader> reader;
  dx::Graph graph;
  int type = dx::InvalidType, freq = 0, enc = -1;
  std::vector<int32_t> attrs, pos;
  std::vector<int> dts;
  std::string tsFormat = "yyyy-MM-dd HH:mm:ss", logPath;
  std::vector<Ref<TypeLoaderListener>> listeners;
  TypeLoaderEvent ev;       // handed to listeners, not owned by them
  StringList row;
  std::ofstream* logOut = nullptr;
  bool pending = false;

  virtual ~TypeLoader() {}
  virtual void check() = 0;          // the type and the extra settings of the loader
  virtual int64_t create() = 0;      // the object for the current row

  const u16& field(int p) {
    static const u16 none;
    return p >= 0 && (size_t)p < row.v.size() ? row.v[p] : none;
  }
  int lineNo() { int r = reader->doGetRow(); return r >= 0 ? r + 1 : (int)ev.count; }
  void emit() {
    std::vector<Ref<TypeLoaderListener>> ls = listeners;
    for (auto& l : ls) if (l.alive()) l->notify(&ev);
  }
  void begin(int phase, int phases, int part, int parts, int steps) {
    ev.phase = phase; ev.phases = phases; ev.part = part; ev.parts = parts; ev.steps = steps;
    ev.count = 0; ev.last = false; pending = false;
    reader->doReset();
  }
  bool next() {
    if (!reader->doRead(row)) return false;
    if (pending) { emit(); pending = false; }
    ev.count++;
    if (freq > 0 && ev.count % freq == 0) pending = true;
    return true;
  }
  void finish(bool last) { ev.last = last; pending = false; emit(); }
  void bad(const std::string& why) {
    std::string m = "line " + std::to_string(lineNo()) + ": " + why;
    if (!logOut) throw Error(m);
    *logOut << m << "\n";
    logOut->flush();
  }
  void set(int64_t oid, size_t k, const Value& v) { if (!v.null) dx::setAttribute(&graph, oid, attrs[k], v); }

  // parts 0: one phase; else phase 0 creates the objects and phase 1 sets the attributes in
  // that many partitions, each reading the rows again.
  void run(int parts) {
    if (parts < 0) throw Error("the number of partitions must be at least 1");
    if (!reader.p) throw Error("no row reader set");
    if (!reader.alive()) throw Error("the row reader was disposed");
    if (!graph.st) throw Error("no graph set");
    dx::GraphLock lock(&graph);
    dx::writable(&graph);
    dx::typeOf(&graph, type);
    check();
    if (attrs.size() != pos.size()) throw Error("the attributes and their positions differ in number");
    dts.clear();
    for (size_t k = 0; k < attrs.size(); k++) {
      dx::AttrDef& a = dx::attrOf(&graph, attrs[k]);
      if (a.type != type && a.type != dx::GlobalType)
        throw Error("attribute '" + dx::utf8(a.name) + "' does not belong to the loaded type");
      if (pos[k] < 0) throw Error("negative column position");
      dts.push_back(a.dt);
    }
    if (enc >= 0) if (CSVReader* c = dynamic_cast<CSVReader*>(reader.p)) c->enc = enc;
    std::ofstream log;
    if (!logPath.empty()) {
      log.open(logPath, std::ios::app);
      if (!log) throw Error("cannot write file '" + logPath + "'", dx::IO);
    }
    logOut = logPath.empty() ? nullptr : &log;
    ev = TypeLoaderEvent();
    ev.type = type;
    try {
      load(parts);
    } catch (...) {
      logOut = nullptr;
      throw;
    }
    logOut = nullptr;
  }

  void load(int parts) {
    std::vector<int64_t> oids;
    begin(0, parts ? 2 : 1, 0, 1, parts ? 0 : (int)attrs.size());
    while (next()) {
      int64_t oid = 0;
      try {
        std::vector<Value> vals;
        for (size_t k = 0; k < attrs.size(); k++) vals.push_back(convert(field(pos[k]), dts[k], tsFormat));
        oid = create();
        if (!parts) for (size_t k = 0; k < attrs.size(); k++) set(oid, k, vals[k]);
      } catch (const Error& e) {
        if (e.kind != dx::Application) throw;
        bad(e.what());
      }
      oids.push_back(oid);
    }
    finish(parts == 0);
    for (int p = 0; p < parts; p++) {
      size_t lo = attrs.size() * p / parts, hi = attrs.size() * (p + 1) / parts, idx = 0;
      begin(1, 2, p, parts, (int)(hi - lo));
      while (next()) {
        if (idx >= oids.size()) throw Error("the row reader gave more rows than in the first phase");
        int64_t oid = oids[idx++];
        if (!oid) continue;
        try {
          for (size_t k = lo; k < hi; k++) set(oid, k, convert(field(pos[k]), dts[k], tsFormat));
        } catch (const Error& e) {
          if (e.kind != dx::Application) throw;
          bad(e.what());
        }
      }
      if (idx < oids.size()) throw Error("the row reader gave fewer rows than in the first phase");
      finish(p == parts - 1);
    }
  }
};

struct NodeTypeLoader : TypeLoader {
  void check() override {
    if (!dx::typeOf(&graph, type).node) throw Error("a node type loader needs a node type");
  }
  int64_t create() override { return dx::newNode(&graph, type); }
};

struct EdgeTypeLoader : TypeLoader {
  int hPos = 1, tPos = 0, hAttr = dx::InvalidAttribute, tAttr = dx::InvalidAttribute;
  void check() override {
    if (dx::typeOf(&graph, type).node) throw Error("an edge type loader needs an edge type");
    dx::attrOf(&graph, tAttr);
    dx::attrOf(&graph, hAttr);
    if (hPos < 0 || tPos < 0) throw Error("negative column position");
  }
  int64_t end(int p, int attr, const char* what) {
    const u16& f = field(p);
    Value v = convert(f, dx::attrOf(&graph, attr).dt, tsFormat);
    if (v.null) throw Error(std::string("empty ") + what + " value");
    int64_t oid = dx::findObject(&graph, attr, v);
    if (oid == dx::InvalidOID) throw Error(std::string(what) + " '" + dx::utf8(f) + "' not found");
    return oid;
  }
  int64_t create() override {
    int64_t tail = end(tPos, tAttr, "tail"), head = end(hPos, hAttr, "head");
    return dx::newEdge(&graph, type, tail, head);
  }
};

// ---- Exporters ----

struct TypeExporterEvent {
  int type = 0;
  int64_t count = 0, total = 0;
  bool last = false;
};

struct TypeExporterListener {
  void (*dNotify)(void*) = nullptr;
  int64_t serial = born(this);
  virtual ~TypeExporterListener() { died(this); }
  void notify(TypeExporterEvent* e) { if (dNotify) dNotify(e); }  // native behaviour: nothing
};

struct TypeExporter {
  Ref<RowWriter> writer;
  dx::Graph graph;
  int type = dx::InvalidType, freq = 0;
  bool header = false;
  std::vector<int32_t> attrs;
  std::vector<Ref<TypeExporterListener>> listeners;
  TypeExporterEvent ev;     // handed to listeners, not owned by them
  StringList row;           // handed to C# writers, not owned by them

  virtual ~TypeExporter() {}
  virtual void check() = 0;
  virtual void fillHeader() = 0;
  virtual void fill(int64_t oid) = 0;

  u16 name(int attr) { return dx::attrOf(&graph, attr).name; }
  u16 text(int64_t oid, int attr) {
    if (!dx::appliesTo(&graph, attr, oid)) return u16();
    Value v = dx::getAttribute(&graph, oid, attr);
    if (v.null) return u16();
    return v.dt == dx::DString || v.dt == dx::DText ? v.s : dx::utf16(dx::toText(v));
  }
  void emit() {
    std::vector<Ref<TypeExporterListener>> ls = listeners;
    for (auto& l : ls) if (l.alive()) l->notify(&ev);
  }
  void write() {
    if (!writer.alive()) throw Error("the row writer was disposed");
    writer->doWrite(row);
  }
  void run() {
    if (!writer.p) throw Error("no row writer set");
    if (!writer.alive()) throw Error("the row writer was disposed");
    if (!graph.st) throw Error("no graph set");
    dx::GraphLock lock(&graph);
    dx::data(&graph);
    dx::TypeDef& t = dx::typeOf(&graph, type);
    for (int a : attrs) {
      dx::AttrDef& d = dx::attrOf(&graph, a);
      if (d.type != type && d.type != dx::GlobalType)
        throw Error("attribute '" + dx::utf8(d.name) + "' does not belong to the exported type");
    }
    check();
    std::vector<int64_t> oids(t.objs.begin(), t.objs.end());
    ev = TypeExporterEvent();
    ev.type = type; ev.total = (int64_t)oids.size();
    if (header) { row.v.clear(); fillHeader(); write(); }
    for (int64_t oid : oids) {
      row.v.clear();
      fill(oid);
      write();
      ev.count++;
      if (freq > 0 && ev.count % freq == 0 && ev.count < ev.total) emit();
    }
    ev.last = true;
    emit();
  }
};

struct NodeTypeExporter : TypeExporter {
  void check() override {
    if (!dx::typeOf(&graph, type).node) throw Error("a node type exporter needs a node type");
  }
  void fillHeader() override { for (int a : attrs) row.v.push_back(name(a)); }
  void fill(int64_t oid) override { for (int a : attrs) row.v.push_back(text(oid, a)); }
};

struct EdgeTypeExporter : TypeExporter {
  int hPos = 1, tPos = 0, hAttr = dx::InvalidAttribute, tAttr = dx::InvalidAttribute;
  void check() override {
    if (dx::typeOf(&graph, type).node) throw Error("an edge type exporter needs an edge type");
    dx::attrOf(&graph, tAttr);
    dx::attrOf(&graph, hAttr);
    int width = (int)attrs.size() + 2;
    if (hPos < 0 || tPos < 0 || hPos >= width || tPos >= width || hPos == tPos)
      throw Error("the head and tail positions must be distinct columns from 0 to " + std::to_string(width - 1));
  }
  void fillRow(const u16& tail, const u16& head, bool names, int64_t oid) {
    row.v.assign(attrs.size() + 2, u16());
    row.v[tPos] = tail; row.v[hPos] = head;
    size_t k = 0;
    for (size_t c = 0; c < row.v.size(); c++)
      if ((int)c != tPos && (int)c != hPos) { row.v[c] = names ? name(attrs[k]) : text(oid, attrs[k]); k++; }
  }
  void fillHeader() override { fillRow(name(tAttr), name(hAttr), true, 0); }
  void fill(int64_t oid) override {
    dx::Obj& o = dx::objOf(&graph, oid);
    fillRow(text(o.tail, tAttr), text(o.head, hAttr), false, oid);
  }
};

template <class T> std::vector<int32_t> listOf(void* p, const char* name) { return dx::obj<T>(p, name)->v; }

}  // namespace

// ---- RowReader ----

DEXAPI void* CSharp_new_dex_io_RowReader() { return dx::guard<void*>(nullptr, [&] { return (void*)new RowReader(); }); }
DEXAPI void CSharp_delete_dex_io_RowReader(void* p) { delete static_cast<RowReader*>(p); }
DEXAPI void CSharp_dex_io_RowReader_director_connect(void* p, int32_t (*reset)(), int32_t (*read)(void*),
                                                     int32_t (*getRow)(), void (*close)()) {
  dx::guard([&] {
    RowReader* r = dx::obj<RowReader>(p);
    r->dReset = reset; r->dRead = read; r->dGetRow = getRow; r->dClose = close;
  });
}
DEXAPI int32_t CSharp_dex_io_RowReader_Reset(void* p) {
  return dx::guard(0, [&] { return (int)dx::obj<RowReader>(p)->reset(); });
}
DEXAPI int32_t CSharp_dex_io_RowReader_Read(void* p, void* row) {
  return dx::guard(0, [&] {
    RowReader* r = dx::obj<RowReader>(p);
    return (int)r->read(*dx::obj<StringList>(row, "row"));
  });
}
DEXAPI int32_t CSharp_dex_io_RowReader_GetRow(void* p) {
  return dx::guard(-1, [&] { return dx::obj<RowReader>(p)->getRow(); });
}
DEXAPI void CSharp_dex_io_RowReader_Close(void* p) { dx::guard([&] { dx::obj<RowReader>(p)->close(); }); }

// ---- CSVReader ----

DEXAPI void* CSharp_new_dex_io_CSVReader() { return dx::guard<void*>(nullptr, [&] { return (void*)new CSVReader(); }); }
DEXAPI void CSharp_delete_dex_io_CSVReader(void* p) { delete static_cast<CSVReader*>(p); }
DEXAPI void* CSharp_dex_io_CSVReader_SWIGUpcast(void* p) { return static_cast<RowReader*>(static_cast<CSVReader*>(p)); }
DEXAPI void CSharp_dex_io_CSVReader_SetSeparator(void* p, const char16_t* s) {
  dx::guard([&] { dx::obj<CSVReader>(p)->sep = firstChar(s, "separator"); });
}
DEXAPI void CSharp_dex_io_CSVReader_SetQuotes(void* p, const char16_t* s) {
  dx::guard([&] { dx::obj<CSVReader>(p)->quote = firstChar(s, "quotes"); });
}
DEXAPI void CSharp_dex_io_CSVReader_SetMultilines(void* p, int32_t n) {
  dx::guard([&] {
    CSVReader* r = dx::obj<CSVReader>(p);
    if (n < 0) throw Error("the number of extra lines cannot be negative");
    r->multi = true; r->extra = n;
  });
}
DEXAPI void CSharp_dex_io_CSVReader_SetSingleLine(void* p) {
  dx::guard([&] { CSVReader* r = dx::obj<CSVReader>(p); r->multi = false; r->extra = 0; });
}
DEXAPI void CSharp_dex_io_CSVReader_SetStartLine(void* p, int32_t n) {
  dx::guard([&] {
    CSVReader* r = dx::obj<CSVReader>(p);
    if (n < 0) throw Error("the start line cannot be negative");
    r->start = n;
  });
}
DEXAPI void CSharp_dex_io_CSVReader_SetNumLines(void* p, int32_t n) {
  dx::guard([&] {
    CSVReader* r = dx::obj<CSVReader>(p);
    if (n < 0) throw Error("the number of lines cannot be negative");
    r->limit = n;
  });
}
DEXAPI void CSharp_dex_io_CSVReader_SetLocale(void* p, const char16_t* s) {
  dx::guard([&] { CSVReader* r = dx::obj<CSVReader>(p); r->enc = encodingOf(dx::str(s)); });
}
DEXAPI void CSharp_dex_io_CSVReader_Open(void* p, const char16_t* f) {
  dx::guard([&] { dx::obj<CSVReader>(p)->openFile(dx::utf8(dx::str(f))); });
}
DEXAPI int32_t CSharp_dex_io_CSVReader_Reset(void* p) {
  return dx::guard(0, [&] { return (int)dx::obj<CSVReader>(p)->reset(); });
}
DEXAPI int32_t CSharp_dex_io_CSVReader_Read(void* p, void* row) {
  return dx::guard(0, [&] {
    CSVReader* r = dx::obj<CSVReader>(p);
    return (int)r->read(*dx::obj<StringList>(row, "row"));
  });
}
DEXAPI int32_t CSharp_dex_io_CSVReader_GetRow(void* p) {
  return dx::guard(-1, [&] { return dx::obj<CSVReader>(p)->getRow(); });
}
DEXAPI void CSharp_dex_io_CSVReader_Close(void* p) { dx::guard([&] { dx::obj<CSVReader>(p)->close(); }); }

// ---- RowWriter ----

DEXAPI void* CSharp_new_dex_io_RowWriter() { return dx::guard<void*>(nullptr, [&] { return (void*)new RowWriter(); }); }
DEXAPI void CSharp_delete_dex_io_RowWriter(void* p) { delete static_cast<RowWriter*>(p); }
DEXAPI void CSharp_dex_io_RowWriter_director_connect(void* p, void (*write)(void*), void (*close)()) {
  dx::guard([&] { RowWriter* w = dx::obj<RowWriter>(p); w->dWrite = write; w->dClose = close; });
}
DEXAPI void CSharp_dex_io_RowWriter_Write(void* p, void* row) {
  dx::guard([&] { RowWriter* w = dx::obj<RowWriter>(p); w->write(*dx::obj<StringList>(row, "row")); });
}
DEXAPI void CSharp_dex_io_RowWriter_Close(void* p) { dx::guard([&] { dx::obj<RowWriter>(p)->close(); }); }

// ---- CSVWriter ----

DEXAPI void* CSharp_new_dex_io_CSVWriter() { return dx::guard<void*>(nullptr, [&] { return (void*)new CSVWriter(); }); }
DEXAPI void CSharp_delete_dex_io_CSVWriter(void* p) { delete static_cast<CSVWriter*>(p); }
DEXAPI void* CSharp_dex_io_CSVWriter_SWIGUpcast(void* p) { return static_cast<RowWriter*>(static_cast<CSVWriter*>(p)); }
DEXAPI void CSharp_dex_io_CSVWriter_SetSeparator(void* p, const char16_t* s) {
  dx::guard([&] { dx::obj<CSVWriter>(p)->sep = firstChar(s, "separator"); });
}
DEXAPI void CSharp_dex_io_CSVWriter_SetQuotes(void* p, const char16_t* s) {
  dx::guard([&] { dx::obj<CSVWriter>(p)->quote = firstChar(s, "quotes"); });
}
DEXAPI void CSharp_dex_io_CSVWriter_SetAutoQuotes(void* p, int32_t on) {
  dx::guard([&] { dx::obj<CSVWriter>(p)->autoQuotes = on != 0; });
}
DEXAPI void CSharp_dex_io_CSVWriter_SetForcedQuotes(void* p, void* list) {
  dx::guard([&] { CSVWriter* w = dx::obj<CSVWriter>(p); w->forced = listOf<dx::BooleanList>(list, "forcequotes"); });
}
DEXAPI void CSharp_dex_io_CSVWriter_SetLocale(void* p, const char16_t* s) {
  dx::guard([&] { CSVWriter* w = dx::obj<CSVWriter>(p); w->enc = encodingOf(dx::str(s)); });
}
DEXAPI void CSharp_dex_io_CSVWriter_Open(void* p, const char16_t* f) {
  dx::guard([&] { dx::obj<CSVWriter>(p)->openFile(dx::utf8(dx::str(f))); });
}
DEXAPI void CSharp_dex_io_CSVWriter_Write(void* p, void* row) {
  dx::guard([&] { CSVWriter* w = dx::obj<CSVWriter>(p); w->write(*dx::obj<StringList>(row, "row")); });
}
DEXAPI void CSharp_dex_io_CSVWriter_Close(void* p) { dx::guard([&] { dx::obj<CSVWriter>(p)->close(); }); }

// ---- TypeLoaderEvent and TypeLoaderListener ----

DEXAPI void CSharp_delete_dex_io_TypeLoaderEvent(void* p) { delete static_cast<TypeLoaderEvent*>(p); }
DEXAPI int32_t CSharp_dex_io_TypeLoaderEvent_GetTypeId(void* p) { return dx::guard(0, [&] { return dx::obj<TypeLoaderEvent>(p)->type; }); }
DEXAPI int64_t CSharp_dex_io_TypeLoaderEvent_GetCount(void* p) { return dx::guard<int64_t>(0, [&] { return dx::obj<TypeLoaderEvent>(p)->count; }); }
DEXAPI int32_t CSharp_dex_io_TypeLoaderEvent_GetPhase(void* p) { return dx::guard(0, [&] { return dx::obj<TypeLoaderEvent>(p)->phase; }); }
DEXAPI int32_t CSharp_dex_io_TypeLoaderEvent_GetTotalPhases(void* p) { return dx::guard(0, [&] { return dx::obj<TypeLoaderEvent>(p)->phases; }); }
DEXAPI int32_t CSharp_dex_io_TypeLoaderEvent_GetPartition(void* p) { return dx::guard(0, [&] { return dx::obj<TypeLoaderEvent>(p)->part; }); }
DEXAPI int32_t CSharp_dex_io_TypeLoaderEvent_GetTotalPartitions(void* p) { return dx::guard(0, [&] { return dx::obj<TypeLoaderEvent>(p)->parts; }); }
DEXAPI int32_t CSharp_dex_io_TypeLoaderEvent_GetTotalPartitionSteps(void* p) { return dx::guard(0, [&] { return dx::obj<TypeLoaderEvent>(p)->steps; }); }
DEXAPI int32_t CSharp_dex_io_TypeLoaderEvent_IsLast(void* p) { return dx::guard(0, [&] { return (int)dx::obj<TypeLoaderEvent>(p)->last; }); }

DEXAPI void* CSharp_new_dex_io_TypeLoaderListener() {
  return dx::guard<void*>(nullptr, [&] { return (void*)new TypeLoaderListener(); });
}
DEXAPI void CSharp_delete_dex_io_TypeLoaderListener(void* p) { delete static_cast<TypeLoaderListener*>(p); }
DEXAPI void CSharp_dex_io_TypeLoaderListener_director_connect(void* p, void (*notify)(void*)) {
  dx::guard([&] { dx::obj<TypeLoaderListener>(p)->dNotify = notify; });
}
DEXAPI void CSharp_dex_io_TypeLoaderListener_NotifyEvent(void* p, void* ev) {
  // The native listener does nothing with an event; only the arguments are checked.
  dx::guard([&] { dx::obj<TypeLoaderListener>(p); dx::obj<TypeLoaderEvent>(ev, "ev"); });
}

// ---- TypeLoader, NodeTypeLoader, EdgeTypeLoader ----

DEXAPI void CSharp_delete_dex_io_TypeLoader(void* p) { delete static_cast<TypeLoader*>(p); }
DEXAPI void CSharp_dex_io_TypeLoader_SetLogError(void* p, const char16_t* path) {
  dx::guard([&] {
    TypeLoader* l = dx::obj<TypeLoader>(p);
    std::string f = dx::utf8(dx::str(path));
    if (f.empty()) throw Error("empty log file name");
    l->logPath = f;
  });
}
DEXAPI void CSharp_dex_io_TypeLoader_SetLogOff(void* p) { dx::guard([&] { dx::obj<TypeLoader>(p)->logPath.clear(); }); }
DEXAPI void CSharp_dex_io_TypeLoader_Register(void* p, void* listener) {
  dx::guard([&] {
    TypeLoader* l = dx::obj<TypeLoader>(p);
    l->listeners.push_back(dx::obj<TypeLoaderListener>(listener, "tel"));
  });
}
DEXAPI void CSharp_dex_io_TypeLoader_Run(void* p) { dx::guard([&] { dx::obj<TypeLoader>(p)->run(0); }); }
DEXAPI void CSharp_dex_io_TypeLoader_RunTwoPhases(void* p) { dx::guard([&] { dx::obj<TypeLoader>(p)->run(1); }); }
DEXAPI void CSharp_dex_io_TypeLoader_RunNPhases(void* p, int32_t n) {
  dx::guard([&] {
    TypeLoader* l = dx::obj<TypeLoader>(p);
    if (n < 1) throw Error("the number of partitions must be at least 1");
    l->run(n);
  });
}
DEXAPI void CSharp_dex_io_TypeLoader_SetRowReader(void* p, void* rr) {
  dx::guard([&] { TypeLoader* l = dx::obj<TypeLoader>(p); l->reader = dx::obj<RowReader>(rr, "rr"); });
}
DEXAPI void CSharp_dex_io_TypeLoader_SetGraph(void* p, void* g) {
  dx::guard([&] { TypeLoader* l = dx::obj<TypeLoader>(p); l->graph = *dx::obj<dx::Graph>(g, "g"); });
}
DEXAPI void CSharp_dex_io_TypeLoader_SetLocale(void* p, const char16_t* s) {
  dx::guard([&] { TypeLoader* l = dx::obj<TypeLoader>(p); l->enc = encodingOf(dx::str(s)); });
}
DEXAPI void CSharp_dex_io_TypeLoader_SetType(void* p, int32_t t) { dx::guard([&] { dx::obj<TypeLoader>(p)->type = t; }); }
DEXAPI void CSharp_dex_io_TypeLoader_SetAttributes(void* p, void* attrs) {
  dx::guard([&] { TypeLoader* l = dx::obj<TypeLoader>(p); l->attrs = listOf<dx::AttributeList>(attrs, "attrs"); });
}
DEXAPI void CSharp_dex_io_TypeLoader_SetAttributePositions(void* p, void* pos) {
  dx::guard([&] { TypeLoader* l = dx::obj<TypeLoader>(p); l->pos = listOf<dx::Int32List>(pos, "attrsPos"); });
}
DEXAPI void CSharp_dex_io_TypeLoader_SetTimestampFormat(void* p, const char16_t* f) {
  dx::guard([&] {
    TypeLoader* l = dx::obj<TypeLoader>(p);
    std::string s = dx::utf8(dx::str(f));
    checkFormat(s);
    l->tsFormat = s;
  });
}
DEXAPI void CSharp_dex_io_TypeLoader_SetFrequency(void* p, int32_t n) {
  dx::guard([&] {
    TypeLoader* l = dx::obj<TypeLoader>(p);
    if (n < 0) throw Error("the frequency cannot be negative");
    l->freq = n;
  });
}

static void setupLoader(TypeLoader* l, void* rr, void* g, int t, void* attrs, void* pos) {
  l->reader = dx::obj<RowReader>(rr, "rr");
  l->graph = *dx::obj<dx::Graph>(g, "g");
  l->type = t;
  l->attrs = listOf<dx::AttributeList>(attrs, "attrs");
  l->pos = listOf<dx::Int32List>(pos, "attrsPos");
}

DEXAPI void* CSharp_new_dex_io_NodeTypeLoader__SWIG_0() {
  return dx::guard<void*>(nullptr, [&] { return (void*)new NodeTypeLoader(); });
}
DEXAPI void* CSharp_new_dex_io_NodeTypeLoader__SWIG_1(void* rr, void* g, int32_t t, void* attrs, void* pos) {
  return dx::guard<void*>(nullptr, [&] {
    std::unique_ptr<NodeTypeLoader> l(new NodeTypeLoader());
    setupLoader(l.get(), rr, g, t, attrs, pos);
    return (void*)l.release();
  });
}
DEXAPI void CSharp_delete_dex_io_NodeTypeLoader(void* p) { delete static_cast<NodeTypeLoader*>(p); }
DEXAPI void* CSharp_dex_io_NodeTypeLoader_SWIGUpcast(void* p) { return static_cast<TypeLoader*>(static_cast<NodeTypeLoader*>(p)); }
DEXAPI void CSharp_dex_io_NodeTypeLoader_Run(void* p) { dx::guard([&] { dx::obj<NodeTypeLoader>(p)->run(0); }); }
DEXAPI void CSharp_dex_io_NodeTypeLoader_RunTwoPhases(void* p) { dx::guard([&] { dx::obj<NodeTypeLoader>(p)->run(1); }); }
DEXAPI void CSharp_dex_io_NodeTypeLoader_RunNPhases(void* p, int32_t n) {
  dx::guard([&] {
    NodeTypeLoader* l = dx::obj<NodeTypeLoader>(p);
    if (n < 1) throw Error("the number of partitions must be at least 1");
    l->run(n);
  });
}

DEXAPI void* CSharp_new_dex_io_EdgeTypeLoader__SWIG_0() {
  return dx::guard<void*>(nullptr, [&] { return (void*)new EdgeTypeLoader(); });
}
DEXAPI void* CSharp_new_dex_io_EdgeTypeLoader__SWIG_1(void* rr, void* g, int32_t t, void* attrs, void* pos,
                                                     int32_t hPos, int32_t tPos, int32_t hAttr, int32_t tAttr) {
  return dx::guard<void*>(nullptr, [&] {
    std::unique_ptr<EdgeTypeLoader> l(new EdgeTypeLoader());
    setupLoader(l.get(), rr, g, t, attrs, pos);
    l->hPos = hPos; l->tPos = tPos; l->hAttr = hAttr; l->tAttr = tAttr;
    return (void*)l.release();
  });
}
DEXAPI void CSharp_delete_dex_io_EdgeTypeLoader(void* p) { delete static_cast<EdgeTypeLoader*>(p); }
DEXAPI void* CSharp_dex_io_EdgeTypeLoader_SWIGUpcast(void* p) { return static_cast<TypeLoader*>(static_cast<EdgeTypeLoader*>(p)); }
DEXAPI void CSharp_dex_io_EdgeTypeLoader_Run(void* p) { dx::guard([&] { dx::obj<EdgeTypeLoader>(p)->run(0); }); }
DEXAPI void CSharp_dex_io_EdgeTypeLoader_RunTwoPhases(void* p) { dx::guard([&] { dx::obj<EdgeTypeLoader>(p)->run(1); }); }
DEXAPI void CSharp_dex_io_EdgeTypeLoader_RunNPhases(void* p, int32_t n) {
  dx::guard([&] {
    EdgeTypeLoader* l = dx::obj<EdgeTypeLoader>(p);
    if (n < 1) throw Error("the number of partitions must be at least 1");
    l->run(n);
  });
}
DEXAPI void CSharp_dex_io_EdgeTypeLoader_SetHeadAttribute(void* p, int32_t a) { dx::guard([&] { dx::obj<EdgeTypeLoader>(p)->hAttr = a; }); }
DEXAPI void CSharp_dex_io_EdgeTypeLoader_SetHeadPosition(void* p, int32_t n) { dx::guard([&] { dx::obj<EdgeTypeLoader>(p)->hPos = n; }); }
DEXAPI void CSharp_dex_io_EdgeTypeLoader_SetTailAttribute(void* p, int32_t a) { dx::guard([&] { dx::obj<EdgeTypeLoader>(p)->tAttr = a; }); }
DEXAPI void CSharp_dex_io_EdgeTypeLoader_SetTailPosition(void* p, int32_t n) { dx::guard([&] { dx::obj<EdgeTypeLoader>(p)->tPos = n; }); }

// ---- TypeExporterEvent and TypeExporterListener ----

DEXAPI void CSharp_delete_dex_io_TypeExporterEvent(void* p) { delete static_cast<TypeExporterEvent*>(p); }
DEXAPI int32_t CSharp_dex_io_TypeExporterEvent_GetTypeId(void* p) { return dx::guard(0, [&] { return dx::obj<TypeExporterEvent>(p)->type; }); }
DEXAPI int64_t CSharp_dex_io_TypeExporterEvent_GetCount(void* p) { return dx::guard<int64_t>(0, [&] { return dx::obj<TypeExporterEvent>(p)->count; }); }
DEXAPI int64_t CSharp_dex_io_TypeExporterEvent_GetTotal(void* p) { return dx::guard<int64_t>(0, [&] { return dx::obj<TypeExporterEvent>(p)->total; }); }
DEXAPI int32_t CSharp_dex_io_TypeExporterEvent_IsLast(void* p) { return dx::guard(0, [&] { return (int)dx::obj<TypeExporterEvent>(p)->last; }); }

DEXAPI void* CSharp_new_dex_io_TypeExporterListener() {
  return dx::guard<void*>(nullptr, [&] { return (void*)new TypeExporterListener(); });
}
DEXAPI void CSharp_delete_dex_io_TypeExporterListener(void* p) { delete static_cast<TypeExporterListener*>(p); }
DEXAPI void CSharp_dex_io_TypeExporterListener_director_connect(void* p, void (*notify)(void*)) {
  dx::guard([&] { dx::obj<TypeExporterListener>(p)->dNotify = notify; });
}
DEXAPI void CSharp_dex_io_TypeExporterListener_NotifyEvent(void* p, void* ev) {
  // The native listener does nothing with an event; only the arguments are checked.
  dx::guard([&] { dx::obj<TypeExporterListener>(p); dx::obj<TypeExporterEvent>(ev, "tee"); });
}

// ---- TypeExporter, NodeTypeExporter, EdgeTypeExporter ----

DEXAPI void CSharp_delete_dex_io_TypeExporter(void* p) { delete static_cast<TypeExporter*>(p); }
DEXAPI void CSharp_dex_io_TypeExporter_Register(void* p, void* listener) {
  dx::guard([&] {
    TypeExporter* e = dx::obj<TypeExporter>(p);
    e->listeners.push_back(dx::obj<TypeExporterListener>(listener, "tel"));
  });
}
DEXAPI void CSharp_dex_io_TypeExporter_Run(void* p) { dx::guard([&] { dx::obj<TypeExporter>(p)->run(); }); }
DEXAPI void CSharp_dex_io_TypeExporter_SetRowWriter(void* p, void* rw) {
  dx::guard([&] { TypeExporter* e = dx::obj<TypeExporter>(p); e->writer = dx::obj<RowWriter>(rw, "rw"); });
}
DEXAPI void CSharp_dex_io_TypeExporter_SetGraph(void* p, void* g) {
  dx::guard([&] { TypeExporter* e = dx::obj<TypeExporter>(p); e->graph = *dx::obj<dx::Graph>(g, "g"); });
}
DEXAPI void CSharp_dex_io_TypeExporter_SetType(void* p, int32_t t) { dx::guard([&] { dx::obj<TypeExporter>(p)->type = t; }); }
DEXAPI void CSharp_dex_io_TypeExporter_SetAttributes(void* p, void* attrs) {
  dx::guard([&] { TypeExporter* e = dx::obj<TypeExporter>(p); e->attrs = listOf<dx::AttributeList>(attrs, "attrs"); });
}
DEXAPI void CSharp_dex_io_TypeExporter_SetFrequency(void* p, int32_t n) {
  dx::guard([&] {
    TypeExporter* e = dx::obj<TypeExporter>(p);
    if (n < 0) throw Error("the frequency cannot be negative");
    e->freq = n;
  });
}
DEXAPI void CSharp_dex_io_TypeExporter_SetHeader(void* p, int32_t on) { dx::guard([&] { dx::obj<TypeExporter>(p)->header = on != 0; }); }

static void setupExporter(TypeExporter* e, void* rw, void* g, int t, void* attrs) {
  e->writer = dx::obj<RowWriter>(rw, "rw");
  e->graph = *dx::obj<dx::Graph>(g, "g");
  e->type = t;
  e->attrs = listOf<dx::AttributeList>(attrs, "attrs");
}

DEXAPI void* CSharp_new_dex_io_NodeTypeExporter__SWIG_0() {
  return dx::guard<void*>(nullptr, [&] { return (void*)new NodeTypeExporter(); });
}
DEXAPI void* CSharp_new_dex_io_NodeTypeExporter__SWIG_1(void* rw, void* g, int32_t t, void* attrs) {
  return dx::guard<void*>(nullptr, [&] {
    std::unique_ptr<NodeTypeExporter> e(new NodeTypeExporter());
    setupExporter(e.get(), rw, g, t, attrs);
    return (void*)e.release();
  });
}
DEXAPI void CSharp_delete_dex_io_NodeTypeExporter(void* p) { delete static_cast<NodeTypeExporter*>(p); }
DEXAPI void* CSharp_dex_io_NodeTypeExporter_SWIGUpcast(void* p) { return static_cast<TypeExporter*>(static_cast<NodeTypeExporter*>(p)); }
DEXAPI void CSharp_dex_io_NodeTypeExporter_Run(void* p) { dx::guard([&] { dx::obj<NodeTypeExporter>(p)->run(); }); }

DEXAPI void* CSharp_new_dex_io_EdgeTypeExporter__SWIG_0() {
  return dx::guard<void*>(nullptr, [&] { return (void*)new EdgeTypeExporter(); });
}
DEXAPI void* CSharp_new_dex_io_EdgeTypeExporter__SWIG_1(void* rw, void* g, int32_t t, void* attrs, int32_t hPos,
                                                       int32_t tPos, int32_t hAttr, int32_t tAttr) {
  return dx::guard<void*>(nullptr, [&] {
    std::unique_ptr<EdgeTypeExporter> e(new EdgeTypeExporter());
    setupExporter(e.get(), rw, g, t, attrs);
    e->hPos = hPos; e->tPos = tPos; e->hAttr = hAttr; e->tAttr = tAttr;
    return (void*)e.release();
  });
}
DEXAPI void CSharp_delete_dex_io_EdgeTypeExporter(void* p) { delete static_cast<EdgeTypeExporter*>(p); }
DEXAPI void* CSharp_dex_io_EdgeTypeExporter_SWIGUpcast(void* p) { return static_cast<TypeExporter*>(static_cast<EdgeTypeExporter*>(p)); }
DEXAPI void CSharp_dex_io_EdgeTypeExporter_Run(void* p) { dx::guard([&] { dx::obj<EdgeTypeExporter>(p)->run(); }); }
DEXAPI void CSharp_dex_io_EdgeTypeExporter_SetHeadAttribute(void* p, int32_t a) { dx::guard([&] { dx::obj<EdgeTypeExporter>(p)->hAttr = a; }); }
DEXAPI void CSharp_dex_io_EdgeTypeExporter_SetHeadPosition(void* p, int32_t n) { dx::guard([&] { dx::obj<EdgeTypeExporter>(p)->hPos = n; }); }
DEXAPI void CSharp_dex_io_EdgeTypeExporter_SetTailAttribute(void* p, int32_t a) { dx::guard([&] { dx::obj<EdgeTypeExporter>(p)->tAttr = a; }); }
DEXAPI void CSharp_dex_io_EdgeTypeExporter_SetTailPosition(void* p, int32_t n) { dx::guard([&] { dx::obj<EdgeTypeExporter>(p)->tPos = n; }); }
