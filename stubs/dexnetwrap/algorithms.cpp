// Part of the stand-in for the native dexnetwrap library (the real engine cannot be had).
// Graph algorithms: traversals (BFS, DFS), the context of a node, single-pair shortest paths (BFS,
// Dijkstra) and connected components (weak by DFS, strong by Gabow's path-based method).
// The C++ classes mirror the C# hierarchy; each C# level holds a pointer of its own class here and
// X_SWIGUpcast converts it to the base class pointer.
#include "engine.h"
#include <algorithm>
#include <queue>
#include <tuple>

namespace {

using dx::GraphData;
using dx::Error;

struct Step { int64_t node, edge; };
bool operator<(const Step& a, const Step& b) { return a.node != b.node ? a.node < b.node : a.edge < b.edge; }
bool operator==(const Step& a, const Step& b) { return a.node == b.node && a.edge == b.edge; }

void checkDir(int dir) {
  if (dir < dx::Ingoing || dir > dx::Any) throw Error("invalid edge direction " + std::to_string(dir));
}

// What an algorithm may use: the node types, the edge types with their direction, and the excluded
// nodes and edges. The given end nodes (start, source, destination) are used whatever their type.
// Every method that reads or writes the graph holds the database's lock (lock()) while it does.
struct Scope {
  std::shared_ptr<dx::SessionState> st;
  dx::Graph gr;
  std::map<int, int> etypes;           // edge type -> direction followed
  std::set<int> ntypes;
  std::set<int64_t> exNodes, exEdges, ends;

  explicit Scope(void* s) : st(dx::obj<dx::Session>(s, "session")->st), gr{st} {}
  virtual ~Scope() {}
  virtual void changing() {}           // called before every change of the settings

  dx::GraphLock lock() { return dx::GraphLock(&gr); }
  GraphData& data() { return dx::data(&gr); }
  dx::TypeDef& type(int t) { return dx::typeOf(&gr, t); }
  void checkNode(int64_t n) {
    auto l = lock();
    const dx::Obj& o = dx::objOf(&gr, n);
    if (!data().types.at(o.type).node) throw Error("object " + std::to_string(n) + " is not a node");
  }

  virtual void addEdgeType(int t, int dir) {
    changing(); checkDir(dir);
    auto l = lock();
    if (type(t).node) throw Error("type " + std::to_string(t) + " is not an edge type");
    etypes[t] = dir;
  }
  virtual void addAllEdgeTypes(int dir) {
    changing(); checkDir(dir);
    auto l = lock();
    for (auto& kv : data().types) if (!kv.second.node) etypes[kv.first] = dir;
  }
  void addNodeType(int t) {
    changing();
    auto l = lock();
    if (!type(t).node) throw Error("type " + std::to_string(t) + " is not a node type");
    ntypes.insert(t);
  }
  void addAllNodeTypes() {
    changing();
    auto l = lock();
    for (auto& kv : data().types) if (kv.second.node) ntypes.insert(kv.first);
  }
  void excludeNodes(void* p) {
    dx::Objects* o = dx::obj<dx::Objects>(p, "nodes");
    changing(); exNodes.insert(o->s.begin(), o->s.end());
  }
  void excludeEdges(void* p) {
    dx::Objects* o = dx::obj<dx::Objects>(p, "edges");
    changing(); exEdges.insert(o->s.begin(), o->s.end());
  }

