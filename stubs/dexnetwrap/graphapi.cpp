// Part of the stand-in for the native dexnetwrap library (the real engine cannot be had).
// The Graph entry points (but Export, Backup and the dumps) and the objects they hand out: Type,
// Attribute, AttributeStatistics, EdgeData, TextStream, Values and ValuesIterator.
#include "engine.h"
#include <algorithm>
#include <cmath>
#include <cwctype>
#include <regex>

using namespace dx;

namespace {  // the objects behind the handles this file hands out
struct TypeInfo { int id = 0, objectType = 0; u16 name; int64_t num = 0; bool directed = false, restricted = false, neighbors = false; int from = 0, to = 0; };
struct AttrInfo { int id = 0, type = 0, dt = 0, kind = 0; u16 name; int64_t size = 0, count = 0; bool session = false; };
struct EdgeData { int64_t edge = 0, tail = 0, head = 0; };
struct Values { std::vector<Value> v; };             // distinct non-null values, ascending
struct ValuesIterator { std::vector<Value> v; size_t i = 0; };  // Next hands out its own elements
struct AttributeStatistics {
  int64_t total = 0, nulls = 0, distinct = 0, modeCount = 0; Value min, max, mode;
  int32_t minLen = 0, maxLen = 0; double avgLen = 0, mean = 0, variance = 0, median = 0;
};
struct TextStream {
  bool append = false, writing = false, hasText = false; u16 buf; size_t pos = 0;
  std::shared_ptr<SessionState> session; int64_t oid = 0; int attr = 0;
};
}  // namespace

// The C# Condition values.
enum Condition { Equal, GreaterEqual, GreaterThan, LessEqual, LessThan, NotEqual, Like, LikeNoCase, Between, RegExp };

#define GRAPH GraphLock lock_(p); Graph* g = lock_.g

static Value& valueArg(void* p, const char* name = "value") { return *obj<Value>(p, name); }
static void* objects(const std::set<int64_t>& s) { return new Objects{s}; }
static bool lessValue(const Value& a, const Value& b) { return compare(a, b) < 0; }

// The distinct non-null values of an attribute, ascending.
static std::vector<Value> distinctValues(const AttrDef& a) {
  std::vector<Value> vs;
  for (auto& kv : a.vals) vs.push_back(kv.second);
  std::sort(vs.begin(), vs.end(), lessValue);
  vs.erase(std::unique(vs.begin(), vs.end(), [](const Value& x, const Value& y) { return compare(x, y) == 0; }), vs.end());
  return vs;
}

// ---- schema ----

DEXAPI int32_t CSharp_dex_gdb_Graph_NewNodeType(void* p, const char16_t* name) {
  return guard<int32_t>(InvalidType, [&] { GRAPH; return newNodeType(g, str(name)); });
}
DEXAPI int32_t CSharp_dex_gdb_Graph_NewEdgeType(void* p, const char16_t* name, int32_t directed, int32_t neighbors) {
  return guard<int32_t>(InvalidType, [&] { GRAPH; return newEdgeType(g, str(name), directed != 0, neighbors != 0); });
}
DEXAPI int32_t CSharp_dex_gdb_Graph_NewRestrictedEdgeType(void* p, const char16_t* name, int32_t tail, int32_t head, int32_t neighbors) {
  return guard<int32_t>(InvalidType, [&] { GRAPH; return newRestrictedEdgeType(g, str(name), tail, head, neighbors != 0); });
}
DEXAPI int32_t CSharp_dex_gdb_Graph_FindType(void* p, const char16_t* name) {
  return guard<int32_t>(InvalidType, [&] { GRAPH; data(g); return findType(g, str(name)); });
}
DEXAPI void* CSharp_dex_gdb_Graph_GetType(void* p, int32_t type) {
  return guard<void*>(nullptr, [&] {
    GRAPH;
    TypeDef& t = typeOf(g, type);
    return (void*)new TypeInfo{t.id, t.node ? 0 : 1, t.name, (int64_t)t.objs.size(), t.directed, t.restricted,
                               t.neighbors, t.restricted ? t.from : InvalidType, t.restricted ? t.to : InvalidType};
  });
}
DEXAPI void CSharp_dex_gdb_Graph_RemoveType(void* p, int32_t type) {
  guard([&] {
    GRAPH;
    GraphData& d = writable(g);
    TypeDef& t = typeOf(g, type);
    if (!t.objs.empty()) throw Error("type " + utf8(t.name) + " still has objects");
    for (auto& a : d.attrs) if (a.second.type == type) throw Error("type " + utf8(t.name) + " still has attributes");
    for (auto& o : d.types)
      if (o.second.restricted && (o.second.from == type || o.second.to == type))
        throw Error("type " + utf8(t.name) + " is an end of the restricted edge type " + utf8(o.second.name));
    d.types.erase(type);
  });
}

