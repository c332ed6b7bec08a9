// Part of the stand-in for the native dexnetwrap library (the real engine cannot be had).
// Graph export: the GraphExport/NodeExport/EdgeExport records, ExportManager (with the director
// callbacks of a C# subclass), DefaultExport, and Graph.Export writing Graphviz DOT, GraphML and
// GraphML with yFiles graphics (YGraphML).
#include "engine.h"
#include <algorithm>
#include <cmath>
#include <cstdio>

namespace {

enum ExportKind { Graphviz, GraphML, YGraphML };
enum Shape { Box, Round };
const int32_t Black = (int32_t)0xFF000000u, NodeFill = (int32_t)0xFFD3D3D3u;  // ARGB as C# Color.ToArgb

struct GraphExport {
  u16 label;
  void defaults() { label.clear(); }
};
struct NodeExport {
  u16 label; int32_t shape, color, labelColor, height, width, fontSize; bool fit;
  NodeExport() { defaults(); }
  void defaults() {
    label.clear(); shape = Box; color = NodeFill; labelColor = Black;
    height = 25; width = 25; fit = true; fontSize = 10;
  }
};
struct EdgeExport {
  u16 label; bool directed, typeDirected = true; int32_t color, labelColor, width, fontSize;  // typeDirected: of the exported type
  EdgeExport() { defaults(); }
  void defaults() { label.clear(); directed = typeDirected; color = Black; labelColor = Black; width = 1; fontSize = 10; }
};

// Director callbacks of a C# subclass (nullptr where it did not override the method).
typedef void (*PrepareFn)(void*);
typedef void (*ReleaseFn)();
typedef int32_t (*GetGraphFn)(void*);
typedef int32_t (*GetTypeFn)(int32_t, void*);
typedef int32_t (*GetObjFn)(int64_t, void*);
typedef int32_t (*EnableFn)(int32_t);

// Native behaviour: Prepare/Release do nothing, the Get* leave the record as it is, every type on.
struct ExportManager {
  PrepareFn dPrepare = nullptr; ReleaseFn dRelease = nullptr; GetGraphFn dGetGraph = nullptr;
  GetTypeFn dGetNodeType = nullptr, dGetEdgeType = nullptr; GetObjFn dGetNode = nullptr, dGetEdge = nullptr;
  EnableFn dEnableType = nullptr;
  // Handed to the callbacks as not-owned objects, so they live as long as the manager does.
  dx::Graph graph; GraphExport graphRec; NodeExport nodeRec; EdgeExport edgeRec;

  virtual ~ExportManager() {}
  virtual void Prepare(dx::Graph*) {}
  virtual void Release() {}
  virtual bool GetGraph(GraphExport*) { return false; }
  virtual bool GetNodeType(int32_t, NodeExport*) { return false; }
  virtual bool GetEdgeType(int32_t, EdgeExport*) { return false; }
  virtual bool GetNode(int64_t, NodeExport*) { return false; }
  virtual bool GetEdge(int64_t, EdgeExport*) { return false; }
  virtual bool EnableType(int32_t) { return true; }