  bool usable(const GraphData& g, int64_t n) const {
    if (exNodes.count(n)) return false;
    if (ends.count(n)) return true;
    auto it = g.objs.find(n);
    return it != g.objs.end() && ntypes.count(it->second.type);
  }
  // The edges of u as tail (asTail) or head that the settings allow, with the node at the other end.
  void follow(const GraphData& g, int64_t u, bool asTail, std::vector<Step>& r) const {
    const std::map<int64_t, std::set<int64_t>>& adj = asTail ? g.out : g.in;
    auto a = adj.find(u);
    if (a == adj.end()) return;
    for (int64_t e : a->second) {
      if (exEdges.count(e)) continue;
      const dx::Obj& o = g.objs.at(e);
      auto t = etypes.find(o.type);
      if (t == etypes.end()) continue;
      if (g.types.at(o.type).directed && t->second != dx::Any && t->second != (asTail ? dx::Outgoing : dx::Ingoing)) continue;
      int64_t peer = asTail ? o.head : o.tail;
      if (usable(g, peer)) r.push_back({peer, e});
    }
  }
  // Every allowed step from u, in ascending order of the node reached (then of the edge).
  std::vector<Step> steps(const GraphData& g, int64_t u) const {
    std::vector<Step> r;
    follow(g, u, true, r);
    follow(g, u, false, r);
    std::sort(r.begin(), r.end());
    r.erase(std::unique(r.begin(), r.end()), r.end());
    return r;
  }
  // Breadth-first from start: nodes in visiting order with their depth and the step that reached
  // them (parent node, edge). Stops expanding at maxHops (0 = no limit), and as soon as the node
  // stop is found (it is then the last one in order).
  void bfs(const GraphData& g, int64_t start, int maxHops, int64_t stop, std::vector<std::pair<int64_t, int>>& order,
           std::map<int64_t, Step>* parent) const {
    order.clear();
    if (!usable(g, start)) return;
    std::set<int64_t> seen{start};
    order.push_back({start, 0});
    if (start == stop) return;
    for (size_t i = 0; i < order.size(); i++) {
      int64_t u = order[i].first; int d = order[i].second;
      if (maxHops > 0 && d >= maxHops) continue;
      for (const Step& s : steps(g, u)) {
        if (!seen.insert(s.node).second) continue;
        order.push_back({s.node, d + 1});
        if (parent) (*parent)[s.node] = {u, s.edge};
        if (s.node == stop) return;
      }
    }
  }
};

// ---- Traversals: the whole visiting order is computed at the first Next or HasNext.

struct Traversal : Scope {
  int64_t start; int maxHops = 0, depth = 0;
  std::vector<std::pair<int64_t, int>> order; size_t pos = 0; bool started = false;
  Traversal(void* s, int64_t node) : Scope(s), start(node) { checkNode(node); ends.insert(node); }
  void changing() override { if (started) throw Error("the traversal has already started"); }
  void setMaximumHops(int h) {
    changing();
    if (h < 0) throw Error("negative maximum hops");
    maxHops = h;
  }
  virtual void compute(const GraphData& g) = 0;
  void begin() {
    if (started) return;
    auto l = lock();
    GraphData& g = data();
    order.clear();
    compute(g);
    started = true;
  }
  bool hasNext() { begin(); return pos < order.size(); }
  int64_t next() {
    begin();
    if (pos >= order.size()) throw Error("no more nodes in the traversal");
    depth = order[pos].second;
    return order[pos++].first;
  }
};

struct TraversalBFS : Traversal {
  TraversalBFS(void* s, int64_t node) : Traversal(s, node) {}
  void compute(const GraphData& g) override { bfs(g, start, maxHops, dx::InvalidOID, order, nullptr); }
};

struct TraversalDFS : Traversal {
  TraversalDFS(void* s, int64_t node) : Traversal(s, node) {}
  // Preorder: each node is entered once, by the first way found; its depth is the hops along that
  // way, and a node at the hop limit is not expanded.
  void compute(const GraphData& g) override {
    if (!usable(g, start)) return;
    struct Frame { int64_t node; int depth; std::vector<Step> next; size_t i; };
    std::set<int64_t> seen;
    std::vector<Frame> stack;
    auto enter = [&](int64_t n, int d) {
      if (!seen.insert(n).second) return;
      order.push_back({n, d});
      stack.push_back({n, d, (maxHops > 0 && d >= maxHops) ? std::vector<Step>() : steps(g, n), 0});
    };
    enter(start, 0);
    while (!stack.empty()) {
      Frame& f = stack.back();
      if (f.i == f.next.size()) { stack.pop_back(); continue; }
      int64_t n = f.next[f.i++].node; int d = f.depth + 1;
      enter(n, d);
    }
  }
};

// ---- Context

struct Context : Scope {
  int64_t node; int maxHops = 0; bool include = true;
  Context(void* s, int64_t n) : Scope(s), node(n) { checkNode(n); ends.insert(n); }
  void setMaximumHops(int h, bool inc) {
    if (h < 0) throw Error("negative maximum hops");
    maxHops = h; include = inc;
  }
  dx::Objects* compute() {
    auto l = lock();
    GraphData& g = data();
    std::vector<std::pair<int64_t, int>> order;
    bfs(g, node, maxHops, dx::InvalidOID, order, nullptr);
    dx::Objects* r = new dx::Objects();
    for (auto& p : order)
      if (p.second > 0 && (maxHops == 0 || include || p.second == maxHops)) r->s.insert(p.first);
    return r;
  }
};

// ---- Shortest paths

struct ShortestPath : Scope {
  int64_t src, dst; int maxHops = 0;
  ShortestPath(void* s, int64_t a, int64_t b) : Scope(s), src(a), dst(b) {
    checkNode(a); checkNode(b); ends.insert(a); ends.insert(b);
  }
  void setMaximumHops(int h) {
    if (h < 0) throw Error("negative maximum hops");
    maxHops = h;
  }
  virtual void run() = 0;
};

struct SinglePairShortestPath : ShortestPath {
  dx::OIDList nodes, edges;  // owned here: C# wraps them as not owned
  double cost = -1; bool found = false;
  SinglePairShortestPath(void* s, int64_t a, int64_t b) : ShortestPath(s, a, b) {}
  void clear() { nodes.v.clear(); edges.v.clear(); cost = -1; found = false; }
  // Fills the path from the (node -> parent node, edge) links, walking back from dst.
  void setPath(const std::map<int64_t, Step>& parent) {
    for (int64_t n = dst; n != src; n = parent.at(n).node) { nodes.v.push_back(n); edges.v.push_back(parent.at(n).edge); }
    nodes.v.push_back(src);
    std::reverse(nodes.v.begin(), nodes.v.end());
    std::reverse(edges.v.begin(), edges.v.end());
    found = true;
  }
};

struct SinglePairShortestPathBFS : SinglePairShortestPath {
  SinglePairShortestPathBFS(void* s, int64_t a, int64_t b) : SinglePairShortestPath(s, a, b) {}
  void run() override {
    auto l = lock();
    GraphData& g = data();
    clear();
    std::vector<std::pair<int64_t, int>> order;
    std::map<int64_t, Step> parent;
    bfs(g, src, maxHops, dst, order, &parent);
    if (order.empty() || order.back().first != dst) return;
    setPath(parent);
    cost = order.back().second;
  }
};

struct SinglePairShortestPathDijkstra : SinglePairShortestPath {
  std::map<int, int> weights;  // edge type -> attribute holding each edge's cost
  double unweighted = 1;
  SinglePairShortestPathDijkstra(void* s, int64_t a, int64_t b) : SinglePairShortestPath(s, a, b) {}
  void addEdgeType(int t, int dir) override { Scope::addEdgeType(t, dir); weights.erase(t); }
  void addAllEdgeTypes(int dir) override { Scope::addAllEdgeTypes(dir); weights.clear(); }
  void addWeightedEdgeType(int t, int dir, int attr) {
    Scope::addEdgeType(t, dir);
    auto l = lock();
    dx::AttrDef& a = dx::attrOf(&gr, attr);
    if (a.type != t && a.type != dx::GlobalType) throw Error("attribute " + std::to_string(attr) + " does not apply to type " + std::to_string(t));
    if (a.dt != dx::DInteger && a.dt != dx::DLong && a.dt != dx::DDouble) throw Error("attribute " + std::to_string(attr) + " is not numeric");
    weights[t] = attr;
  }
  void setUnweightedEdgeCost(double w) {
    if (!(w >= 0)) throw Error("negative edge cost");
    unweighted = w;
  }
  static double number(const dx::Value& v) { return v.dt == dx::DDouble ? v.d : (double)v.i; }
  void run() override {
    auto l = lock();
    GraphData& g = data();
    clear();
    std::map<int, const dx::AttrDef*> wattr;
    for (auto& w : weights) {
      const dx::AttrDef& a = dx::attrOf(&gr, w.second);
      for (auto& kv : a.vals) {
        auto o = g.objs.find(kv.first);
        if (o != g.objs.end() && o->second.type == w.first && number(kv.second) < 0)
          throw Error("negative cost on edge " + std::to_string(kv.first));
      }
      wattr[w.first] = &a;
    }
    // States are (node, hops so far); without a hop limit hops stay 0, one state per node.
    typedef std::pair<int64_t, int> State;
    std::map<State, double> dist;
    std::map<State, std::pair<State, int64_t>> prev;
    std::set<State> done;
    typedef std::tuple<double, int, int64_t> Item;
    std::priority_queue<Item, std::vector<Item>, std::greater<Item>> q;
    if (!usable(g, src) || !usable(g, dst)) return;
    dist[{src, 0}] = 0; q.push(Item(0, 0, src));
    while (!q.empty()) {
      double c = std::get<0>(q.top()); State u(std::get<2>(q.top()), std::get<1>(q.top()));
      q.pop();
      if (!done.insert(u).second) continue;
      if (u.first == dst) {
        for (State s = u; s.first != src || s.second != 0; s = prev.at(s).first) { nodes.v.push_back(s.first); edges.v.push_back(prev.at(s).second); }
        nodes.v.push_back(src);
        std::reverse(nodes.v.begin(), nodes.v.end());
        std::reverse(edges.v.begin(), edges.v.end());
        found = true; cost = c;
        return;
      }
      if (maxHops > 0 && u.second >= maxHops) continue;
      for (const Step& s : steps(g, u.first)) {
        double w = unweighted;
        auto wa = wattr.find(g.objs.at(s.edge).type);
        if (wa != wattr.end()) {
          auto v = wa->second->vals.find(s.edge);
          if (v != wa->second->vals.end() && !v->second.null) w = number(v->second);
        }
        State n(s.node, maxHops > 0 ? u.second + 1 : 0);
        auto d = dist.find(n);
        if (d != dist.end() && d->second <= c + w) continue;
        dist[n] = c + w; prev[n] = {u, s.edge};
        q.push(Item(c + w, n.second, n.first));
      }
    }
  }
};

// ---- Connectivity

struct Components {
  std::map<int64_t, int64_t> of;              // node -> component id
  std::vector<std::vector<int64_t>> nodes;    // component id -> its nodes
};

struct ConnectedComponents {
  Components c;
  const std::vector<int64_t>& members(int64_t id) const {
    if (id < 0 || id >= (int64_t)c.nodes.size()) throw Error("no connected component " + std::to_string(id));
    return c.nodes[id];
  }
};

struct Connectivity : Scope {
  u16 materialized; bool ran = false; Components result;
  explicit Connectivity(void* s) : Scope(s) {}
  virtual void run() = 0;
  // Every node the run covers, ascending.
  std::vector<int64_t> runNodes(const GraphData& g) const {
    std::vector<int64_t> r;
    for (int t : ntypes) {
      auto td = g.types.find(t);
      if (td == g.types.end()) continue;
      for (int64_t n : td->second.objs) if (!exNodes.count(n)) r.push_back(n);
    }
    std::sort(r.begin(), r.end());
    return r;
  }
  // Numbers the components by their smallest node and stores the materialized attribute.
  void finish(std::vector<std::vector<int64_t>>& comps) {
    for (auto& c : comps) std::sort(c.begin(), c.end());
    std::sort(comps.begin(), comps.end());
    result = Components();
    result.nodes = comps;
    for (size_t i = 0; i < comps.size(); i++) for (int64_t n : comps[i]) result.of[n] = i;
    ran = true;
    if (materialized.empty()) return;
    dx::writable(&gr);
    int a = dx::findAttribute(&gr, dx::GlobalType, materialized);
    if (a != dx::InvalidAttribute) dx::removeAttribute(&gr, a);
    a = dx::newAttribute(&gr, dx::GlobalType, materialized, dx::DLong, dx::Basic, nullptr, false);
    dx::Value v; v.dt = dx::DLong; v.null = false;
    for (auto& kv : result.of) { v.i = kv.second; dx::setAttribute(&gr, kv.first, a, v); }
  }
  ConnectedComponents* get() {
    if (!ran) throw Error("the connectivity has not been run");
    ConnectedComponents* r = new ConnectedComponents();
    r->c = result;
    return r;
  }
};

struct WeakConnectivity : Connectivity {
  explicit WeakConnectivity(void* s) : Connectivity(s) {}
};

struct WeakConnectivityDFS : WeakConnectivity {
  explicit WeakConnectivityDFS(void* s) : WeakConnectivity(s) {}
  void run() override {
    auto l = lock();
    GraphData& g = data();
    std::vector<std::vector<int64_t>> comps;
    std::set<int64_t> seen;
    for (int64_t n : runNodes(g)) {
      if (!seen.insert(n).second) continue;
      comps.push_back({});
      std::vector<int64_t> stack{n};
      while (!stack.empty()) {
        int64_t u = stack.back(); stack.pop_back();
        comps.back().push_back(u);
        for (const Step& s : steps(g, u)) if (seen.insert(s.node).second) stack.push_back(s.node);
      }
    }
    finish(comps);
  }
};

struct StrongConnectivity : Connectivity {
  explicit StrongConnectivity(void* s) : Connectivity(s) {}
};

struct StrongConnectivityGabow : StrongConnectivity {
  explicit StrongConnectivityGabow(void* s) : StrongConnectivity(s) {}
  // Gabow's path-based method: a stack S of visited nodes not yet in a component and a stack P of
  // the roots of the candidate components on the current path.
  void run() override {
    auto l = lock();
    GraphData& g = data();
    std::vector<std::vector<int64_t>> comps;
    std::map<int64_t, int> pre;
    std::set<int64_t> assigned;
    std::vector<int64_t> S, P;
    struct Frame { int64_t node; std::vector<Step> next; size_t i; };
    int counter = 0;
    for (int64_t root : runNodes(g)) {
      if (pre.count(root)) continue;
      std::vector<Frame> stack;
      pre[root] = counter++; S.push_back(root); P.push_back(root);
      stack.push_back({root, steps(g, root), 0});
      while (!stack.empty()) {
        Frame& f = stack.back();
        if (f.i < f.next.size()) {
          int64_t w = f.next[f.i++].node;
          auto p = pre.find(w);
          if (p == pre.end()) {
            pre[w] = counter++; S.push_back(w); P.push_back(w);
            stack.push_back({w, steps(g, w), 0});
          } else if (!assigned.count(w)) {
            while (pre[P.back()] > p->second) P.pop_back();
          }
          continue;
        }
        int64_t v = f.node;
        stack.pop_back();
        if (P.back() != v) continue;
        P.pop_back();
        comps.push_back({});
        int64_t x;
        do { x = S.back(); S.pop_back(); assigned.insert(x); comps.back().push_back(x); } while (x != v);
      }
    }
    finish(comps);
  }
};

// Rebuilds the components from a materialized attribute.
ConnectedComponents* fromAttribute(void* s, const u16& name) {
  dx::Graph gr{dx::obj<dx::Session>(s, "session")->st};
  dx::GraphLock l(&gr);
  int a = dx::findAttribute(&gr, dx::GlobalType, name);
  if (a == dx::InvalidAttribute) throw Error("no materialized attribute " + dx::utf8(name));
  const dx::AttrDef& ad = dx::attrOf(&gr, a);
  if (ad.dt != dx::DLong) throw Error("attribute " + dx::utf8(name) + " is not a Long attribute");
  ConnectedComponents* r = new ConnectedComponents();
  for (auto& kv : ad.vals) {
    if (kv.second.null) continue;
    int64_t id = kv.second.i;
    if (id < 0) { delete r; throw Error("attribute " + dx::utf8(name) + " holds a negative component id"); }
    if (id >= (int64_t)r->c.nodes.size()) r->c.nodes.resize(id + 1);
    r->c.nodes[id].push_back(kv.first);
    r->c.of[kv.first] = id;
  }
  return r;
}

}  // namespace