static void* typeList(Graph* g, int which) {
  TypeList* l = new TypeList();
  for (auto& t : data(g).types)
    if (which == 2 || (which == 0) == t.second.node) l->v.push_back(t.first);
  return l;
}
DEXAPI void* CSharp_dex_gdb_Graph_FindNodeTypes(void* p) { return guard<void*>(nullptr, [&] { GRAPH; return typeList(g, 0); }); }
DEXAPI void* CSharp_dex_gdb_Graph_FindEdgeTypes(void* p) { return guard<void*>(nullptr, [&] { GRAPH; return typeList(g, 1); }); }
DEXAPI void* CSharp_dex_gdb_Graph_FindTypes(void* p) { return guard<void*>(nullptr, [&] { GRAPH; return typeList(g, 2); }); }

static const Value* defaultArg(void* v) { return static_cast<const Value*>(v); }

DEXAPI int32_t CSharp_dex_gdb_Graph_NewAttribute__SWIG_0(void* p, int32_t type, const char16_t* name, int32_t dt, int32_t kind) {
  return guard<int32_t>(InvalidAttribute, [&] { GRAPH; return newAttribute(g, type, str(name), dt, kind, nullptr, false); });
}
DEXAPI int32_t CSharp_dex_gdb_Graph_NewAttribute__SWIG_1(void* p, int32_t type, const char16_t* name, int32_t dt, int32_t kind, void* v) {
  return guard<int32_t>(InvalidAttribute, [&] { GRAPH; return newAttribute(g, type, str(name), dt, kind, defaultArg(v), false); });
}
DEXAPI int32_t CSharp_dex_gdb_Graph_NewSessionAttribute__SWIG_0(void* p, int32_t type, int32_t dt, int32_t kind) {
  return guard<int32_t>(InvalidAttribute, [&] { GRAPH; return newAttribute(g, type, u16(), dt, kind, nullptr, true); });
}
DEXAPI int32_t CSharp_dex_gdb_Graph_NewSessionAttribute__SWIG_1(void* p, int32_t type, int32_t dt, int32_t kind, void* v) {
  return guard<int32_t>(InvalidAttribute, [&] { GRAPH; return newAttribute(g, type, u16(), dt, kind, defaultArg(v), true); });
}
DEXAPI void CSharp_dex_gdb_Graph_SetAttributeDefaultValue(void* p, int32_t attr, void* v) {
  guard([&] {
    GRAPH;
    AttrDef& a = attrOf(g, attr);
    if (!a.session) writable(g);
    Value def = v ? *(Value*)v : nullValue(a.dt);
    if (!def.null && def.dt != a.dt) throw Error("a default value of another data type than the attribute's");
    if (!def.null && a.kind == Unique) throw Error("a unique attribute cannot have a default value");
    if (def.null) def = nullValue(a.dt);
    a.def = def;
  });
}
DEXAPI void CSharp_dex_gdb_Graph_IndexAttribute(void* p, int32_t attr, int32_t kind) {
  guard([&] { GRAPH; indexAttribute(g, attr, kind); });
}
DEXAPI int32_t CSharp_dex_gdb_Graph_FindAttribute(void* p, int32_t type, const char16_t* name) {
  return guard<int32_t>(InvalidAttribute, [&] { GRAPH; return findAttribute(g, type, str(name)); });
}
DEXAPI void* CSharp_dex_gdb_Graph_GetAttribute__SWIG_2(void* p, int32_t attr) {
  return guard<void*>(nullptr, [&] {
    GRAPH;
    AttrDef& a = attrOf(g, attr);
    return (void*)new AttrInfo{a.id, a.type, a.dt, a.kind, a.name, (int64_t)distinctValues(a).size(),
                               (int64_t)a.vals.size(), a.session != 0};
  });
}
DEXAPI void CSharp_dex_gdb_Graph_RemoveAttribute(void* p, int32_t attr) { guard([&] { GRAPH; removeAttribute(g, attr); }); }
DEXAPI void* CSharp_dex_gdb_Graph_FindAttributes(void* p, int32_t type) {
  return guard<void*>(nullptr, [&] {
    GRAPH;
    if (type != GlobalType) typeOf(g, type);
    AttributeList* l = new AttributeList();
    for (int a : attributesOf(g, type)) l->v.push_back(a);
    return (void*)l;
  });
}
DEXAPI void* CSharp_dex_gdb_Graph_GetAttributes(void* p, int64_t oid) {
  return guard<void*>(nullptr, [&] {
    GRAPH;
    int type = objOf(g, oid).type;
    AttributeList* l = new AttributeList();
    for (auto& a : data(g).attrs)
      if ((a.second.type == type || a.second.type == GlobalType) && (!a.second.session || a.second.session == g->st->id) &&
          a.second.vals.count(oid))
        l->v.push_back(a.first);
    return (void*)l;
  });
}