  // What an export calls: the C# override when there is one, else the native method.
  void callPrepare(dx::Graph* g) { if (dPrepare) dPrepare(g); else Prepare(g); }
  void callRelease() { if (dRelease) dRelease(); else Release(); }
  bool callGetGraph(GraphExport* r) { return dGetGraph ? dGetGraph(r) != 0 : GetGraph(r); }
  bool callGetNodeType(int32_t t, NodeExport* r) { return dGetNodeType ? dGetNodeType(t, r) != 0 : GetNodeType(t, r); }
  bool callGetEdgeType(int32_t t, EdgeExport* r) { return dGetEdgeType ? dGetEdgeType(t, r) != 0 : GetEdgeType(t, r); }
  bool callGetNode(int64_t o, NodeExport* r) { return dGetNode ? dGetNode(o, r) != 0 : GetNode(o, r); }
  bool callGetEdge(int64_t o, EdgeExport* r) { return dGetEdge ? dGetEdge(o, r) != 0 : GetEdge(o, r); }
  bool callEnableType(int32_t t) { return dEnableType ? dEnableType(t) != 0 : EnableType(t); }
};

// A colour of its own for each type id: hues a golden angle apart (fill colours light, lines dark).
int32_t typeColor(int type, double sat, double val) {
  double h = std::fmod(type * 137.508, 360.0) / 60.0, c = val * sat, x = c * (1 - std::fabs(std::fmod(h, 2.0) - 1));
  double r = 0, g = 0, b = 0;
  if (h < 1) { r = c; g = x; } else if (h < 2) { r = x; g = c; } else if (h < 3) { g = c; b = x; }
  else if (h < 4) { g = x; b = c; } else if (h < 5) { r = x; b = c; } else { r = c; b = x; }
  double m = val - c;
  uint32_t R = (uint32_t)std::lround((r + m) * 255), G = (uint32_t)std::lround((g + m) * 255), B = (uint32_t)std::lround((b + m) * 255);
  return (int32_t)(0xFF000000u | R << 16 | G << 8 | B);
}

// Graph label = the database alias, each type its own colour, node label = its oid,
// edge label = its type name. It needs the graph given to Prepare.
struct DefaultExport : ExportManager {
  dx::Graph prepared;
  dx::Graph* need() {
    if (!prepared.st) throw dx::Error("DefaultExport: Prepare was not called with a graph");
    dx::data(&prepared);
    return &prepared;
  }
  void Prepare(dx::Graph* g) override { prepared.st = dx::obj<dx::Graph>(g, "graph")->st; }
  void Release() override { prepared.st.reset(); }
  bool GetGraph(GraphExport* r) override { r->label = need()->st->db->alias; return true; }
  bool GetNodeType(int32_t t, NodeExport* r) override { r->color = typeColor(t, 0.35, 0.97); return true; }
  bool GetEdgeType(int32_t t, EdgeExport* r) override { r->color = typeColor(t, 0.8, 0.6); return true; }
  bool GetNode(int64_t o, NodeExport* r) override { r->label = dx::utf16(std::to_string(o)); return true; }
  bool GetEdge(int64_t o, EdgeExport* r) override {
    dx::Graph* g = need();
    r->label = dx::typeOf(g, dx::objOf(g, o).type).name;
    return true;
  }
  bool EnableType(int32_t) override { return true; }
};

// ---- Writing the file ----

struct NodeOut { int64_t oid; NodeExport r; };
struct EdgeOut { int64_t oid, tail, head; EdgeExport r; };

std::string hex(int32_t c) {
  char b[8];
  snprintf(b, sizeof b, "#%06X", (unsigned)c & 0xFFFFFFu);
  return b;
}
std::string num(double v) { char b[32]; snprintf(b, sizeof b, "%.4g", v); return b; }

std::string dotEscape(const u16& s) {
  std::string r;
  for (char c : dx::utf8(s)) {
    if (c == '"' || c == '\\') { r += '\\'; r += c; }
    else if (c == '\n') r += "\\n";
    else if (c == '\r') {}
    else r += c;
  }
  return r;
}

std::string xmlEscape(const u16& s) {
  std::string r;
  for (char c : dx::utf8(s)) {
    switch (c) {
      case '&': r += "&amp;"; break;
      case '<': r += "&lt;"; break;
      case '>': r += "&gt;"; break;
      case '"': r += "&quot;"; break;
      case '\'': r += "&apos;"; break;
      default:
        if ((unsigned char)c < 0x20 && c != '\n' && c != '\t' && c != '\r') r += ' ';  // not allowed in XML
        else r += c;
    }
  }
  return r;
}

std::string writeDot(const GraphExport& gr, const std::vector<NodeOut>& nodes, const std::vector<EdgeOut>& edges) {
  bool directed = false;
  for (const EdgeOut& e : edges) directed = directed || e.r.directed;
  std::string s = directed ? "digraph G {\n" : "graph G {\n";
  s += "  label=\"" + dotEscape(gr.label) + "\";\n";
  for (const NodeOut& n : nodes) {
    const NodeExport& r = n.r;
    s += "  n" + std::to_string(n.oid) + " [label=\"" + dotEscape(r.label) + "\", shape=" +
         (r.shape == Round ? "ellipse" : "box") + ", style=filled, fillcolor=\"" + hex(r.color) +
         "\", fontcolor=\"" + hex(r.labelColor) + "\", fontsize=" + std::to_string(r.fontSize);
    if (!r.fit) s += ", width=" + num(r.width / 72.0) + ", height=" + num(r.height / 72.0) + ", fixedsize=true";
    s += "];\n";
  }
  for (const EdgeOut& e : edges) {
    const EdgeExport& r = e.r;
    s += "  n" + std::to_string(e.tail) + (directed ? " -> n" : " -- n") + std::to_string(e.head) +
         " [id=\"e" + std::to_string(e.oid) + "\", label=\"" + dotEscape(r.label) + "\", color=\"" + hex(r.color) +
         "\", fontcolor=\"" + hex(r.labelColor) + "\", penwidth=" + std::to_string(r.width) +
         ", fontsize=" + std::to_string(r.fontSize);
    if (directed && !r.directed) s += ", dir=none";
    s += "];\n";
  }
  return s + "}\n";
}

const char* xmlHead =
    "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n"
    "<graphml xmlns=\"http://graphml.graphdrawing.org/xmlns\" "
    "xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"";

std::string writeGraphML(const GraphExport& gr, const std::vector<NodeOut>& nodes, const std::vector<EdgeOut>& edges) {
  std::string s = xmlHead;
  s += " xsi:schemaLocation=\"http://graphml.graphdrawing.org/xmlns "
       "http://graphml.graphdrawing.org/xmlns/1.0/graphml.xsd\">\n"
       "  <key id=\"glabel\" for=\"graph\" attr.name=\"label\" attr.type=\"string\"/>\n"
       "  <key id=\"nlabel\" for=\"node\" attr.name=\"label\" attr.type=\"string\"/>\n"
       "  <key id=\"ncolor\" for=\"node\" attr.name=\"color\" attr.type=\"string\"/>\n"
       "  <key id=\"nlabelcolor\" for=\"node\" attr.name=\"labelcolor\" attr.type=\"string\"/>\n"
       "  <key id=\"elabel\" for=\"edge\" attr.name=\"label\" attr.type=\"string\"/>\n"
       "  <key id=\"ecolor\" for=\"edge\" attr.name=\"color\" attr.type=\"string\"/>\n"
       "  <key id=\"elabelcolor\" for=\"edge\" attr.name=\"labelcolor\" attr.type=\"string\"/>\n"
       "  <graph id=\"G\" edgedefault=\"directed\">\n"
       "    <data key=\"glabel\">" + xmlEscape(gr.label) + "</data>\n";
  for (const NodeOut& n : nodes)
    s += "    <node id=\"n" + std::to_string(n.oid) + "\">\n"
         "      <data key=\"nlabel\">" + xmlEscape(n.r.label) + "</data>\n"
         "      <data key=\"ncolor\">" + hex(n.r.color) + "</data>\n"
         "      <data key=\"nlabelcolor\">" + hex(n.r.labelColor) + "</data>\n"
         "    </node>\n";
  for (const EdgeOut& e : edges)
    s += "    <edge id=\"e" + std::to_string(e.oid) + "\" source=\"n" + std::to_string(e.tail) + "\" target=\"n" +
         std::to_string(e.head) + "\" directed=\"" + (e.r.directed ? "true" : "false") + "\">\n"
         "      <data key=\"elabel\">" + xmlEscape(e.r.label) + "</data>\n"
         "      <data key=\"ecolor\">" + hex(e.r.color) + "</data>\n"
         "      <data key=\"elabelcolor\">" + hex(e.r.labelColor) + "</data>\n"
         "    </edge>\n";
  return s + "  </graph>\n</graphml>\n";
}

// Nodes laid out on a square grid; a fit node is sized to its label.
std::string writeYGraphML(const GraphExport& gr, const std::vector<NodeOut>& nodes, const std::vector<EdgeOut>& edges) {
  std::string s = xmlHead;
  s += " xmlns:y=\"http://www.yworks.com/xml/graphml\" xsi:schemaLocation=\"http://graphml.graphdrawing.org/xmlns "
       "http://www.yworks.com/xml/schema/graphml/1.1/ygraphml.xsd\">\n"
       "  <key id=\"gdesc\" for=\"graph\" attr.name=\"description\" attr.type=\"string\"/>\n"
       "  <key id=\"ngraphics\" for=\"node\" yfiles.type=\"nodegraphics\"/>\n"
       "  <key id=\"egraphics\" for=\"edge\" yfiles.type=\"edgegraphics\"/>\n"
       "  <graph id=\"G\" edgedefault=\"directed\">\n"
       "    <data key=\"gdesc\">" + xmlEscape(gr.label) + "</data>\n";
  size_t cols = (size_t)std::ceil(std::sqrt((double)nodes.size()));
  for (size_t i = 0; i < nodes.size(); i++) {
    const NodeExport& r = nodes[i].r;
    double w = r.width, h = r.height;
    if (r.fit) { w = std::max(w, dx::utf8(r.label).size() * r.fontSize * 0.6 + 10); h = std::max(h, r.fontSize * 1.5 + 6); }
    s += "    <node id=\"n" + std::to_string(nodes[i].oid) + "\">\n"
         "      <data key=\"ngraphics\">\n"
         "        <y:ShapeNode>\n"
         "          <y:Geometry x=\"" + num((double)(i % cols) * 100) + "\" y=\"" + num((double)(i / cols) * 100) +
         "\" width=\"" + num(w) + "\" height=\"" + num(h) + "\"/>\n"
         "          <y:Fill color=\"" + hex(r.color) + "\" transparent=\"false\"/>\n"
         "          <y:BorderStyle color=\"#000000\" type=\"line\" width=\"1.0\"/>\n"
         "          <y:NodeLabel fontSize=\"" + std::to_string(r.fontSize) + "\" textColor=\"" + hex(r.labelColor) +
         "\" modelName=\"internal\" modelPosition=\"c\">" + xmlEscape(r.label) + "</y:NodeLabel>\n"
         "          <y:Shape type=\"" + (r.shape == Round ? "ellipse" : "rectangle") + "\"/>\n"
         "        </y:ShapeNode>\n"
         "      </data>\n"
         "    </node>\n";
  }
  for (const EdgeOut& e : edges)
    s += "    <edge id=\"e" + std::to_string(e.oid) + "\" source=\"n" + std::to_string(e.tail) + "\" target=\"n" +
         std::to_string(e.head) + "\">\n"
         "      <data key=\"egraphics\">\n"
         "        <y:PolyLineEdge>\n"
         "          <y:LineStyle color=\"" + hex(e.r.color) + "\" type=\"line\" width=\"" + num(e.r.width) + "\"/>\n"
         "          <y:Arrows source=\"none\" target=\"" + (e.r.directed ? "standard" : "none") + "\"/>\n"
         "          <y:EdgeLabel fontSize=\"" + std::to_string(e.r.fontSize) + "\" textColor=\"" + hex(e.r.labelColor) +
         "\">" + xmlEscape(e.r.label) + "</y:EdgeLabel>\n"
         "        </y:PolyLineEdge>\n"
         "      </data>\n"
         "    </edge>\n";
  return s + "  </graph>\n</graphml>\n";
}

// Asks the manager for every record (see STANDIN.md, "Export") and returns the file's text.
std::string collect(dx::Graph* g, ExportManager* m, int kind) {
  GraphExport gr;
  m->graphRec.defaults();
  if (m->callGetGraph(&m->graphRec)) gr = m->graphRec;
  std::vector<int> nodeTypes, edgeTypes;
  for (auto& t : dx::data(g).types) (t.second.node ? nodeTypes : edgeTypes).push_back(t.first);
  std::set<int64_t> exported;
  std::vector<NodeOut> nodes;
  std::vector<EdgeOut> edges;
  for (int t : nodeTypes) {
    if (!dx::data(g).types.count(t) || !m->callEnableType(t)) continue;
    NodeExport def;
    m->nodeRec.defaults();
    if (m->callGetNodeType(t, &m->nodeRec)) def = m->nodeRec;
    std::set<int64_t> objs = dx::typeOf(g, t).objs;  // a copy: callbacks may change the graph
    for (int64_t o : objs) {
      NodeOut n{o, def};
      m->nodeRec = def;
      if (m->callGetNode(o, &m->nodeRec)) n.r = m->nodeRec;
      nodes.push_back(n);
      exported.insert(o);
    }
  }
  for (int t : edgeTypes) {
    if (!dx::data(g).types.count(t) || !m->callEnableType(t)) continue;
    EdgeExport def;
    def.directed = def.typeDirected = dx::typeOf(g, t).directed;
    m->edgeRec = def;
    if (m->callGetEdgeType(t, &m->edgeRec)) def = m->edgeRec;
    std::set<int64_t> objs = dx::typeOf(g, t).objs;
    for (int64_t o : objs) {
      auto it = dx::data(g).objs.find(o);
      if (it == dx::data(g).objs.end() || !exported.count(it->second.tail) || !exported.count(it->second.head)) continue;
      EdgeOut e{o, it->second.tail, it->second.head, def};
      m->edgeRec = def;
      if (m->callGetEdge(o, &m->edgeRec)) e.r = m->edgeRec;
      edges.push_back(e);
    }
  }
  if (kind == Graphviz) return writeDot(gr, nodes, edges);
  if (kind == GraphML) return writeGraphML(gr, nodes, edges);
  return writeYGraphML(gr, nodes, edges);
}

}  // namespace