// ---- Entry points

#define ALGO(name) CSharp_dex_algorithms_##name

// Traversal
DEXAPI void ALGO(Traversal_AddEdgeType)(void* p, int32_t t, int32_t d) { dx::guard([&] { dx::obj<Traversal>(p)->addEdgeType(t, d); }); }
DEXAPI void ALGO(Traversal_AddAllEdgeTypes)(void* p, int32_t d) { dx::guard([&] { dx::obj<Traversal>(p)->addAllEdgeTypes(d); }); }
DEXAPI void ALGO(Traversal_AddNodeType)(void* p, int32_t t) { dx::guard([&] { dx::obj<Traversal>(p)->addNodeType(t); }); }
DEXAPI void ALGO(Traversal_AddAllNodeTypes)(void* p) { dx::guard([&] { dx::obj<Traversal>(p)->addAllNodeTypes(); }); }
DEXAPI void ALGO(Traversal_ExcludeNodes)(void* p, void* o) { dx::guard([&] { dx::obj<Traversal>(p)->excludeNodes(o); }); }
DEXAPI void ALGO(Traversal_ExcludeEdges)(void* p, void* o) { dx::guard([&] { dx::obj<Traversal>(p)->excludeEdges(o); }); }
DEXAPI int64_t ALGO(Traversal_Next)(void* p) { return dx::guard<int64_t>(0, [&] { return dx::obj<Traversal>(p)->next(); }); }
DEXAPI int32_t ALGO(Traversal_HasNext)(void* p) { return dx::guard<int32_t>(0, [&] { return (int32_t)dx::obj<Traversal>(p)->hasNext(); }); }
DEXAPI int32_t ALGO(Traversal_GetCurrentDepth)(void* p) { return dx::guard<int32_t>(0, [&] { return dx::obj<Traversal>(p)->depth; }); }
DEXAPI void ALGO(Traversal_SetMaximumHops)(void* p, int32_t h) { dx::guard([&] { dx::obj<Traversal>(p)->setMaximumHops(h); }); }
DEXAPI void CSharp_delete_dex_algorithms_Traversal(void* p) { delete static_cast<Traversal*>(p); }