// ---- objects and values ----

DEXAPI int64_t CSharp_dex_gdb_Graph_NewNode(void* p, int32_t type) {
  return guard<int64_t>(InvalidOID, [&] { GRAPH; return newNode(g, type); });
}
DEXAPI int64_t CSharp_dex_gdb_Graph_NewEdge__SWIG_0(void* p, int32_t type, int64_t tail, int64_t head) {
  return guard<int64_t>(InvalidOID, [&] { GRAPH; return newEdge(g, type, tail, head); });
}
DEXAPI int64_t CSharp_dex_gdb_Graph_NewEdge__SWIG_1(void* p, int32_t type, int32_t tailAttr, void* tailV, int32_t headAttr, void* headV) {
  return guard<int64_t>(InvalidOID, [&] {
    GRAPH;
    int64_t tail = findObject(g, tailAttr, valueArg(tailV, "tailV"));
    if (tail == InvalidOID) throw Error("no tail with the value " + toText(valueArg(tailV)));
    int64_t head = findObject(g, headAttr, valueArg(headV, "headV"));
    if (head == InvalidOID) throw Error("no head with the value " + toText(valueArg(headV)));
    return newEdge(g, type, tail, head);
  });
}
static int64_t countObjects(Graph* g, bool nodes) {
  int64_t n = 0;
  for (auto& t : data(g).types) if (t.second.node == nodes) n += t.second.objs.size();
  return n;
}
DEXAPI int64_t CSharp_dex_gdb_Graph_CountNodes(void* p) { return guard<int64_t>(0, [&] { GRAPH; return countObjects(g, true); }); }
DEXAPI int64_t CSharp_dex_gdb_Graph_CountEdges(void* p) { return guard<int64_t>(0, [&] { GRAPH; return countObjects(g, false); }); }
DEXAPI void* CSharp_dex_gdb_Graph_GetEdgeData(void* p, int64_t edge) {
  return guard<void*>(nullptr, [&] {
    GRAPH;
    Obj& o = objOf(g, edge);
    if (typeOf(g, o.type).node) throw Error("object " + std::to_string(edge) + " is not an edge");
    return (void*)new EdgeData{edge, o.tail, o.head};
  });
}
DEXAPI int64_t CSharp_dex_gdb_Graph_GetEdgePeer(void* p, int64_t edge, int64_t node) {
  return guard<int64_t>(InvalidOID, [&] { GRAPH; return edgePeer(g, edge, node); });
}
DEXAPI void CSharp_dex_gdb_Graph_Drop__SWIG_0(void* p, int64_t oid) { guard([&] { GRAPH; drop(g, oid); }); }
DEXAPI void CSharp_dex_gdb_Graph_Drop__SWIG_1(void* p, void* objs) {
  guard([&] {
    GRAPH;
    std::set<int64_t> s = obj<Objects>(objs, "objs")->s;
    writable(g);
    for (int64_t o : s) objOf(g, o);
    for (int64_t o : s) if (data(g).objs.count(o)) drop(g, o);
  });
}
DEXAPI int32_t CSharp_dex_gdb_Graph_GetObjectType(void* p, int64_t oid) {
  return guard<int32_t>(InvalidType, [&] { GRAPH; return objOf(g, oid).type; });
}
DEXAPI void CSharp_dex_gdb_Graph_SetAttribute(void* p, int64_t oid, int32_t attr, void* v) {
  guard([&] {
    GRAPH;
    if (attrOf(g, attr).dt == DText && v && !((Value*)v)->null) throw Error("a Text attribute is set through SetAttributeText");
    setAttribute(g, oid, attr, v ? *(Value*)v : nullValue(attrOf(g, attr).dt));
  });
}
static Value readValue(Graph* g, int64_t oid, int attr) {
  if (attrOf(g, attr).dt == DText) throw Error("a Text attribute is read through GetAttributeText");
  return getAttribute(g, oid, attr);
}
DEXAPI void CSharp_dex_gdb_Graph_GetAttribute__SWIG_0(void* p, int64_t oid, int32_t attr, void* v) {
  guard([&] { GRAPH; Value& out = valueArg(v, "v"); out = readValue(g, oid, attr); });
}
DEXAPI void* CSharp_dex_gdb_Graph_GetAttribute__SWIG_1(void* p, int64_t oid, int32_t attr) {
  return guard<void*>(nullptr, [&] { GRAPH; return (void*)new Value(readValue(g, oid, attr)); });
}
DEXAPI int64_t CSharp_dex_gdb_Graph_FindObject(void* p, int32_t attr, void* v) {
  return guard<int64_t>(InvalidOID, [&] { GRAPH; return findObject(g, attr, valueArg(v, "v")); });
}