// ---- GraphExport ----
DEXAPI void* CSharp_new_dex_gdb_GraphExport() { return dx::guard<void*>(nullptr, [&] { return (void*)new GraphExport(); }); }
DEXAPI void CSharp_delete_dex_gdb_GraphExport(void* p) { delete static_cast<GraphExport*>(p); }
DEXAPI void CSharp_dex_gdb_GraphExport_SetDefaults(void* p) { dx::guard([&] { dx::obj<GraphExport>(p)->defaults(); }); }
DEXAPI char16_t* CSharp_dex_gdb_GraphExport_GetLabel(void* p) {
  return dx::guard<char16_t*>(nullptr, [&] { return dx::ret(dx::obj<GraphExport>(p)->label); });
}
DEXAPI void CSharp_dex_gdb_GraphExport_SetLabel(void* p, const char16_t* l) {
  dx::guard([&] { dx::obj<GraphExport>(p)->label = dx::str(l); });
}

// ---- NodeExport ----
DEXAPI void* CSharp_new_dex_gdb_NodeExport() { return dx::guard<void*>(nullptr, [&] { return (void*)new NodeExport(); }); }
DEXAPI void CSharp_delete_dex_gdb_NodeExport(void* p) { delete static_cast<NodeExport*>(p); }
DEXAPI void CSharp_dex_gdb_NodeExport_SetDefaults(void* p) { dx::guard([&] { dx::obj<NodeExport>(p)->defaults(); }); }
DEXAPI char16_t* CSharp_dex_gdb_NodeExport_GetLabel(void* p) {
  return dx::guard<char16_t*>(nullptr, [&] { return dx::ret(dx::obj<NodeExport>(p)->label); });
}
DEXAPI void CSharp_dex_gdb_NodeExport_SetLabel(void* p, const char16_t* l) {
  dx::guard([&] { dx::obj<NodeExport>(p)->label = dx::str(l); });
}
DEXAPI int32_t CSharp_dex_gdb_NodeExport_GetShape(void* p) { return dx::guard<int32_t>(0, [&] { return dx::obj<NodeExport>(p)->shape; }); }
DEXAPI void CSharp_dex_gdb_NodeExport_SetShape(void* p, int32_t s) {
  dx::guard([&] {
    NodeExport* r = dx::obj<NodeExport>(p);
    if (s != Box && s != Round) throw dx::Error("unknown node shape " + std::to_string(s));
    r->shape = s;
  });
}
DEXAPI int32_t CSharp_dex_gdb_NodeExport_GetColorRGB(void* p) { return dx::guard<int32_t>(0, [&] { return dx::obj<NodeExport>(p)->color; }); }
DEXAPI void CSharp_dex_gdb_NodeExport_SetColorRGB(void* p, int32_t c) { dx::guard([&] { dx::obj<NodeExport>(p)->color = c; }); }
DEXAPI int32_t CSharp_dex_gdb_NodeExport_GetLabelColorRGB(void* p) {
  return dx::guard<int32_t>(0, [&] { return dx::obj<NodeExport>(p)->labelColor; });
}
DEXAPI void CSharp_dex_gdb_NodeExport_SetLabelColorRGB(void* p, int32_t c) { dx::guard([&] { dx::obj<NodeExport>(p)->labelColor = c; }); }
DEXAPI int32_t CSharp_dex_gdb_NodeExport_GetHeight(void* p) { return dx::guard<int32_t>(0, [&] { return dx::obj<NodeExport>(p)->height; }); }
DEXAPI void CSharp_dex_gdb_NodeExport_SetHeight(void* p, int32_t h) { dx::guard([&] { dx::obj<NodeExport>(p)->height = h; }); }
DEXAPI int32_t CSharp_dex_gdb_NodeExport_GetWidth(void* p) { return dx::guard<int32_t>(0, [&] { return dx::obj<NodeExport>(p)->width; }); }
DEXAPI void CSharp_dex_gdb_NodeExport_SetWidth(void* p, int32_t w) { dx::guard([&] { dx::obj<NodeExport>(p)->width = w; }); }
DEXAPI int32_t CSharp_dex_gdb_NodeExport_IsFit(void* p) { return dx::guard<int32_t>(0, [&] { return dx::obj<NodeExport>(p)->fit ? 1 : 0; }); }
DEXAPI void CSharp_dex_gdb_NodeExport_SetFit(void* p, int32_t f) { dx::guard([&] { dx::obj<NodeExport>(p)->fit = f != 0; }); }
DEXAPI int32_t CSharp_dex_gdb_NodeExport_GetFontSize(void* p) { return dx::guard<int32_t>(0, [&] { return dx::obj<NodeExport>(p)->fontSize; }); }
DEXAPI void CSharp_dex_gdb_NodeExport_SetFontSize(void* p, int32_t s) { dx::guard([&] { dx::obj<NodeExport>(p)->fontSize = s; }); }