DEXAPI void* CSharp_new_dex_algorithms_TraversalBFS(void* s, int64_t n) { return dx::guard<void*>(nullptr, [&] { return (void*)new TraversalBFS(s, n); }); }
DEXAPI void CSharp_delete_dex_algorithms_TraversalBFS(void* p) { delete static_cast<TraversalBFS*>(p); }
DEXAPI void* ALGO(TraversalBFS_SWIGUpcast)(void* p) { return static_cast<Traversal*>(static_cast<TraversalBFS*>(p)); }
DEXAPI int64_t ALGO(TraversalBFS_Next)(void* p) { return dx::guard<int64_t>(0, [&] { return dx::obj<TraversalBFS>(p)->next(); }); }
DEXAPI int32_t ALGO(TraversalBFS_HasNext)(void* p) { return dx::guard<int32_t>(0, [&] { return (int32_t)dx::obj<TraversalBFS>(p)->hasNext(); }); }
DEXAPI int32_t ALGO(TraversalBFS_GetCurrentDepth)(void* p) { return dx::guard<int32_t>(0, [&] { return dx::obj<TraversalBFS>(p)->depth; }); }

DEXAPI void* CSharp_new_dex_algorithms_TraversalDFS(void* s, int64_t n) { return dx::guard<void*>(nullptr, [&] { return (void*)new TraversalDFS(s, n); }); }
DEXAPI void CSharp_delete_dex_algorithms_TraversalDFS(void* p) { delete static_cast<TraversalDFS*>(p); }
DEXAPI void* ALGO(TraversalDFS_SWIGUpcast)(void* p) { return static_cast<Traversal*>(static_cast<TraversalDFS*>(p)); }
DEXAPI int64_t ALGO(TraversalDFS_Next)(void* p) { return dx::guard<int64_t>(0, [&] { return dx::obj<TraversalDFS>(p)->next(); }); }
DEXAPI int32_t ALGO(TraversalDFS_HasNext)(void* p) { return dx::guard<int32_t>(0, [&] { return (int32_t)dx::obj<TraversalDFS>(p)->hasNext(); }); }
DEXAPI int32_t ALGO(TraversalDFS_GetCurrentDepth)(void* p) { return dx::guard<int32_t>(0, [&] { return dx::obj<TraversalDFS>(p)->depth; }); }