// ---- text ----

static AttrDef& textAttr(Graph* g, int64_t oid, int attr) {
  AttrDef& a = attrOf(g, attr);
  if (a.dt != DText) throw Error("attribute " + std::to_string(attr) + " is not a Text attribute");
  if (!appliesTo(g, attr, oid)) throw Error("attribute " + std::to_string(attr) + " does not apply to object " + std::to_string(oid));
  return a;
}
DEXAPI void* CSharp_dex_gdb_Graph_GetAttributeText(void* p, int64_t oid, int32_t attr) {
  return guard<void*>(nullptr, [&] {
    GRAPH;
    AttrDef& a = textAttr(g, oid, attr);
    TextStream* t = new TextStream();
    auto it = a.vals.find(oid);
    if (it != a.vals.end()) { t->hasText = true; t->buf = it->second.s; }
    return (void*)t;
  });
}
DEXAPI void CSharp_dex_gdb_Graph_SetAttributeText(void* p, int64_t oid, int32_t attr, void* ts) {
  guard([&] {
    GRAPH;
    TextStream* t = obj<TextStream>(ts, "tstream");
    AttrDef& a = textAttr(g, oid, attr);
    if (!a.session) writable(g);
    t->buf.clear(); t->pos = 0;
    auto it = a.vals.find(oid);
    if (t->append && it != a.vals.end()) t->buf = it->second.s;
    t->writing = true; t->hasText = true; t->session = g->st; t->oid = oid; t->attr = attr;
  });
}
DEXAPI void* CSharp_new_dex_gdb_TextStream(int32_t append) {
  return guard<void*>(nullptr, [&] { TextStream* t = new TextStream(); t->append = append != 0; return (void*)t; });
}
DEXAPI void CSharp_delete_dex_gdb_TextStream(void* p) { delete (TextStream*)p; }
DEXAPI int32_t CSharp_dex_gdb_TextStream_Read(void* p, char16_t* buf, int32_t len) {
  return guard<int32_t>(0, [&] {
    TextStream* t = obj<TextStream>(p, "this");
    if (t->writing) throw Error("the stream is open for writing");
    if (len > 0 && !buf) throw Error("null buffer", ArgumentNull, "dataOUT");
    int32_t n = (int32_t)std::min((size_t)std::max(len, 0), t->buf.size() - t->pos);
    if (n > 0) memcpy(buf, t->buf.data() + t->pos, n * sizeof(char16_t));
    t->pos += n;
    return n;
  });
}
DEXAPI void CSharp_dex_gdb_TextStream_Write(void* p, const char16_t* buf, int32_t len) {
  guard([&] {
    TextStream* t = obj<TextStream>(p, "this");
    if (!t->writing) throw Error("the stream is not bound to a value by SetAttributeText");
    if (len < 0) throw Error("a negative length", ArgumentOutOfRange, "length");
    if (len > 0 && !buf) throw Error("null buffer", ArgumentNull, "dataIN");
    t->buf.append(buf, len);
  });
}
DEXAPI void CSharp_dex_gdb_TextStream_Close(void* p) {
  guard([&] {
    TextStream* t = obj<TextStream>(p, "this");
    if (!t->writing) return;
    t->writing = false;
    Graph g{t->session};
    std::lock_guard<std::recursive_mutex> l(t->session->db->mu);
    Value v; v.dt = DText; v.null = false; v.s = t->buf;
    setAttribute(&g, t->oid, t->attr, v);
  });
}
DEXAPI int32_t CSharp_dex_gdb_TextStream_IsNull(void* p) {
  return guard<int32_t>(1, [&] { return (int32_t)!obj<TextStream>(p, "this")->hasText; });
}
DEXAPI void CSharp_dex_gdb_TextStream_SetSession(void* p, void* s) {
  guard([&] {
    TextStream* t = obj<TextStream>(p, "this");
    t->session = obj<Session>(s, "session")->st;
  });
}