// ---- EdgeExport ----
DEXAPI void* CSharp_new_dex_gdb_EdgeExport() { return dx::guard<void*>(nullptr, [&] { return (void*)new EdgeExport(); }); }
DEXAPI void CSharp_delete_dex_gdb_EdgeExport(void* p) { delete static_cast<EdgeExport*>(p); }
DEXAPI void CSharp_dex_gdb_EdgeExport_SetDefaults(void* p) { dx::guard([&] { dx::obj<EdgeExport>(p)->defaults(); }); }
DEXAPI char16_t* CSharp_dex_gdb_EdgeExport_GetLabel(void* p) {
  return dx::guard<char16_t*>(nullptr, [&] { return dx::ret(dx::obj<EdgeExport>(p)->label); });
}
DEXAPI void CSharp_dex_gdb_EdgeExport_SetLabel(void* p, const char16_t* l) {
  dx::guard([&] { dx::obj<EdgeExport>(p)->label = dx::str(l); });
}
DEXAPI int32_t CSharp_dex_gdb_EdgeExport_AsDirected(void* p) {
  return dx::guard<int32_t>(0, [&] { return dx::obj<EdgeExport>(p)->directed ? 1 : 0; });
}
DEXAPI void CSharp_dex_gdb_EdgeExport_SetAsDirected(void* p, int32_t b) { dx::guard([&] { dx::obj<EdgeExport>(p)->directed = b != 0; }); }
DEXAPI int32_t CSharp_dex_gdb_EdgeExport_GetColorRGB(void* p) { return dx::guard<int32_t>(0, [&] { return dx::obj<EdgeExport>(p)->color; }); }
DEXAPI void CSharp_dex_gdb_EdgeExport_SetColorRGB(void* p, int32_t c) { dx::guard([&] { dx::obj<EdgeExport>(p)->color = c; }); }
DEXAPI int32_t CSharp_dex_gdb_EdgeExport_GetLabelColorRGB(void* p) {
  return dx::guard<int32_t>(0, [&] { return dx::obj<EdgeExport>(p)->labelColor; });
}
DEXAPI void CSharp_dex_gdb_EdgeExport_SetLabelColorRGB(void* p, int32_t c) { dx::guard([&] { dx::obj<EdgeExport>(p)->labelColor = c; }); }
DEXAPI int32_t CSharp_dex_gdb_EdgeExport_GetWidth(void* p) { return dx::guard<int32_t>(0, [&] { return dx::obj<EdgeExport>(p)->width; }); }
DEXAPI void CSharp_dex_gdb_EdgeExport_SetWidth(void* p, int32_t w) { dx::guard([&] { dx::obj<EdgeExport>(p)->width = w; }); }
DEXAPI int32_t CSharp_dex_gdb_EdgeExport_GetFontSize(void* p) { return dx::guard<int32_t>(0, [&] { return dx::obj<EdgeExport>(p)->fontSize; }); }
DEXAPI void CSharp_dex_gdb_EdgeExport_SetFontSize(void* p, int32_t s) { dx::guard([&] { dx::obj<EdgeExport>(p)->fontSize = s; }); }