// Context
DEXAPI void* CSharp_new_dex_algorithms_Context(void* s, int64_t n) { return dx::guard<void*>(nullptr, [&] { return (void*)new Context(s, n); }); }
DEXAPI void CSharp_delete_dex_algorithms_Context(void* p) { delete static_cast<Context*>(p); }
DEXAPI void ALGO(Context_AddEdgeType)(void* p, int32_t t, int32_t d) { dx::guard([&] { dx::obj<Context>(p)->addEdgeType(t, d); }); }
DEXAPI void ALGO(Context_AddAllEdgeTypes)(void* p, int32_t d) { dx::guard([&] { dx::obj<Context>(p)->addAllEdgeTypes(d); }); }
DEXAPI void ALGO(Context_AddNodeType)(void* p, int32_t t) { dx::guard([&] { dx::obj<Context>(p)->addNodeType(t); }); }
DEXAPI void ALGO(Context_AddAllNodeTypes)(void* p) { dx::guard([&] { dx::obj<Context>(p)->addAllNodeTypes(); }); }
DEXAPI void ALGO(Context_ExcludeNodes)(void* p, void* o) { dx::guard([&] { dx::obj<Context>(p)->excludeNodes(o); }); }
DEXAPI void ALGO(Context_ExcludeEdges)(void* p, void* o) { dx::guard([&] { dx::obj<Context>(p)->excludeEdges(o); }); }
DEXAPI void ALGO(Context_SetMaximumHops)(void* p, int32_t h, int32_t inc) { dx::guard([&] { dx::obj<Context>(p)->setMaximumHops(h, inc != 0); }); }
DEXAPI void* ALGO(Context_Compute__SWIG_0)(void* p) { return dx::guard<void*>(nullptr, [&] { return (void*)dx::obj<Context>(p)->compute(); }); }
DEXAPI void* ALGO(Context_Compute__SWIG_1)(void* s, int64_t n, void* nodeTypes, void* edgeTypes, int32_t d, int32_t h, int32_t inc) {
  return dx::guard<void*>(nullptr, [&] {
    Context c(s, n);
    if (nodeTypes) { for (int32_t t : static_cast<dx::TypeList*>(nodeTypes)->v) c.addNodeType(t); }
    else c.addAllNodeTypes();
    if (edgeTypes) { for (int32_t t : static_cast<dx::TypeList*>(edgeTypes)->v) c.addEdgeType(t, d); }
    else c.addAllEdgeTypes(d);
    c.setMaximumHops(h, inc != 0);
    return (void*)c.compute();
  });
}