// ---- queries ----

DEXAPI void* CSharp_dex_gdb_Graph_Select__SWIG_0(void* p, int32_t type) {
  return guard<void*>(nullptr, [&] { GRAPH; return objects(typeOf(g, type).objs); });
}

static std::wstring wide(const u16& s, bool lower) {
  std::wstring w;
  for (size_t i = 0; i < s.size(); i++) {
    uint32_t c = s[i];
    if (c >= 0xD800 && c < 0xDC00 && i + 1 < s.size()) c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
    w += lower ? (wchar_t)towlower((wint_t)c) : (wchar_t)c;
  }
  return w;
}

DEXAPI void* CSharp_dex_gdb_Graph_Select__SWIG_1(void* p, int32_t attr, int32_t cond, void* pv) {
  return guard<void*>(nullptr, [&] {
    GRAPH;
    AttrDef& a = attrOf(g, attr);
    Value& v = valueArg(pv, "v");
    if (cond == Between) throw Error("Between needs a lower and a higher value");
    if (cond < Equal || cond > RegExp) throw Error("unknown condition " + std::to_string(cond));
    if (!v.null && v.dt != a.dt) throw Error("a value of another data type than the attribute's");
    std::set<int64_t> r;
    if (cond == Like || cond == LikeNoCase || cond == RegExp) {
      if (a.dt != DString || v.null) throw Error("Like, LikeNoCase and RegExp need a String attribute and value");
      std::wstring pat = wide(v.s, cond == LikeNoCase);
      std::wregex re;
      if (cond == RegExp) {
        try { re = std::wregex(pat, std::regex::ECMAScript); }
        catch (const std::regex_error&) { throw Error("not a valid regular expression: " + utf8(v.s)); }
      }
      for (auto& kv : a.vals) {
        std::wstring s = wide(kv.second.s, cond == LikeNoCase);
        if (cond == RegExp ? std::regex_search(s, re) : s.find(pat) != std::wstring::npos) r.insert(kv.first);
      }
      return objects(r);
    }
    for (auto& kv : a.vals) {
      int c = compare(kv.second, v);
      bool ok = cond == Equal ? c == 0 : cond == GreaterEqual ? c >= 0 : cond == GreaterThan ? c > 0 :
                cond == LessEqual ? c <= 0 : cond == LessThan ? c < 0 : c != 0;
      if (ok) r.insert(kv.first);
    }
    return objects(r);
  });
}

static int64_t inRange(AttrDef& a, const Value& lo, bool incLo, const Value& hi, bool incHi, std::set<int64_t>* out) {
  if ((!lo.null && lo.dt != a.dt) || (!hi.null && hi.dt != a.dt)) throw Error("a value of another data type than the attribute's");
  int64_t n = 0;
  for (auto& kv : a.vals) {
    if (!lo.null) { int c = compare(kv.second, lo); if (c < 0 || (c == 0 && !incLo)) continue; }
    if (!hi.null) { int c = compare(kv.second, hi); if (c > 0 || (c == 0 && !incHi)) continue; }
    n++;
    if (out) out->insert(kv.first);
  }
  return n;
}

