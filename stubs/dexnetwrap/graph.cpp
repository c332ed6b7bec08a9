// Part of the stand-in for the native dexnetwrap library (the real engine cannot be had).
// The graph engine: values and timestamps, the schema (types, attributes), objects and their
// attribute values, and the neighbourhood queries. The entry points are in graphapi.cpp,
// objects.cpp and persist.cpp.
#include "engine.h"
#include <algorithm>
#include <cmath>
#include <cstdio>

namespace dx {

static const char* dtNames[] = {"Boolean", "Integer", "Long", "Double", "Timestamp", "String", "Text", "OID"};
static std::string dtName(int dt) { return dt >= 0 && dt <= DOID ? dtNames[dt] : "unknown"; }

Value nullValue(int dt) { Value v; v.dt = dt; return v; }

// ---- values ----

int compare(const Value& a, const Value& b) {
  if (a.null || b.null) return (a.null ? 0 : 1) - (b.null ? 0 : 1);
  if (a.dt != b.dt) throw Error("cannot compare a " + dtName(a.dt) + " value with a " + dtName(b.dt) + " value");
  switch (a.dt) {
    case DDouble: return a.d < b.d ? -1 : a.d > b.d ? 1 : 0;
    case DString: case DText: return a.s < b.s ? -1 : a.s > b.s ? 1 : 0;
    default: return a.i < b.i ? -1 : a.i > b.i ? 1 : 0;
  }
}

bool equals(const Value& a, const Value& b) {
  if (a.null || b.null) return a.null && b.null && a.dt == b.dt;
  return a.dt == b.dt && compare(a, b) == 0;
}

static int64_t daysFromCivil(int64_t y, int m, int d) {
  y -= m <= 2;
  int64_t era = (y >= 0 ? y : y - 399) / 400;
  int64_t yoe = y - era * 400;
  int64_t doy = (153 * (m > 2 ? m - 3 : m + 9) + 2) / 5 + d - 1;
  int64_t doe = yoe * 365 + yoe / 4 - yoe / 100 + doy;
  return era * 146097 + doe - 719468;
}

static void civilFromDays(int64_t z, int& y, int& m, int& d) {
  z += 719468;
  int64_t era = (z >= 0 ? z : z - 146096) / 146097;
  int64_t doe = z - era * 146097;
  int64_t yoe = (doe - doe / 1460 + doe / 36524 - doe / 146096) / 365;
  int64_t doy = doe - (365 * yoe + yoe / 4 - yoe / 100);
  int64_t mp = (5 * doy + 2) / 153;
  d = (int)(doy - (153 * mp + 2) / 5 + 1);
  m = (int)(mp < 10 ? mp + 3 : mp - 9);
  y = (int)(yoe + era * 400 + (m <= 2));
}

int64_t timestamp(int y, int mo, int d, int h, int mi, int s, int ms) {
  static const int mdays[] = {31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31};
  bool leap = (y % 4 == 0 && y % 100 != 0) || y % 400 == 0;
  if (y < 1 || y > 9999 || mo < 1 || mo > 12 || d < 1 || d > mdays[mo - 1] + (mo == 2 && leap) ||
      h < 0 || h > 23 || mi < 0 || mi > 59 || s < 0 || s > 59 || ms < 0 || ms > 999)
    throw Error("impossible date: " + std::to_string(y) + "-" + std::to_string(mo) + "-" + std::to_string(d) + " " +
                std::to_string(h) + ":" + std::to_string(mi) + ":" + std::to_string(s) + "." + std::to_string(ms));
  return ((daysFromCivil(y, mo, d) * 24 + h) * 60 + mi) * 60000LL + s * 1000LL + ms;
}

std::string formatTimestamp(int64_t ms, const std::string& fmt) {
  int64_t days = ms >= 0 ? ms / 86400000 : -((-ms + 86399999) / 86400000);
  int64_t rest = ms - days * 86400000;
  int y, mo, d;
  civilFromDays(days, y, mo, d);
  int parts[] = {y, mo, d, (int)(rest / 3600000), (int)(rest / 60000 % 60), (int)(rest / 1000 % 60), (int)(rest % 1000)};
  static const char* tokens[] = {"yyyy", "MM", "dd", "HH", "mm", "ss", "SSS"};
  std::string r;
  for (size_t i = 0; i < fmt.size();) {
    bool done = false;
    for (int t = 0; t < 7 && !done; t++) {
      size_t n = strlen(tokens[t]);
      if (fmt.compare(i, n, tokens[t]) == 0) {
        char b[16];
        snprintf(b, sizeof b, "%0*d", (int)n, parts[t]);
        r += b; i += n; done = true;
      }
    }
    if (!done) r += fmt[i++];
  }
  return r;
}

std::string toText(const Value& v) {
  if (v.null) return "";
  switch (v.dt) {
    case DBoolean: return v.i ? "true" : "false";
    case DDouble: {
      char b[40];
      snprintf(b, sizeof b, "%.15g", v.d);
      if (strtod(b, nullptr) != v.d) snprintf(b, sizeof b, "%.17g", v.d);
      return b;
    }
    case DTimestamp: return formatTimestamp(v.i);
    case DString: case DText: return utf8(v.s);
    default: return std::to_string(v.i);
  }
}

// ---- access ----

GraphLock::GraphLock(void* p, const char* name) : g(obj<Graph>(p, name)) {
  if (!g->st || !g->st->db) throw Error("the graph has no session");
  l = std::unique_lock<std::recursive_mutex>(g->st->db->mu);
}

GraphData& data(Graph* g) {
  if (!g->st || !g->st->db) throw Error("the graph has no session");
  if (g->st->closed) throw Error("the session is closed");
  if (g->st->db->closed) throw Error("the database is closed");
  return g->st->db->g;
}

GraphData& writable(Graph* g) {
  GraphData& d = data(g);
  if (g->st->db->readOnly) throw Error("the database is open read-only");
  return d;
}

TypeDef& typeOf(Graph* g, int type) {
  GraphData& d = data(g);
  auto it = d.types.find(type);
  if (it == d.types.end()) throw Error("unknown type " + std::to_string(type));
  return it->second;
}

AttrDef& attrOf(Graph* g, int attr) {
  GraphData& d = data(g);
  auto it = d.attrs.find(attr);
  if (it == d.attrs.end() || (it->second.session && it->second.session != g->st->id))
    throw Error("unknown attribute " + std::to_string(attr));
  return it->second;
}

Obj& objOf(Graph* g, int64_t oid) {
  GraphData& d = data(g);
  auto it = d.objs.find(oid);
  if (it == d.objs.end()) throw Error("unknown object " + std::to_string(oid));
  return it->second;
}

int findType(Graph* g, const u16& name) {
  for (auto& t : data(g).types) if (t.second.name == name) return t.first;
  return InvalidType;
}

int findAttribute(Graph* g, int type, const u16& name) {
  if (type != GlobalType) typeOf(g, type);
  for (auto& a : data(g).attrs)
    if (a.second.type == type && !a.second.session && a.second.name == name) return a.first;
  return InvalidAttribute;
}

std::vector<int> attributesOf(Graph* g, int type) {
  std::vector<int> r;
  for (auto& a : data(g).attrs)
    if (a.second.type == type && (!a.second.session || a.second.session == g->st->id)) r.push_back(a.first);
  return r;
}

bool appliesTo(Graph* g, int attr, int64_t oid) {
  AttrDef& a = attrOf(g, attr);
  return a.type == GlobalType || objOf(g, oid).type == a.type;
}

std::vector<int64_t> appliedObjects(Graph* g, int attr) {
  AttrDef& a = attrOf(g, attr);
  GraphData& d = data(g);
  std::vector<int64_t> r;
  if (a.type == GlobalType) for (auto& o : d.objs) r.push_back(o.first);
  else { TypeDef& t = typeOf(g, a.type); r.assign(t.objs.begin(), t.objs.end()); }
  return r;
}

// ---- schema ----

static TypeDef& addType(Graph* g, const u16& name) {
  GraphData& d = writable(g);
  if (name.empty()) throw Error("a type needs a name");
  if (findType(g, name) != InvalidType) throw Error("type name already in use: " + utf8(name));
  int id = d.nextType++;
  TypeDef& t = d.types[id];
  t.id = id; t.name = name;
  return t;
}

int newNodeType(Graph* g, const u16& name) {
  TypeDef& t = addType(g, name);
  t.node = true; t.directed = false;
  return t.id;
}

int newEdgeType(Graph* g, const u16& name, bool directed, bool neighbors) {
  TypeDef& t = addType(g, name);
  t.node = false; t.directed = directed; t.neighbors = neighbors;
  return t.id;
}

int newRestrictedEdgeType(Graph* g, const u16& name, int tail, int head, bool neighbors) {
  writable(g);
  if (!typeOf(g, tail).node) throw Error("the tail type of a restricted edge type must be a node type");
  if (!typeOf(g, head).node) throw Error("the head type of a restricted edge type must be a node type");
  TypeDef& t = addType(g, name);
  t.node = false; t.directed = true; t.neighbors = neighbors; t.restricted = true; t.from = tail; t.to = head;
  return t.id;
}

int newAttribute(Graph* g, int type, const u16& name, int dt, int kind, const Value* def, bool session) {
  GraphData& d = session ? data(g) : writable(g);
  if (type != GlobalType) typeOf(g, type);
  if (dt < DBoolean || dt > DOID) throw Error("unknown data type " + std::to_string(dt));
  if (kind < Basic || kind > Unique) throw Error("unknown attribute kind " + std::to_string(kind));
  if (!session) {
    if (name.empty()) throw Error("an attribute needs a name");
    if (findAttribute(g, type, name) != InvalidAttribute) throw Error("attribute name already in use: " + utf8(name));
  }
  if (def && !def->null) {
    if (def->dt != dt) throw Error("a default value of data type " + dtName(def->dt) + " for a " + dtName(dt) + " attribute");
    if (kind == Unique) throw Error("a unique attribute cannot have a default value");
  }
  int id = d.nextAttr++;
  AttrDef& a = d.attrs[id];
  a.id = id; a.type = type; a.dt = dt; a.kind = kind; a.name = session ? u16() : name;
  a.def = def && !def->null ? *def : nullValue(dt);
  a.session = session ? g->st->id : 0;
  return id;
}

static GraphData& changeable(Graph* g, AttrDef& a) { return a.session ? data(g) : writable(g); }

void indexAttribute(Graph* g, int attr, int kind) {
  AttrDef& a = attrOf(g, attr);
  changeable(g, a);
  if (kind < Basic || kind > Unique) throw Error("unknown attribute kind " + std::to_string(kind));
  if (kind == Unique && a.kind != Unique) {
    if (!a.def.null) throw Error("a unique attribute cannot have a default value");
    std::vector<Value> vs;
    for (auto& kv : a.vals) vs.push_back(kv.second);
    std::sort(vs.begin(), vs.end(), [](const Value& x, const Value& y) { return compare(x, y) < 0; });
    for (size_t i = 1; i < vs.size(); i++)
      if (compare(vs[i - 1], vs[i]) == 0) throw Error("the attribute has duplicate values: it cannot be unique");
  }
  a.kind = kind;
}

void removeAttribute(Graph* g, int attr) {
  AttrDef& a = attrOf(g, attr);
  changeable(g, a).attrs.erase(attr);
}

// ---- objects ----

static void applyDefaults(GraphData& d, int64_t oid, int type) {
  for (auto& a : d.attrs)
    if ((a.second.type == type || a.second.type == GlobalType) && !a.second.def.null) a.second.vals[oid] = a.second.def;
}

int64_t newNode(Graph* g, int type) {
  GraphData& d = writable(g);
  TypeDef& t = typeOf(g, type);
  if (!t.node) throw Error("type " + utf8(t.name) + " is not a node type");
  int64_t oid = d.nextOid++;
  d.objs[oid].type = type;
  t.objs.insert(oid);
  applyDefaults(d, oid, type);
  return oid;
}

int64_t newEdge(Graph* g, int type, int64_t tail, int64_t head) {
  GraphData& d = writable(g);
  TypeDef& t = typeOf(g, type);
  if (t.node) throw Error("type " + utf8(t.name) + " is not an edge type");
  Obj& ot = objOf(g, tail);
  Obj& oh = objOf(g, head);
  if (!typeOf(g, ot.type).node) throw Error("the tail " + std::to_string(tail) + " is not a node");
  if (!typeOf(g, oh.type).node) throw Error("the head " + std::to_string(head) + " is not a node");
  if (t.restricted && (ot.type != t.from || oh.type != t.to))
    throw Error("edge type " + utf8(t.name) + " is restricted to edges from " + utf8(typeOf(g, t.from).name) +
                " to " + utf8(typeOf(g, t.to).name));
  int64_t oid = d.nextOid++;
  Obj& o = d.objs[oid];
  o.type = type; o.tail = tail; o.head = head;
  t.objs.insert(oid);
  d.out[tail].insert(oid);
  d.in[head].insert(oid);
  applyDefaults(d, oid, type);
  return oid;
}

static void unlink(std::map<int64_t, std::set<int64_t>>& m, int64_t node, int64_t edge) {
  auto it = m.find(node);
  if (it == m.end()) return;
  it->second.erase(edge);
  if (it->second.empty()) m.erase(it);
}

void drop(Graph* g, int64_t oid) {
  GraphData& d = writable(g);
  Obj o = objOf(g, oid);
  TypeDef& t = typeOf(g, o.type);
  if (t.node) {
    std::set<int64_t> edges;
    if (d.out.count(oid)) edges = d.out[oid];
    if (d.in.count(oid)) edges.insert(d.in[oid].begin(), d.in[oid].end());
    for (int64_t e : edges) drop(g, e);
    d.out.erase(oid); d.in.erase(oid);
  } else {
    unlink(d.out, o.tail, oid);
    unlink(d.in, o.head, oid);
  }
  for (auto& a : d.attrs) a.second.vals.erase(oid);
  t.objs.erase(oid);
  d.objs.erase(oid);
}

void setAttribute(Graph* g, int64_t oid, int attr, const Value& v) {
  AttrDef& a = attrOf(g, attr);
  changeable(g, a);
  Obj& o = objOf(g, oid);
  if (a.type != GlobalType && a.type != o.type)
    throw Error("attribute " + std::to_string(attr) + " does not apply to object " + std::to_string(oid));
  if (v.null) { a.vals.erase(oid); return; }
  if (v.dt != a.dt) throw Error("a " + dtName(v.dt) + " value for the " + dtName(a.dt) + " attribute " + utf8(a.name));
  if (v.dt == DString && v.s.size() > (size_t)MaxLengthString) throw Error("string longer than the maximum length");
  if (a.kind == Unique)
    for (auto& kv : a.vals)
      if (kv.first != oid && equals(kv.second, v))
        throw Error("duplicate value " + toText(v) + " for the unique attribute " + utf8(a.name));
  a.vals[oid] = v;
}

Value getAttribute(Graph* g, int64_t oid, int attr) {
  AttrDef& a = attrOf(g, attr);
  Obj& o = objOf(g, oid);
  if (a.type != GlobalType && a.type != o.type)
    throw Error("attribute " + std::to_string(attr) + " does not apply to object " + std::to_string(oid));
  auto it = a.vals.find(oid);
  return it == a.vals.end() ? nullValue(a.dt) : it->second;
}

int64_t findObject(Graph* g, int attr, const Value& v) {
  AttrDef& a = attrOf(g, attr);
  if (v.null) return InvalidOID;
  if (v.dt != a.dt) throw Error("a " + dtName(v.dt) + " value for the " + dtName(a.dt) + " attribute " + utf8(a.name));
  for (auto& kv : a.vals) if (equals(kv.second, v)) return kv.first;
  return InvalidOID;
}

// ---- neighbourhood ----

static TypeDef& edgeType(Graph* g, int etype) {
  TypeDef& t = typeOf(g, etype);
  if (t.node) throw Error("type " + utf8(t.name) + " is not an edge type");
  return t;
}

std::set<int64_t> explode(Graph* g, int64_t node, int etype, int dir) {
  GraphData& d = data(g);
  if (!typeOf(g, objOf(g, node).type).node) throw Error("object " + std::to_string(node) + " is not a node");
  TypeDef& t = edgeType(g, etype);
  if (dir < Ingoing || dir > Any) throw Error("unknown direction " + std::to_string(dir));
  std::set<int64_t> r;
  bool outgoing = dir != Ingoing || !t.directed, ingoing = dir != Outgoing || !t.directed;
  auto it = d.out.find(node);
  if (outgoing && it != d.out.end())
    for (int64_t e : it->second) if (d.objs[e].type == etype) r.insert(e);
  it = d.in.find(node);
  if (ingoing && it != d.in.end())
    for (int64_t e : it->second) if (d.objs[e].type == etype) r.insert(e);
  return r;
}

std::set<int64_t> neighbors(Graph* g, int64_t node, int etype, int dir) {
  GraphData& d = data(g);
  std::set<int64_t> r;
  for (int64_t e : explode(g, node, etype, dir)) {
    Obj& o = d.objs[e];
    r.insert(o.tail == node ? o.head : o.tail);  // an edge found as outgoing has the node as tail
  }
  return r;
}

int64_t edgePeer(Graph* g, int64_t edge, int64_t node) {
  Obj& o = objOf(g, edge);
  if (typeOf(g, o.type).node) throw Error("object " + std::to_string(edge) + " is not an edge");
  if (o.tail == node) return o.head;
  if (o.head == node) return o.tail;
  throw Error("node " + std::to_string(node) + " is not an end of edge " + std::to_string(edge));
}

}  // namespace dx