// ShortestPath and SinglePairShortestPath
DEXAPI void ALGO(ShortestPath_SetMaximumHops)(void* p, int32_t h) { dx::guard([&] { dx::obj<ShortestPath>(p)->setMaximumHops(h); }); }
DEXAPI void ALGO(ShortestPath_AddEdgeType)(void* p, int32_t t, int32_t d) { dx::guard([&] { dx::obj<ShortestPath>(p)->addEdgeType(t, d); }); }
DEXAPI void ALGO(ShortestPath_AddAllEdgeTypes)(void* p, int32_t d) { dx::guard([&] { dx::obj<ShortestPath>(p)->addAllEdgeTypes(d); }); }
DEXAPI void ALGO(ShortestPath_AddNodeType)(void* p, int32_t t) { dx::guard([&] { dx::obj<ShortestPath>(p)->addNodeType(t); }); }
DEXAPI void ALGO(ShortestPath_AddAllNodeTypes)(void* p) { dx::guard([&] { dx::obj<ShortestPath>(p)->addAllNodeTypes(); }); }
DEXAPI void ALGO(ShortestPath_ExcludeNodes)(void* p, void* o) { dx::guard([&] { dx::obj<ShortestPath>(p)->excludeNodes(o); }); }
DEXAPI void ALGO(ShortestPath_ExcludeEdges)(void* p, void* o) { dx::guard([&] { dx::obj<ShortestPath>(p)->excludeEdges(o); }); }
DEXAPI void ALGO(ShortestPath_Run)(void* p) { dx::guard([&] { dx::obj<ShortestPath>(p)->run(); }); }
DEXAPI void CSharp_delete_dex_algorithms_ShortestPath(void* p) { delete static_cast<ShortestPath*>(p); }

DEXAPI void* ALGO(SinglePairShortestPath_SWIGUpcast)(void* p) { return static_cast<ShortestPath*>(static_cast<SinglePairShortestPath*>(p)); }
DEXAPI void* ALGO(SinglePairShortestPath_GetPathAsNodes)(void* p) { return dx::guard<void*>(nullptr, [&] { return (void*)&dx::obj<SinglePairShortestPath>(p)->nodes; }); }
DEXAPI void* ALGO(SinglePairShortestPath_GetPathAsEdges)(void* p) { return dx::guard<void*>(nullptr, [&] { return (void*)&dx::obj<SinglePairShortestPath>(p)->edges; }); }
DEXAPI double ALGO(SinglePairShortestPath_GetCost)(void* p) { return dx::guard<double>(0, [&] { return dx::obj<SinglePairShortestPath>(p)->cost; }); }
DEXAPI int32_t ALGO(SinglePairShortestPath_Exists)(void* p) { return dx::guard<int32_t>(0, [&] { return (int32_t)dx::obj<SinglePairShortestPath>(p)->found; }); }
DEXAPI void CSharp_delete_dex_algorithms_SinglePairShortestPath(void* p) { delete static_cast<SinglePairShortestPath*>(p); }