// ---- ExportManager: these run the native behaviour itself (what base.X() reaches from C#) ----
DEXAPI void* CSharp_new_dex_gdb_ExportManager() { return dx::guard<void*>(nullptr, [&] { return (void*)new ExportManager(); }); }
DEXAPI void CSharp_delete_dex_gdb_ExportManager(void* p) { delete static_cast<ExportManager*>(p); }
DEXAPI void CSharp_dex_gdb_ExportManager_director_connect(void* p, PrepareFn d0, ReleaseFn d1, GetGraphFn d2,
    GetTypeFn d3, GetTypeFn d4, GetObjFn d5, GetObjFn d6, EnableFn d7) {
  dx::guard([&] {
    ExportManager* m = dx::obj<ExportManager>(p);
    m->dPrepare = d0; m->dRelease = d1; m->dGetGraph = d2; m->dGetNodeType = d3;
    m->dGetEdgeType = d4; m->dGetNode = d5; m->dGetEdge = d6; m->dEnableType = d7;
  });
}
DEXAPI void CSharp_dex_gdb_ExportManager_Prepare(void* p, void* g) {
  dx::guard([&] { dx::obj<ExportManager>(p)->ExportManager::Prepare(static_cast<dx::Graph*>(g)); });
}
DEXAPI void CSharp_dex_gdb_ExportManager_Release(void* p) { dx::guard([&] { dx::obj<ExportManager>(p)->ExportManager::Release(); }); }
DEXAPI int32_t CSharp_dex_gdb_ExportManager_GetGraph(void* p, void* r) {
  return dx::guard<int32_t>(0, [&] {
    return (int32_t)dx::obj<ExportManager>(p)->ExportManager::GetGraph(dx::obj<GraphExport>(r, "graphExport"));
  });
}
DEXAPI int32_t CSharp_dex_gdb_ExportManager_GetNodeType(void* p, int32_t t, void* r) {
  return dx::guard<int32_t>(0, [&] {
    return (int32_t)dx::obj<ExportManager>(p)->ExportManager::GetNodeType(t, dx::obj<NodeExport>(r, "nodeExport"));
  });
}
DEXAPI int32_t CSharp_dex_gdb_ExportManager_GetEdgeType(void* p, int32_t t, void* r) {
  return dx::guard<int32_t>(0, [&] {
    return (int32_t)dx::obj<ExportManager>(p)->ExportManager::GetEdgeType(t, dx::obj<EdgeExport>(r, "edgeExport"));
  });
}
DEXAPI int32_t CSharp_dex_gdb_ExportManager_GetNode(void* p, int64_t o, void* r) {
  return dx::guard<int32_t>(0, [&] {
    return (int32_t)dx::obj<ExportManager>(p)->ExportManager::GetNode(o, dx::obj<NodeExport>(r, "nodeExport"));
  });
}
DEXAPI int32_t CSharp_dex_gdb_ExportManager_GetEdge(void* p, int64_t o, void* r) {
  return dx::guard<int32_t>(0, [&] {
    return (int32_t)dx::obj<ExportManager>(p)->ExportManager::GetEdge(o, dx::obj<EdgeExport>(r, "edgeExport"));
  });
}
DEXAPI int32_t CSharp_dex_gdb_ExportManager_EnableType(void* p, int32_t t) {
  return dx::guard<int32_t>(0, [&] { return (int32_t)dx::obj<ExportManager>(p)->ExportManager::EnableType(t); });
}