DEXAPI void* CSharp_dex_gdb_Graph_Select__SWIG_2(void* p, int32_t attr, int32_t cond, void* lo, void* hi) {
  return guard<void*>(nullptr, [&] {
    GRAPH;
    AttrDef& a = attrOf(g, attr);
    Value& l = valueArg(lo, "lower");
    Value& h = valueArg(hi, "higher");
    if (cond != Between) throw Error("only Between takes a lower and a higher value");
    std::set<int64_t> r;
    inRange(a, l, true, h, true, &r);
    return objects(r);
  });
}
DEXAPI int64_t CSharp_dex_gdb_Graph_GetAttributeIntervalCount(void* p, int32_t attr, void* lo, int32_t incLo, void* hi, int32_t incHi) {
  return guard<int64_t>(0, [&] {
    GRAPH;
    return inRange(attrOf(g, attr), valueArg(lo, "lower"), incLo != 0, valueArg(hi, "higher"), incHi != 0, nullptr);
  });
}

DEXAPI void* CSharp_dex_gdb_Graph_Explode__SWIG_0(void* p, int64_t oid, int32_t etype, int32_t dir) {
  return guard<void*>(nullptr, [&] { GRAPH; return objects(explode(g, oid, etype, dir)); });
}
DEXAPI void* CSharp_dex_gdb_Graph_Explode__SWIG_1(void* p, void* objs, int32_t etype, int32_t dir) {
  return guard<void*>(nullptr, [&] {
    GRAPH;
    std::set<int64_t> r;
    for (int64_t o : obj<Objects>(objs, "objs")->s) { std::set<int64_t> e = explode(g, o, etype, dir); r.insert(e.begin(), e.end()); }
    return objects(r);
  });
}
DEXAPI int64_t CSharp_dex_gdb_Graph_Degree(void* p, int64_t oid, int32_t etype, int32_t dir) {
  return guard<int64_t>(0, [&] { GRAPH; return (int64_t)explode(g, oid, etype, dir).size(); });
}
DEXAPI void* CSharp_dex_gdb_Graph_Neighbors__SWIG_0(void* p, int64_t oid, int32_t etype, int32_t dir) {
  return guard<void*>(nullptr, [&] { GRAPH; return objects(neighbors(g, oid, etype, dir)); });
}
DEXAPI void* CSharp_dex_gdb_Graph_Neighbors__SWIG_1(void* p, void* objs, int32_t etype, int32_t dir) {
  return guard<void*>(nullptr, [&] {
    GRAPH;
    std::set<int64_t> r;
    for (int64_t o : obj<Objects>(objs, "objs")->s) { std::set<int64_t> n = neighbors(g, o, etype, dir); r.insert(n.begin(), n.end()); }
    return objects(r);
  });
}
static std::set<int64_t> edgesBetween(Graph* g, int etype, int64_t tail, int64_t head) {
  std::set<int64_t> r;
  if (!typeOf(g, objOf(g, head).type).node) throw Error("object " + std::to_string(head) + " is not a node");
  for (int64_t e : explode(g, tail, etype, Outgoing)) if (edgePeer(g, e, tail) == head) r.insert(e);
  return r;
}
DEXAPI void* CSharp_dex_gdb_Graph_Edges(void* p, int32_t etype, int64_t tail, int64_t head) {
  return guard<void*>(nullptr, [&] { GRAPH; return objects(edgesBetween(g, etype, tail, head)); });
}
DEXAPI int64_t CSharp_dex_gdb_Graph_FindEdge(void* p, int32_t etype, int64_t tail, int64_t head) {
  return guard<int64_t>(InvalidOID, [&] {
    GRAPH;
    std::set<int64_t> r = edgesBetween(g, etype, tail, head);
    return r.empty() ? InvalidOID : *r.begin();
  });
}
static Obj& edgeOf(Graph* g, int64_t e) {
  Obj& o = objOf(g, e);
  if (typeOf(g, o.type).node) throw Error("object " + std::to_string(e) + " is not an edge");
  return o;
}
DEXAPI void* CSharp_dex_gdb_Graph_Tails(void* p, void* edges) {
  return guard<void*>(nullptr, [&] {
    GRAPH;
    std::set<int64_t> r;
    for (int64_t e : obj<Objects>(edges, "edges")->s) r.insert(edgeOf(g, e).tail);
    return objects(r);
  });
}
DEXAPI void* CSharp_dex_gdb_Graph_Heads(void* p, void* edges) {
  return guard<void*>(nullptr, [&] {
    GRAPH;
    std::set<int64_t> r;
    for (int64_t e : obj<Objects>(edges, "edges")->s) r.insert(edgeOf(g, e).head);
    return objects(r);
  });
}
DEXAPI void CSharp_dex_gdb_Graph_TailsAndHeads(void* p, void* edges, void* tails, void* heads) {
  guard([&] {
    GRAPH;
    std::set<int64_t> es = obj<Objects>(edges, "edges")->s, ts, hs;
    Objects* tailsOut = obj<Objects>(tails, "tails");
    Objects* headsOut = obj<Objects>(heads, "heads");
    for (int64_t e : es) { Obj& o = edgeOf(g, e); ts.insert(o.tail); hs.insert(o.head); }
    tailsOut->s = ts; headsOut->s = hs;
  });
}

