// Part of the stand-in for the native dexnetwrap library (the real engine cannot be had).
// The in-memory graph database shared by every area of the stand-in: values, types, attributes,
// objects, databases and sessions, and the objects behind the C# handles.
// graph.cpp and persist.cpp implement it.
#pragma once
#include "common.h"
#include <map>
#include <memory>
#include <mutex>
#include <set>

struct Dex;  // the object behind the C# Dex handle (dex.cpp)

#pragma GCC visibility push(hidden)
namespace dx {

enum DataType { DBoolean, DInteger, DLong, DDouble, DTimestamp, DString, DText, DOID };
enum Kind { Basic, Indexed, Unique };
enum Direction { Ingoing, Outgoing, Any };
const int InvalidType = 0, GlobalType = -1, InvalidAttribute = 0;
const int64_t InvalidOID = 0;
const int MaxLengthString = 2048;

// A value; i holds Boolean (0/1), Integer, Long, Timestamp (ms since 1970 UTC) and OID.
struct Value {
  int dt = DBoolean; bool null = true; int64_t i = 0; double d = 0; u16 s;
};
int compare(const Value& a, const Value& b);  // null first; different types is an error
bool equals(const Value& a, const Value& b);
int64_t timestamp(int y, int mo, int d, int h, int mi, int s, int ms);  // error on impossible dates
std::string formatTimestamp(int64_t ms, const std::string& fmt = "yyyy-MM-dd HH:mm:ss");
std::string toText(const Value& v);  // invariant text; "" for null; timestamps as above

struct TypeDef {
  int id = 0; u16 name; bool node = true, directed = true, restricted = false, neighbors = false;
  int from = InvalidType, to = InvalidType;
  std::set<int64_t> objs;
};
struct AttrDef {
  int id = 0, type = 0, dt = DBoolean, kind = Basic; u16 name; Value def;
  int64_t session = 0;               // 0: persistent, else the id of the session that sees it
  std::map<int64_t, Value> vals;     // non-null values by oid (Text kept as a DText value in s)
};
struct Obj { int type = 0; int64_t tail = 0, head = 0; };  // tail/head set for edges

struct GraphData {
  std::map<int, TypeDef> types;
  std::map<int, AttrDef> attrs;
  std::map<int64_t, Obj> objs;
  std::map<int64_t, std::set<int64_t>> out, in;  // node -> edges with it as tail / as head
  int64_t nextOid = 1; int nextType = 1, nextAttr = 1;
};

struct SessionState;
struct DbState {
  GraphData g; std::string path; u16 alias; bool readOnly = false, closed = false;
  std::recursive_mutex mu;           // held by the Graph entry points and by closing (finalizers)
  std::vector<std::weak_ptr<SessionState>> sessions;
  int64_t dataBytes = 0, readBytes = 0, writeBytes = 0;
  void save();   // writes the file (error if read-only)
  void close();  // ends the sessions and writes the file unless read-only
};
std::shared_ptr<DbState> createDb(const std::string& path, const u16& alias);  // error if it exists
std::shared_ptr<DbState> openDb(const std::string& path, bool readOnly);      // error if missing
std::shared_ptr<DbState> restoreDb(const std::string& path, const std::string& backup);  // error if path exists
int64_t writeImage(const GraphData& g, const u16& alias, const std::string& file);  // bytes written; IO error

struct SessionState {
  std::shared_ptr<DbState> db; int64_t id = 0; bool closed = false, inTx = false;
  void close();  // drops its session attributes
};
std::shared_ptr<SessionState> newSession(const std::shared_ptr<DbState>& db);

// The objects behind the C# handles.
struct Database { std::shared_ptr<DbState> st; };
struct Session { std::shared_ptr<SessionState> st; };
struct Graph { std::shared_ptr<SessionState> st; };
struct Objects { std::set<int64_t> s; };
struct OIDList { std::vector<int64_t> v; };
struct StringList { std::vector<u16> v; };
struct Int32List { std::vector<int32_t> v; };
struct BooleanList { std::vector<int32_t> v; };
struct TypeList { std::vector<int32_t> v; };
struct AttributeList { std::vector<int32_t> v; };
template <class T> struct ListIterator { std::vector<T> v; size_t i = 0; };  // iterates a copy

// Graph operations. Each throws Error on a broken rule (unknown oid, type or attribute,
// closed database or session, a change through a read-only database, ...).
GraphData& data(Graph* g);        // the graph, checking the database and session are open
GraphData& writable(Graph* g);    // the same, and an error when the database is read-only
TypeDef& typeOf(Graph* g, int type);
AttrDef& attrOf(Graph* g, int attr);     // only attributes this session sees
Obj& objOf(Graph* g, int64_t oid);
int findType(Graph* g, const u16& name);               // InvalidType if none
int findAttribute(Graph* g, int type, const u16& name); // InvalidAttribute if none
std::vector<int> attributesOf(Graph* g, int type);      // ascending ids, GlobalType's not included
bool appliesTo(Graph* g, int attr, int64_t oid);
int newNodeType(Graph* g, const u16& name);
int newEdgeType(Graph* g, const u16& name, bool directed, bool neighbors);
int newRestrictedEdgeType(Graph* g, const u16& name, int tail, int head, bool neighbors);
int newAttribute(Graph* g, int type, const u16& name, int dt, int kind, const Value* def, bool session);
void indexAttribute(Graph* g, int attr, int kind);
void removeAttribute(Graph* g, int attr);
int64_t newNode(Graph* g, int type);
int64_t newEdge(Graph* g, int type, int64_t tail, int64_t head);
void setAttribute(Graph* g, int64_t oid, int attr, const Value& v);  // a Text one takes a DText Value; null clears
Value getAttribute(Graph* g, int64_t oid, int attr);    // a null Value when it has none
int64_t findObject(Graph* g, int attr, const Value& v);  // InvalidOID if none
std::set<int64_t> explode(Graph* g, int64_t node, int etype, int dir);
std::set<int64_t> neighbors(Graph* g, int64_t node, int etype, int dir);
int64_t edgePeer(Graph* g, int64_t edge, int64_t node);
void drop(Graph* g, int64_t oid);                        // a node takes its edges with it
std::vector<int64_t> appliedObjects(Graph* g, int attr); // objects the attribute applies to, ascending
Value nullValue(int dt);

// Holds the database's lock for the life of an entry point that works on a Graph handle.
struct GraphLock {
  Graph* g; std::unique_lock<std::recursive_mutex> l;
  explicit GraphLock(void* p, const char* name = "graph");
};

}  // namespace dx
#pragma GCC visibility pop