// ---- DefaultExport ----
DEXAPI void* CSharp_new_dex_gdb_DefaultExport() { return dx::guard<void*>(nullptr, [&] { return (void*)new DefaultExport(); }); }
DEXAPI void CSharp_delete_dex_gdb_DefaultExport(void* p) { delete static_cast<DefaultExport*>(p); }
DEXAPI void* CSharp_dex_gdb_DefaultExport_SWIGUpcast(void* p) { return static_cast<ExportManager*>(static_cast<DefaultExport*>(p)); }
DEXAPI void CSharp_dex_gdb_DefaultExport_Prepare(void* p, void* g) {
  dx::guard([&] { dx::obj<DefaultExport>(p)->DefaultExport::Prepare(static_cast<dx::Graph*>(g)); });
}
DEXAPI void CSharp_dex_gdb_DefaultExport_Release(void* p) { dx::guard([&] { dx::obj<DefaultExport>(p)->DefaultExport::Release(); }); }
DEXAPI int32_t CSharp_dex_gdb_DefaultExport_GetGraph(void* p, void* r) {
  return dx::guard<int32_t>(0, [&] {
    return (int32_t)dx::obj<DefaultExport>(p)->DefaultExport::GetGraph(dx::obj<GraphExport>(r, "graphExport"));
  });
}
DEXAPI int32_t CSharp_dex_gdb_DefaultExport_GetNodeType(void* p, int32_t t, void* r) {
  return dx::guard<int32_t>(0, [&] {
    return (int32_t)dx::obj<DefaultExport>(p)->DefaultExport::GetNodeType(t, dx::obj<NodeExport>(r, "nodeExport"));
  });
}
DEXAPI int32_t CSharp_dex_gdb_DefaultExport_GetEdgeType(void* p, int32_t t, void* r) {
  return dx::guard<int32_t>(0, [&] {
    return (int32_t)dx::obj<DefaultExport>(p)->DefaultExport::GetEdgeType(t, dx::obj<EdgeExport>(r, "edgeExport"));
  });
}
DEXAPI int32_t CSharp_dex_gdb_DefaultExport_GetNode(void* p, int64_t o, void* r) {
  return dx::guard<int32_t>(0, [&] {
    return (int32_t)dx::obj<DefaultExport>(p)->DefaultExport::GetNode(o, dx::obj<NodeExport>(r, "nodeExport"));
  });
}
DEXAPI int32_t CSharp_dex_gdb_DefaultExport_GetEdge(void* p, int64_t o, void* r) {
  return dx::guard<int32_t>(0, [&] {
    return (int32_t)dx::obj<DefaultExport>(p)->DefaultExport::GetEdge(o, dx::obj<EdgeExport>(r, "edgeExport"));
  });
}
DEXAPI int32_t CSharp_dex_gdb_DefaultExport_EnableType(void* p, int32_t t) {
  return dx::guard<int32_t>(0, [&] { return (int32_t)dx::obj<DefaultExport>(p)->DefaultExport::EnableType(t); });
}

// ---- Graph.Export ----
DEXAPI void CSharp_dex_gdb_Graph_Export(void* gp, const char16_t* file, int32_t kind, void* mp) {
  dx::guard([&] {
    dx::GraphLock lock(gp);
    dx::Graph* g = lock.g;
    ExportManager* m = dx::obj<ExportManager>(mp, "e");
    if (kind != Graphviz && kind != GraphML && kind != YGraphML) throw dx::Error("unknown export type " + std::to_string(kind));
    dx::data(g);
    std::string path = dx::utf8(dx::str(file));
    std::ofstream out(path, std::ios::binary | std::ios::trunc);
    if (!out) throw dx::Error("cannot write the export file '" + path + "'", dx::IO, "file");
    m->graph.st = g->st;
    m->callPrepare(&m->graph);
    std::string text;
    try { text = collect(&m->graph, m, kind); }
    catch (...) { m->callRelease(); throw; }
    m->callRelease();
    out << text;
    out.close();
    if (!out) throw dx::Error("cannot write the export file '" + path + "'", dx::IO, "file");
  });
}