// ---- values and statistics ----

DEXAPI void* CSharp_dex_gdb_Graph_GetValues(void* p, int32_t attr) {
  return guard<void*>(nullptr, [&] {
    GRAPH;
    AttrDef& a = attrOf(g, attr);
    if (a.dt == DText) throw Error("the values of a Text attribute cannot be listed");
    return (void*)new Values{distinctValues(a)};
  });
}
DEXAPI void CSharp_delete_dex_gdb_Values(void* p) { delete (Values*)p; }
DEXAPI int64_t CSharp_dex_gdb_Values_Count(void* p) { return guard<int64_t>(0, [&] { return (int64_t)obj<Values>(p, "this")->v.size(); }); }
DEXAPI void* CSharp_dex_gdb_Values_Iterator(void* p, int32_t order) {
  return guard<void*>(nullptr, [&] {
    if (order != 0 && order != 1) throw Error("unknown order " + std::to_string(order));
    ValuesIterator* it = new ValuesIterator{obj<Values>(p, "this")->v};
    if (order == 1) std::reverse(it->v.begin(), it->v.end());
    return (void*)it;
  });
}
DEXAPI void CSharp_delete_dex_gdb_ValuesIterator(void* p) { delete (ValuesIterator*)p; }
DEXAPI int32_t CSharp_dex_gdb_ValuesIterator_HasNext(void* p) {
  return guard<int32_t>(0, [&] { ValuesIterator* it = obj<ValuesIterator>(p, "this"); return (int32_t)(it->i < it->v.size()); });
}
DEXAPI void* CSharp_dex_gdb_ValuesIterator_Next(void* p) {
  return guard<void*>(nullptr, [&] {
    ValuesIterator* it = obj<ValuesIterator>(p, "this");
    if (it->i >= it->v.size()) throw Error("no more values");
    return (void*)&it->v[it->i++];
  });
}

DEXAPI void* CSharp_dex_gdb_Graph_GetAttributeStatistics(void* p, int32_t attr, int32_t basic) {
  return guard<void*>(nullptr, [&] {
    GRAPH;
    AttrDef& a = attrOf(g, attr);
    if (a.dt == DText) throw Error("a Text attribute has no statistics");
    AttributeStatistics* s = new AttributeStatistics();
    s->min = s->max = s->mode = nullValue(a.dt);
    std::vector<Value> vs;
    for (auto& kv : a.vals) vs.push_back(kv.second);
    std::sort(vs.begin(), vs.end(), lessValue);
    s->total = (int64_t)appliedObjects(g, attr).size();
    s->nulls = s->total - (int64_t)vs.size();
    s->distinct = (int64_t)distinctValues(a).size();
    if (vs.empty()) return (void*)s;
    s->min = vs.front(); s->max = vs.back();
    if (a.dt == DString) {
      size_t mn = SIZE_MAX, mx = 0, sum = 0;
      for (auto& v : vs) { mn = std::min(mn, v.s.size()); mx = std::max(mx, v.s.size()); sum += v.s.size(); }
      s->minLen = (int32_t)mn; s->maxLen = (int32_t)mx; s->avgLen = (double)sum / vs.size();
    }
    if (basic) return (void*)s;
    for (size_t i = 0; i < vs.size();) {  // runs of equal values, ascending: the first longest run wins ties
      size_t j = i;
      while (j < vs.size() && compare(vs[i], vs[j]) == 0) j++;
      if ((int64_t)(j - i) > s->modeCount) { s->modeCount = (int64_t)(j - i); s->mode = vs[i]; }
      i = j;
    }
    if (a.dt == DInteger || a.dt == DLong || a.dt == DDouble) {
      std::vector<double> xs;
      for (auto& v : vs) xs.push_back(a.dt == DDouble ? v.d : (double)v.i);
      double sum = 0, sq = 0;
      for (double x : xs) sum += x;
      s->mean = sum / xs.size();
      for (double x : xs) sq += (x - s->mean) * (x - s->mean);
      s->variance = sq / xs.size();
      size_t n = xs.size();
      s->median = n % 2 ? xs[n / 2] : (xs[n / 2 - 1] + xs[n / 2]) / 2;
    }
    return (void*)s;
  });
}
#define STAT(Name, T, expr) \
  DEXAPI T CSharp_dex_gdb_AttributeStatistics_##Name(void* p) { return guard<T>(0, [&] { AttributeStatistics* s = obj<AttributeStatistics>(p, "this"); return expr; }); }
