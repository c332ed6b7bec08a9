/*
 * Builds a small graph in a throwaway database, exports it as dot, GraphML and YGraphML through
 * ExportManager subclasses, then parses each file back to check what reached it. Each test makes
 * its own Db, whose disposal closes the engine objects and deletes its folder. The helpers pull
 * single dot lines and their attribute values with regular expressions, and GraphML data elements
 * by key, so checks compare strings as written. DefaultExport gives the baseline output; ByName
 * and Styler show how overridden callbacks change labels, colours, shapes and which types appear;
 * the last test covers failures and calling a manager by hand.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using com.brarevan.dex.gdb;
using Xunit;

public class ExportTests {
  static readonly XNamespace G = "http://graphml.graphdrawing.org/xmlns";
  static readonly XNamespace Y = "http://www.yworks.com/xml/graphml";
  /// <summary>
  /// The database alias mixes quotes, angle brackets, an ampersand and a backslash so each format's
  /// escaping is exercised when it becomes the graph label.
  /// </summary>
  const string Alias = "net \"q\" <&> \\x";

  // Two node types (Person with a name, City), a directed edge type (livesIn) and an undirected one
  // (knows), in a new database in a fresh temp folder.
  sealed class Db : IDisposable {
    /// <summary>
    /// Each Db gets its own GUID-named folder, so tests running in parallel never share files.
    /// </summary>
    public string Dir = Path.Combine(Path.GetTempPath(), "export-" + Guid.NewGuid());
    public Dex Dex; public Database Database; public Session Session; public Graph Graph;
    public int Person, City, LivesIn, Knows, Name;
    /// <summary>
    /// Object ids in creation order; the checks use them to find the dot lines and XML elements
    /// each object produced.
    /// </summary>
    public long[] People, Cities, Lives, Knowing;
    public Db() {
      Directory.CreateDirectory(Dir);
      Dex = new Dex(new DexConfig());
      Database = Dex.Create(Path.Combine(Dir, "g.dex"), Alias);
      Session = Database.NewSession();
      Graph = Session.GetGraph();
      Person = Graph.NewNodeType("Person");
      City = Graph.NewNodeType("City");
      LivesIn = Graph.NewEdgeType("livesIn", true, false);
      Knows = Graph.NewEdgeType("knows", false, false);
      Name = Graph.NewAttribute(Person, "name", DataType.String, AttributeKind.Basic);
      // The second name carries an apostrophe, ampersand, angle brackets and quotes for XML and
      // dot escaping.
      string[] names = { "Ann", "O'Brien & <Co> \"x\"", "Eve" };
      People = names.Select(n => {
        long p = Graph.NewNode(Person);
        Value v = new Value();
        // SetString's result is passed straight to SetAttribute; v is disposed once the attribute
        // is set.
        Graph.SetAttribute(p, Name, v.SetString(n));
        v.Dispose();
        return p;
      }).ToArray();
      Cities = new[] { Graph.NewNode(City), Graph.NewNode(City) };
      // Ann lives in the first city and O'Brien in the second; the knows edges chain Ann to
      // O'Brien to Eve.
      Lives = new[] { Graph.NewEdge(LivesIn, People[0], Cities[0]), Graph.NewEdge(LivesIn, People[1], Cities[1]) };
      Knowing = new[] { Graph.NewEdge(Knows, People[0], People[1]), Graph.NewEdge(Knows, People[1], People[2]) };
    }
    public string File(string name) { return Path.Combine(Dir, name); }
    /// <summary>
    /// Disposal runs from graph down to Dex; a folder that can't be removed is left behind instead
    /// of failing the test.
    /// </summary>
    public void Dispose() {
      Graph.Dispose(); Session.Dispose(); Database.Dispose(); Dex.Dispose();
      try { Directory.Delete(Dir, true); } catch (IOException) { }
    }
  }

  /// <summary>
  /// Masks off the alpha byte and prints RGB as six upper-case hex digits: Color.Red, ARGB
  /// FFFF0000, becomes #FF0000.
  /// </summary>
  static string Hex(Color c) { return "#" + (c.ToArgb() & 0xFFFFFF).ToString("X6"); }
  /// <summary>
  /// Single fails the test unless exactly one line, after leading whitespace, starts with the
  /// prefix.
  /// </summary>
  static string DotLine(string text, string start) { return text.Split('\n').Single(l => l.TrimStart().StartsWith(start)); }
  /// <summary>
  /// Captures the value after a space or '[' and name=: either a quoted string, stepping over
  /// backslash escapes, or text up to the next comma or ']'. An absent attribute gives an empty
  /// string, which some checks rely on.
  /// </summary>
  static string Attr(string line, string name) { return Regex.Match(line, "[ \\[]" + name + "=(\"(?:[^\"\\\\]|\\\\.)*\"|[^,\\]]*)").Groups[1].Value; }
  /// <summary>
  /// Exactly one data child with that key must exist.
  /// </summary>
  static string Data(XElement e, string key) { return e.Elements(G + "data").Single(d => (string)d.Attribute("key") == key).Value; }

  [Fact]
  public void DefaultExportWritesEachFormat() {
    using (Db db = new Db())
    using (DefaultExport de = new DefaultExport()) {
      long[] nodes = db.People.Concat(db.Cities).ToArray();
      long[] edges = db.Lives.Concat(db.Knowing).ToArray();

      db.Graph.Export(db.File("g.dot"), ExportType.Graphviz, de);
      string dot = File.ReadAllText(db.File("g.dot"));
      Assert.StartsWith("digraph G {\n", dot);
      Assert.EndsWith("}\n", dot);
      // Dot escapes quotes and backslashes but leaves < & > as they are.
      Assert.Equal("\"net \\\"q\\\" <&> \\\\x\"", Attr(DotLine(dot, "label="), "label"));
      foreach (long n in nodes) {
        string line = DotLine(dot, "n" + n + " [");
        // DefaultExport labels each node with its oid and draws it as a box.
        Assert.Equal("\"" + n + "\"", Attr(line, "label"));
        Assert.Equal("box", Attr(line, "shape"));
      }
      // Five nodes and four edges take a line each, so 5 + 4 + 4 = 13 pieces.
      Assert.Equal(nodes.Length + edges.Length + 4, dot.Split('\n').Length);  // header, label, }, last \n
      // Nodes of one type share a fill colour; the City fill differs.
      string person = Attr(DotLine(dot, "n" + db.People[0] + " ["), "fillcolor");
      Assert.Equal(person, Attr(DotLine(dot, "n" + db.People[2] + " ["), "fillcolor"));
      Assert.NotEqual(person, Attr(DotLine(dot, "n" + db.Cities[0] + " ["), "fillcolor"));
      string lives = DotLine(dot, "n" + db.People[0] + " -> n" + db.Cities[0]);
      Assert.Equal("\"livesIn\"", Attr(lives, "label"));
      // The directed livesIn edge keeps its arrow, while knows is written with -> in the digraph
      // but marked dir=none.
      Assert.DoesNotContain("dir=none", lives);
      string knows = DotLine(dot, "n" + db.People[0] + " -> n" + db.People[1]);
      Assert.Equal("\"knows\"", Attr(knows, "label"));
      Assert.Contains("dir=none", knows);
      Assert.NotEqual(Attr(lives, "color"), Attr(knows, "color"));

      db.Graph.Export(db.File("g.graphml"), ExportType.GraphML, de);
      XElement graph = XDocument.Load(db.File("g.graphml")).Root.Element(G + "graph");
      Assert.Equal(Alias, Data(graph, "glabel"));
      List<XElement> xnodes = graph.Elements(G + "node").ToList(), xedges = graph.Elements(G + "edge").ToList();
      // GraphML nodes keep creation order with ids n<oid>; edge ids are compared sorted, so their
      // order in the file doesn't matter.
      Assert.Equal(nodes.Select(n => "n" + n), xnodes.Select(x => (string)x.Attribute("id")));
      Assert.Equal(nodes.Select(n => n.ToString()), xnodes.Select(x => Data(x, "nlabel")));
      Assert.Equal(edges.Select(e => "e" + e).OrderBy(s => s), xedges.Select(x => (string)x.Attribute("id")).OrderBy(s => s));
      XElement knowsX = xedges.Single(x => (string)x.Attribute("id") == "e" + db.Knowing[1]);
      Assert.Equal(new[] { "n" + db.People[1], "n" + db.People[2], "false", "knows" },
                   new[] { (string)knowsX.Attribute("source"), (string)knowsX.Attribute("target"), (string)knowsX.Attribute("directed"), Data(knowsX, "elabel") });
      // GraphML stores the colour bare, while the dot value carries its quotes.
      Assert.Equal(person, "\"" + Data(xnodes[0], "ncolor") + "\"");
      Assert.Equal("#000000", Data(xnodes[0], "nlabelcolor"));

      db.Graph.Export(db.File("g.ygraphml"), ExportType.YGraphML, de);
      graph = XDocument.Load(db.File("g.ygraphml")).Root.Element(G + "graph");
      Assert.Equal(Alias, Data(graph, "gdesc"));
      Assert.Equal(nodes.Select(n => n.ToString()), graph.Descendants(Y + "NodeLabel").Select(x => x.Value));
      Assert.Equal(edges.Length, graph.Elements(G + "edge").Count());
      // Edge labels are sorted, so file order doesn't matter.
      Assert.Equal(new[] { "knows", "knows", "livesIn", "livesIn" }, graph.Descendants(Y + "EdgeLabel").Select(x => x.Value).OrderBy(s => s));
      // The first node is Ann, a Person: same fill as in dot, drawn as a rectangle.
      XElement shape = graph.Elements(G + "node").First().Descendants(Y + "ShapeNode").Single();
      Assert.Equal(person, "\"" + (string)shape.Element(Y + "Fill").Attribute("color") + "\"");
      Assert.Equal("rectangle", (string)shape.Element(Y + "Shape").Attribute("type"));
      XElement arrows = graph.Elements(G + "edge").Single(x => (string)x.Attribute("id") == "e" + db.Knowing[0]).Descendants(Y + "Arrows").Single();
      // The undirected knows edge gets no arrow at its target.
      Assert.Equal("none", (string)arrows.Attribute("target"));
    }
  }

  // Labels people by name, colours edges red and leaves cities out.
  class ByName : ExportManager {
    public Graph Graph; public int Name, Hidden, Prepared, Released;
    public override void Prepare(Graph graph) { Graph = graph; Prepared++; }
    public override void Release() { Released++; }
    /// <summary>
    /// False for the City type leaves cities out, and the livesIn edges, whose heads are cities,
    /// drop out with them.
    /// </summary>
    public override bool EnableType(int type) { return type != Hidden; }
    public override bool GetNode(long node, NodeExport ne) {
      Value v = Graph.GetAttribute(node, Name);
      // Reads the name through the graph kept by Prepare, so Prepare must run before any GetNode.
      ne.SetLabel(v.GetString());
      v.Dispose();
      return true;
    }
    /// <summary>
    /// SetDefaults first resets the record; only the colour differs from the default.
    /// </summary>
    public override bool GetEdge(long edge, EdgeExport ee) { ee.SetDefaults(); ee.SetColor(Color.Red); return true; }
  }

  [Fact]
  public void SubclassChoosesLabelsColoursAndTypes() {
    using (Db db = new Db())
    using (ByName m = new ByName { Name = db.Name, Hidden = db.City }) {
      db.Graph.Export(db.File("s.graphml"), ExportType.GraphML, m);
      // Prepare and Release each run once for the export.
      Assert.Equal(new[] { 1, 1 }, new[] { m.Prepared, m.Released });
      XElement graph = XDocument.Load(db.File("s.graphml")).Root.Element(G + "graph");
      // ByName doesn't override GetGraph, so the graph label stays empty instead of taking the
      // alias.
      Assert.Equal("", Data(graph, "glabel"));
      Assert.Equal(new[] { "Ann", "O'Brien & <Co> \"x\"", "Eve" }, graph.Elements(G + "node").Select(x => Data(x, "nlabel")));
      List<XElement> edges = graph.Elements(G + "edge").ToList();
      // Only the knows edges remain, in creation order.
      Assert.Equal(db.Knowing.Select(e => "e" + e), edges.Select(x => (string)x.Attribute("id")));
      Assert.All(edges, x => Assert.Equal(Hex(Color.Red), Data(x, "ecolor")));

      db.Graph.Export(db.File("s.dot"), ExportType.Graphviz, m);
      string dot = File.ReadAllText(db.File("s.dot"));
      Assert.StartsWith("graph G {", dot);  // only the undirected edges are left, still undirected after SetDefaults
      // The quotes inside the name are backslash-escaped in the dot label.
      Assert.Equal("\"O'Brien & <Co> \\\"x\\\"\"", Attr(DotLine(dot, "n" + db.People[1] + " ["), "label"));
      Assert.DoesNotContain("n" + db.Cities[0], dot);
    }
  }

  // Sets every field of the records; what it reads back is kept to be checked after the export.
  class Styler : ExportManager {
    /// <summary>
    /// Oids picked by the test, plus what GetGraph and GetNodeType read back from their records.
    /// </summary>
    public long Plain, Refused; public Color Got; public string GraphLabel;
    public override bool GetGraph(GraphExport ge) { ge.SetLabel("G \"1\""); GraphLabel = ge.GetLabel(); return true; }
    public override bool GetNodeType(int type, NodeExport ne) {
      // GetNodeType fills the record every node of the type starts from.
      ne.SetShape(NodeShape.Round); ne.SetFit(false); ne.SetWidth(72); ne.SetHeight(36); ne.SetFontSize(14);
      ne.SetColor(Color.Green); ne.SetLabelColor(Color.Blue); ne.SetLabel("type");
      Got = ne.GetColor();
      return true;
    }
    public override bool GetNode(long node, NodeExport ne) {
      // Returning false throws away what was set here: the refused node is written from its type
      // record, label "type", as the loop below checks.
      if (node == Refused) { ne.SetLabel("refused"); return false; }
      // SetDefaults discards the type record: box, light grey fill, black font, size 10.
      if (node == Plain) { ne.SetDefaults(); ne.SetLabel("plain"); return true; }
      // The base call leaves Eve with the type record too.
      return base.GetNode(node, ne);
    }
    public override bool GetEdgeType(int type, EdgeExport ee) {
      // Every edge type is made undirected, which turns the dot graph into an undirected one.
      ee.SetAsDirected(false); ee.SetWidth(3); ee.SetFontSize(8); ee.SetLabel("e");
      ee.SetColor(Color.Orange); ee.SetLabelColor(Color.Purple);
      return true;
    }
  }

  [Fact]
  public void RecordSettersReachTheFile() {
    using (Db db = new Db())
    using (Styler m = new Styler { Plain = db.People[0], Refused = db.People[1] }) {
      db.Graph.Export(db.File("r.dot"), ExportType.Graphviz, m);
      string dot = File.ReadAllText(db.File("r.dot"));
      // The colour read back from the record is the green just set.
      Assert.Equal(Color.Green.ToArgb(), m.Got.ToArgb());
      Assert.Equal("G \"1\"", m.GraphLabel);
      Assert.Equal("\"G \\\"1\\\"\"", Attr(DotLine(dot, "label="), "label"));
      Assert.StartsWith("graph G {", dot);  // every edge set undirected
      foreach (long n in new[] { db.People[1], db.People[2] }) {
        string line = DotLine(dot, "n" + n + " [");
        // Dot sizes are in inches of 72 points: width 72 gives 1, height 36 gives 0.5; Round is
        // written as ellipse.
        Assert.Equal(new[] { "\"type\"", "ellipse", "\"" + Hex(Color.Green) + "\"", "\"" + Hex(Color.Blue) + "\"", "14", "1", "0.5" },
                     new[] { "label", "shape", "fillcolor", "fontcolor", "fontsize", "width", "height" }.Select(a => Attr(line, a)));
      }
      string plain = DotLine(dot, "n" + db.People[0] + " [");
      // After SetDefaults no width is written, so the capture is empty.
      Assert.Equal(new[] { "\"plain\"", "box", "\"#D3D3D3\"", "\"#000000\"", "10", "" },
                   new[] { "label", "shape", "fillcolor", "fontcolor", "fontsize", "width" }.Select(a => Attr(plain, a)));
      // Undirected edges are joined with --.
      string edge = DotLine(dot, "n" + db.People[0] + " -- n" + db.Cities[0]);
      Assert.Equal(new[] { "\"e\"", "\"" + Hex(Color.Orange) + "\"", "\"" + Hex(Color.Purple) + "\"", "3", "8" },
                   new[] { "label", "color", "fontcolor", "penwidth", "fontsize" }.Select(a => Attr(edge, a)));

      db.Graph.Export(db.File("r.ygraphml"), ExportType.YGraphML, m);
      // The third node is Eve, styled from the type record; YGraphML keeps sizes in points.
      XElement node = XDocument.Load(db.File("r.ygraphml")).Descendants(G + "node").ElementAt(2);
      XElement geo = node.Descendants(Y + "Geometry").Single();
      Assert.Equal(new[] { "72", "36", "ellipse" },
                   new[] { (string)geo.Attribute("width"), (string)geo.Attribute("height"), (string)node.Descendants(Y + "Shape").Single().Attribute("type") });
    }
  }

  [Fact]
  public void ErrorsAndDirectCalls() {
    using (Db db = new Db())
    using (DefaultExport de = new DefaultExport())
    using (EdgeExport ee = new EdgeExport()) {
      // A null manager gives ArgumentNullException, a missing folder IOException, and the unknown
      // export type 7 ApplicationException.
      Assert.Throws<ArgumentNullException>(() => db.Graph.Export(db.File("x.dot"), ExportType.Graphviz, null));
      Assert.Throws<IOException>(() => db.Graph.Export(db.File("no/such/dir/x.dot"), ExportType.GraphML, de));
      Assert.Throws<ApplicationException>(() => db.Graph.Export(db.File("x.dot"), (ExportType)7, de));
      // DefaultExport called directly: it needs the graph from Prepare to name an edge's type.
      Assert.Throws<ApplicationException>(() => de.GetEdge(db.Knowing[0], ee));
      de.Prepare(db.Graph);
      Assert.True(de.GetEdge(db.Knowing[0], ee));
      Assert.Equal("knows", ee.GetLabel());
      // An oid 100 past the edge names no object, so GetEdge is refused.
      Assert.Throws<ApplicationException>(() => de.GetEdge(db.Knowing[0] + 100, ee));
      de.Release();
      // After Release the manager has no graph again, as before Prepare.
      Assert.Throws<ApplicationException>(() => de.GetEdge(db.Knowing[0], ee));
    }
  }
}