DEXAPI void* CSharp_new_dex_algorithms_SinglePairShortestPathBFS(void* s, int64_t a, int64_t b) {
  return dx::guard<void*>(nullptr, [&] { return (void*)new SinglePairShortestPathBFS(s, a, b); });
}
DEXAPI void CSharp_delete_dex_algorithms_SinglePairShortestPathBFS(void* p) { delete static_cast<SinglePairShortestPathBFS*>(p); }
DEXAPI void* ALGO(SinglePairShortestPathBFS_SWIGUpcast)(void* p) { return static_cast<SinglePairShortestPath*>(static_cast<SinglePairShortestPathBFS*>(p)); }
DEXAPI void ALGO(SinglePairShortestPathBFS_Run)(void* p) { dx::guard([&] { dx::obj<SinglePairShortestPathBFS>(p)->run(); }); }
DEXAPI void* ALGO(SinglePairShortestPathBFS_GetPathAsNodes)(void* p) { return dx::guard<void*>(nullptr, [&] { return (void*)&dx::obj<SinglePairShortestPathBFS>(p)->nodes; }); }
DEXAPI void* ALGO(SinglePairShortestPathBFS_GetPathAsEdges)(void* p) { return dx::guard<void*>(nullptr, [&] { return (void*)&dx::obj<SinglePairShortestPathBFS>(p)->edges; }); }
DEXAPI double ALGO(SinglePairShortestPathBFS_GetCost)(void* p) { return dx::guard<double>(0, [&] { return dx::obj<SinglePairShortestPathBFS>(p)->cost; }); }

DEXAPI void* CSharp_new_dex_algorithms_SinglePairShortestPathDijkstra(void* s, int64_t a, int64_t b) {
  return dx::guard<void*>(nullptr, [&] { return (void*)new SinglePairShortestPathDijkstra(s, a, b); });
}
DEXAPI void CSharp_delete_dex_algorithms_SinglePairShortestPathDijkstra(void* p) { delete static_cast<SinglePairShortestPathDijkstra*>(p); }
DEXAPI void* ALGO(SinglePairShortestPathDijkstra_SWIGUpcast)(void* p) { return static_cast<SinglePairShortestPath*>(static_cast<SinglePairShortestPathDijkstra*>(p)); }
DEXAPI void ALGO(SinglePairShortestPathDijkstra_Run)(void* p) { dx::guard([&] { dx::obj<SinglePairShortestPathDijkstra>(p)->run(); }); }
DEXAPI void* ALGO(SinglePairShortestPathDijkstra_GetPathAsNodes)(void* p) { return dx::guard<void*>(nullptr, [&] { return (void*)&dx::obj<SinglePairShortestPathDijkstra>(p)->nodes; }); }
DEXAPI void* ALGO(SinglePairShortestPathDijkstra_GetPathAsEdges)(void* p) { return dx::guard<void*>(nullptr, [&] { return (void*)&dx::obj<SinglePairShortestPathDijkstra>(p)->edges; }); }
DEXAPI double ALGO(SinglePairShortestPathDijkstra_GetCost)(void* p) { return dx::guard<double>(0, [&] { return dx::obj<SinglePairShortestPathDijkstra>(p)->cost; }); }
DEXAPI void ALGO(SinglePairShortestPathDijkstra_AddWeightedEdgeType)(void* p, int32_t t, int32_t d, int32_t a) {
  dx::guard([&] { dx::obj<SinglePairShortestPathDijkstra>(p)->addWeightedEdgeType(t, d, a); });
}
DEXAPI void ALGO(SinglePairShortestPathDijkstra_SetUnweightedEdgeCost)(void* p, double w) {
  dx::guard([&] { dx::obj<SinglePairShortestPathDijkstra>(p)->setUnweightedEdgeCost(w); });
}

// ConnectedComponents
DEXAPI void* CSharp_new_dex_algorithms_ConnectedComponents(void* s, const char16_t* name) {
  return dx::guard<void*>(nullptr, [&] { return (void*)fromAttribute(s, dx::str(name)); });
}
DEXAPI void CSharp_delete_dex_algorithms_ConnectedComponents(void* p) { delete static_cast<ConnectedComponents*>(p); }
DEXAPI int64_t ALGO(ConnectedComponents_GetConnectedComponent)(void* p, int64_t n) {
  return dx::guard<int64_t>(-1, [&] {
    ConnectedComponents* c = dx::obj<ConnectedComponents>(p);
    auto it = c->c.of.find(n);
    if (it == c->c.of.end()) throw Error("node " + std::to_string(n) + " is not in the connected components");
    return it->second;
  });
}
DEXAPI int64_t ALGO(ConnectedComponents_GetCount)(void* p) { return dx::guard<int64_t>(0, [&] { return (int64_t)dx::obj<ConnectedComponents>(p)->c.nodes.size(); }); }
DEXAPI void* ALGO(ConnectedComponents_GetNodes)(void* p, int64_t id) {
  return dx::guard<void*>(nullptr, [&] {
    const std::vector<int64_t>& m = dx::obj<ConnectedComponents>(p)->members(id);
    dx::Objects* r = new dx::Objects();
    r->s.insert(m.begin(), m.end());
    return (void*)r;
  });
}
DEXAPI int64_t ALGO(ConnectedComponents_GetSize)(void* p, int64_t id) {
  return dx::guard<int64_t>(0, [&] { return (int64_t)dx::obj<ConnectedComponents>(p)->members(id).size(); });
}