STAT(GetTotal, int64_t, s->total)
STAT(GetNull, int64_t, s->nulls)
STAT(GetDistinct, int64_t, s->distinct)
STAT(GetMin, void*, (void*)&s->min)
STAT(GetMax, void*, (void*)&s->max)
STAT(GetMode, void*, (void*)&s->mode)
STAT(GetMaxLengthString, int32_t, s->maxLen)
STAT(GetMinLengthString, int32_t, s->minLen)
STAT(GetAvgLengthString, double, s->avgLen)
STAT(GetModeCount, int64_t, s->modeCount)
STAT(GetMean, double, s->mean)
STAT(GetVariance, double, s->variance)
STAT(GetMedian, double, s->median)
DEXAPI void CSharp_delete_dex_gdb_AttributeStatistics(void* p) { delete (AttributeStatistics*)p; }

// ---- Type, Attribute, EdgeData ----

DEXAPI int32_t CSharp_dex_gdb_Type_InvalidType_get() { return InvalidType; }
DEXAPI int32_t CSharp_dex_gdb_Type_GlobalType_get() { return GlobalType; }
#define TYPEGET(Name, T, expr) \
  DEXAPI T CSharp_dex_gdb_Type_##Name(void* p) { return guard<T>(0, [&] { TypeInfo* t = obj<TypeInfo>(p, "this"); return expr; }); }
TYPEGET(GetId, int32_t, t->id)
TYPEGET(GetObjectType, int32_t, t->objectType)
TYPEGET(GetName, char16_t*, ret(t->name))
TYPEGET(GetNumObjects, int64_t, t->num)
TYPEGET(GetIsDirected, int32_t, (int32_t)t->directed)
TYPEGET(GetIsRestricted, int32_t, (int32_t)t->restricted)
TYPEGET(GetAreNeighborsIndexed, int32_t, (int32_t)t->neighbors)
TYPEGET(GetRestrictedFrom, int32_t, t->from)
TYPEGET(GetRestrictedTo, int32_t, t->to)
DEXAPI void CSharp_delete_dex_gdb_Type(void* p) { delete (TypeInfo*)p; }

DEXAPI int32_t CSharp_dex_gdb_Attribute_InvalidAttribute_get() { return InvalidAttribute; }
#define ATTRGET(Name, T, expr) \
  DEXAPI T CSharp_dex_gdb_Attribute_##Name(void* p) { return guard<T>(0, [&] { AttrInfo* a = obj<AttrInfo>(p, "this"); return expr; }); }
ATTRGET(GetId, int32_t, a->id)
ATTRGET(GetTypeId, int32_t, a->type)
ATTRGET(GetName, char16_t*, ret(a->name))
ATTRGET(GetDataType, int32_t, a->dt)
ATTRGET(GetSize, int64_t, a->size)
ATTRGET(GetCount, int64_t, a->count)
ATTRGET(GetKind, int32_t, a->kind)
ATTRGET(IsSessionAttribute, int32_t, (int32_t)a->session)
DEXAPI void CSharp_delete_dex_gdb_Attribute(void* p) { delete (AttrInfo*)p; }

DEXAPI int64_t CSharp_dex_gdb_EdgeData_GetEdge(void* p) { return guard<int64_t>(0, [&] { return obj<EdgeData>(p, "this")->edge; }); }
DEXAPI int64_t CSharp_dex_gdb_EdgeData_GetTail(void* p) { return guard<int64_t>(0, [&] { return obj<EdgeData>(p, "this")->tail; }); }
DEXAPI int64_t CSharp_dex_gdb_EdgeData_GetHead(void* p) { return guard<int64_t>(0, [&] { return obj<EdgeData>(p, "this")->head; }); }
DEXAPI void CSharp_delete_dex_gdb_EdgeData(void* p) { delete (EdgeData*)p; }