// Connectivity, WeakConnectivity(DFS), StrongConnectivity(Gabow)
DEXAPI void CSharp_delete_dex_algorithms_Connectivity(void* p) { delete static_cast<Connectivity*>(p); }
DEXAPI void ALGO(Connectivity_AddNodeType)(void* p, int32_t t) { dx::guard([&] { dx::obj<Connectivity>(p)->addNodeType(t); }); }
DEXAPI void ALGO(Connectivity_AddAllNodeTypes)(void* p) { dx::guard([&] { dx::obj<Connectivity>(p)->addAllNodeTypes(); }); }
DEXAPI void ALGO(Connectivity_ExcludeNodes)(void* p, void* o) { dx::guard([&] { dx::obj<Connectivity>(p)->excludeNodes(o); }); }
DEXAPI void ALGO(Connectivity_ExcludeEdges)(void* p, void* o) { dx::guard([&] { dx::obj<Connectivity>(p)->excludeEdges(o); }); }
DEXAPI void* ALGO(Connectivity_GetConnectedComponents)(void* p) { return dx::guard<void*>(nullptr, [&] { return (void*)dx::obj<Connectivity>(p)->get(); }); }
DEXAPI void ALGO(Connectivity_Run)(void* p) { dx::guard([&] { dx::obj<Connectivity>(p)->run(); }); }
DEXAPI void ALGO(Connectivity_SetMaterializedAttribute)(void* p, const char16_t* name) {
  dx::guard([&] { dx::obj<Connectivity>(p)->materialized = dx::str(name); });
}

DEXAPI void CSharp_delete_dex_algorithms_WeakConnectivity(void* p) { delete static_cast<WeakConnectivity*>(p); }
DEXAPI void* ALGO(WeakConnectivity_SWIGUpcast)(void* p) { return static_cast<Connectivity*>(static_cast<WeakConnectivity*>(p)); }
DEXAPI void ALGO(WeakConnectivity_AddEdgeType)(void* p, int32_t t) { dx::guard([&] { dx::obj<WeakConnectivity>(p)->addEdgeType(t, dx::Any); }); }
DEXAPI void ALGO(WeakConnectivity_AddAllEdgeTypes)(void* p) { dx::guard([&] { dx::obj<WeakConnectivity>(p)->addAllEdgeTypes(dx::Any); }); }
DEXAPI void* CSharp_new_dex_algorithms_WeakConnectivityDFS(void* s) { return dx::guard<void*>(nullptr, [&] { return (void*)new WeakConnectivityDFS(s); }); }
DEXAPI void CSharp_delete_dex_algorithms_WeakConnectivityDFS(void* p) { delete static_cast<WeakConnectivityDFS*>(p); }
DEXAPI void* ALGO(WeakConnectivityDFS_SWIGUpcast)(void* p) { return static_cast<WeakConnectivity*>(static_cast<WeakConnectivityDFS*>(p)); }
DEXAPI void ALGO(WeakConnectivityDFS_Run)(void* p) { dx::guard([&] { dx::obj<WeakConnectivityDFS>(p)->run(); }); }

DEXAPI void CSharp_delete_dex_algorithms_StrongConnectivity(void* p) { delete static_cast<StrongConnectivity*>(p); }
DEXAPI void* ALGO(StrongConnectivity_SWIGUpcast)(void* p) { return static_cast<Connectivity*>(static_cast<StrongConnectivity*>(p)); }
DEXAPI void ALGO(StrongConnectivity_AddEdgeType)(void* p, int32_t t, int32_t d) { dx::guard([&] { dx::obj<StrongConnectivity>(p)->addEdgeType(t, d); }); }
DEXAPI void ALGO(StrongConnectivity_AddAllEdgeTypes)(void* p, int32_t d) { dx::guard([&] { dx::obj<StrongConnectivity>(p)->addAllEdgeTypes(d); }); }
DEXAPI void* CSharp_new_dex_algorithms_StrongConnectivityGabow(void* s) { return dx::guard<void*>(nullptr, [&] { return (void*)new StrongConnectivityGabow(s); }); }
DEXAPI void CSharp_delete_dex_algorithms_StrongConnectivityGabow(void* p) { delete static_cast<StrongConnectivityGabow*>(p); }
DEXAPI void* ALGO(StrongConnectivityGabow_SWIGUpcast)(void* p) { return static_cast<StrongConnectivity*>(static_cast<StrongConnectivityGabow*>(p)); }
DEXAPI void ALGO(StrongConnectivityGabow_Run)(void* p) { dx::guard([&] { dx::obj<StrongConnectivityGabow>(p)->run(); }); }
