/*
 * xUnit checks of the graph algorithms against small hand-built graphs. Every Fact creates a Db, a
 * fresh database in its own temp folder with one session and graph, and often fills it through
 * Sample. Each test then runs traversals, contexts, shortest paths or component searches and
 * compares visit order, depths, object ids and costs with the expected ones. Walk and the Ids
 * overloads drain results into strings or arrays and dispose what they consume, so tests can pass
 * results inline; Visit builds the expected strings. ErrorPaths checks that bad input raises
 * ApplicationException or ArgumentNullException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using com.brarevan.dex.algorithms;
using com.brarevan.dex.gdb;
using Xunit;

public class AlgorithmTests {
  // A fresh database in its own temp folder, with one session and its graph.
  sealed class Db : IDisposable {
    /// <summary>
    /// Path names the database file and hides System.IO.Path inside this class, which is why the
    /// constructor spells the type out in full.
    /// </summary>
    public readonly string Dir, Path;
    public Dex Dex; public Database Database; public Session Session; public Graph Graph;
    public Db() {
      Dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "algo-" + Guid.NewGuid());
      Directory.CreateDirectory(Dir);
      Path = System.IO.Path.Combine(Dir, "test.dex");
      Dex = new Dex(new DexConfig());
      Database = Dex.Create(Path, "algo");
      Attach();
    }
    void Attach() { Session = Database.NewSession(); Graph = Session.GetGraph(); }
    /// <summary>
    /// Keeps the Dex instance but disposes graph, session and database, then opens the same file
    /// and attaches a new session, so a test can read back what was stored before.
    /// </summary>
    public void Reopen() {
      Graph.Dispose(); Session.Dispose(); Database.Dispose();
      Database = Dex.Open(Path, false);
      Attach();
    }
    /// <summary>
    /// The folder is deleted last, after every handle onto the database has been disposed.
    /// </summary>
    public void Dispose() {
      Graph.Dispose(); Session.Dispose(); Database.Dispose(); Dex.Dispose();
      Directory.Delete(Dir, true);
    }
  }

  // Nodes a..e of type N and m of type M; directed E edges a->b, a->c, b->d, c->d, d->e, a->m.
  sealed class Sample {
    public int N, M, E; public long a, b, c, d, e, m, ab, ac, bd, cd, de;
    public Sample(Graph g) {
      N = g.NewNodeType("N"); M = g.NewNodeType("M"); E = g.NewEdgeType("E", true, false);
      a = g.NewNode(N); b = g.NewNode(N); c = g.NewNode(N); d = g.NewNode(N); e = g.NewNode(N); m = g.NewNode(M);
      ab = g.NewEdge(E, a, b); ac = g.NewEdge(E, a, c); bd = g.NewEdge(E, b, d); cd = g.NewEdge(E, c, d);
      de = g.NewEdge(E, d, e); g.NewEdge(E, a, m);
    }
  }

  /// <summary>
  /// Reads the depth right after each Next, giving "oid:depth" for each visited node. It disposes
  /// the traversal, so callers may pass a new one inline.
  /// </summary>
  static string Walk(Traversal t) {
    var r = new List<string>();
    while (t.HasNext()) { long n = t.Next(); r.Add(n + ":" + t.GetCurrentDepth()); }
    t.Dispose();
    return string.Join(" ", r);
  }

  /// <summary>
  /// Takes flat node, depth pairs: Visit(a, 0, b, 1) gives "a:0 b:1", matching Walk's format. An
  /// odd count throws at nodeDepth[i + 1].
  /// </summary>
  static string Visit(params long[] nodeDepth) {
    var r = new List<string>();
    for (int i = 0; i < nodeDepth.Length; i += 2) r.Add(nodeDepth[i] + ":" + nodeDepth[i + 1]);
    return string.Join(" ", r);
  }

  /// <summary>
  /// Disposes the Objects it drains, so results of Compute or GetNodes can be passed straight in.
  /// </summary>
  static long[] Ids(Objects o) {
    var r = new List<long>();
    using (ObjectsIterator it = o.Iterator()) while (it.HasNext()) r.Add(it.Next());
    o.Dispose();
    return r.ToArray();
  }

  static long[] Ids(OIDList l) {
    var r = new List<long>();
    OIDListIterator it = l.Iterator();
    while (it.HasNext()) r.Add(it.Next());
    it.Dispose();
    return r.ToArray();
  }

  /// <summary>
  /// Limits the walk to node type N, which leaves out m, and to E edges in the given direction. It
  /// returns the same traversal, typed as T.
  /// </summary>
  static T Setup<T>(T t, Sample s, EdgesDirection dir) where T : Traversal {
    t.AddNodeType(s.N); t.AddEdgeType(s.E, dir);
    return t;
  }

  [Fact]
  public void TraversalsVisitInOrderWithDepthsAndLimits() {
    using var db = new Db();
    var s = new Sample(db.Graph);
    var S = db.Session;
    // m is reachable from a, but its type M is not added.
    Assert.Equal(Visit(s.a, 0, s.b, 1, s.c, 1, s.d, 2, s.e, 3), Walk(Setup(new TraversalBFS(S, s.a), s, EdgesDirection.Outgoing)));
    // DFS goes deep before wide: a, b, d, e, then back to c at depth 1. d is not visited again
    // from c.
    Assert.Equal(Visit(s.a, 0, s.b, 1, s.d, 2, s.e, 3, s.c, 1), Walk(Setup(new TraversalDFS(S, s.a), s, EdgesDirection.Outgoing)));
    var hops = Setup(new TraversalBFS(S, s.a), s, EdgesDirection.Outgoing);
    // With a limit of 2 hops, e at depth 3 is dropped.
    hops.SetMaximumHops(2);
    Assert.Equal(Visit(s.a, 0, s.b, 1, s.c, 1, s.d, 2), Walk(hops));
    // From d, Outgoing reaches only e; Ingoing goes back to a.
    Assert.Equal(Visit(s.d, 0, s.e, 1), Walk(Setup(new TraversalDFS(S, s.d), s, EdgesDirection.Outgoing)));
    // Ingoing edges lead from d back to b and c at depth 1, then from b to a at depth 2. a is
    // reached only once.
    Assert.Equal(Visit(s.d, 0, s.b, 1, s.c, 1, s.a, 2), Walk(Setup(new TraversalBFS(S, s.d), s, EdgesDirection.Ingoing)));
    // Any direction, but with node b and edge cd excluded. From a only c is left, via ac, since d
    // was reachable only through b or cd, and m's type is not added.
    var excl = Setup(new TraversalBFS(S, s.a), s, EdgesDirection.Any);
    // The walk runs after these sets are disposed, so the traversal does not need them once the
    // exclusions are set.
    using (Objects nodes = S.NewObjects()) using (Objects edges = S.NewObjects()) {
      nodes.Add(s.b); edges.Add(s.cd);
      excl.ExcludeNodes(nodes); excl.ExcludeEdges(edges);
    }
    Assert.Equal(Visit(s.a, 0, s.c, 1), Walk(excl));
    // Undirected L edges r-p, q-p, r-q, t-r, made out of oid order: neighbours go by ascending oid,
    // and DFS stays a preorder with a hop limit: r, entered at depth 2 under q, is not expanded.
    int P = db.Graph.NewNodeType("P"), L = db.Graph.NewEdgeType("L", false, false);
    long p = db.Graph.NewNode(P), q = db.Graph.NewNode(P), r = db.Graph.NewNode(P), t = db.Graph.NewNode(P);
    db.Graph.NewEdge(L, r, p); db.Graph.NewEdge(L, q, p); db.Graph.NewEdge(L, r, q); db.Graph.NewEdge(L, t, r);
    var dfs = new TraversalDFS(S, p);
    dfs.AddNodeType(P); dfs.AddEdgeType(L, EdgesDirection.Outgoing); dfs.SetMaximumHops(2);
    // Oids rise p < q < r < t. From p the neighbours are q and r, and q comes first. From q, r is
    // entered at depth 2 and not expanded, so t, reachable only via r, never appears, and r is not
    // visited twice.
    Assert.Equal(Visit(p, 0, q, 1, r, 2), Walk(dfs));
  }

  [Fact]
  public void ContextWithinAndAtHops() {
    using var db = new Db();
    var s = new Sample(db.Graph);
    using (var ctx = new Context(db.Session, s.a)) {
      ctx.AddNodeType(s.N); ctx.AddEdgeType(s.E, EdgesDirection.Any);
      // true counts every node within 2 hops except a: b and c at 1, d at 2. false keeps only
      // nodes exactly 2 hops away, here d.
      ctx.SetMaximumHops(2, true);
      Assert.Equal(new[] { s.b, s.c, s.d }, Ids(ctx.Compute()));
      ctx.SetMaximumHops(2, false);
      Assert.Equal(new[] { s.d }, Ids(ctx.Compute()));
    }
    using (var nt = new TypeList(new[] { s.N })) using (var et = new TypeList(new[] { s.E })) {
      Assert.Equal(new[] { s.b, s.c, s.d }, Ids(Context.Compute(db.Session, s.a, nt, et, EdgesDirection.Outgoing, 2, true)));
      Assert.Equal(new[] { s.e }, Ids(Context.Compute(db.Session, s.a, nt, et, EdgesDirection.Outgoing, 3, false)));
    }
    // A null list stands for every type, so m of type M comes in.
    Assert.Equal(new[] { s.b, s.c, s.m }, Ids(Context.Compute(db.Session, s.a, null, null, EdgesDirection.Outgoing, 1, true)));
  }

  [Fact]
  public void ShortestPathBFSInHops() {
    using var db = new Db();
    var s = new Sample(db.Graph);
    using (var sp = new SinglePairShortestPathBFS(db.Session, s.a, s.e)) {
      sp.AddAllNodeTypes(); sp.AddEdgeType(s.E, EdgesDirection.Outgoing);
      sp.Run();
      // Two 3-hop paths exist, through b or through c, and the expected one goes through b. The
      // cost counts hops, so it is 3.0.
      Assert.True(sp.Exists());
      Assert.Equal(new[] { s.a, s.b, s.d, s.e }, Ids(sp.GetPathAsNodes()));
      Assert.Equal(new[] { s.ab, s.bd, s.de }, Ids(sp.GetPathAsEdges()));
      Assert.Equal(3.0, sp.GetCost());
      // The only path has 3 hops.
      sp.SetMaximumHops(2);
      sp.Run();
      Assert.False(sp.Exists());
      Assert.Empty(Ids(sp.GetPathAsNodes()));
    }
    using (var back = new SinglePairShortestPathBFS(db.Session, s.e, s.a)) {
      back.AddAllNodeTypes(); back.AddEdgeType(s.E, EdgesDirection.Outgoing);
      back.Run();
      // Outgoing edges never lead from e back to a, so there is no path, the cost is -1.0 and the
      // lists are empty.
      Assert.False(back.Exists());
      Assert.Equal(-1.0, back.GetCost());
      Assert.Empty(Ids(back.GetPathAsEdges()));
    }
  }

  [Fact]
  public void DijkstraTakesTheCheapestPath() {
    using var db = new Db();
    Graph g = db.Graph;
    int city = g.NewNodeType("City"), road = g.NewEdgeType("Road", true, false), ferry = g.NewEdgeType("Ferry", false, false);
    int km = g.NewAttribute(road, "km", DataType.Double, AttributeKind.Basic);
    long src = g.NewNode(city), x = g.NewNode(city), y = g.NewNode(city), dst = g.NewNode(city);
    // The ferry edge runs from y to x, but it is undirected and added with Any, so the path can
    // use it from x to y.
    long direct = g.NewEdge(road, src, dst), sx = g.NewEdge(road, src, x), xy = g.NewEdge(ferry, y, x), yd = g.NewEdge(road, y, dst);
    var v = new Value();
    g.SetAttribute(direct, km, v.SetDouble(10)); g.SetAttribute(sx, km, v.SetDouble(2)); g.SetAttribute(yd, km, v.SetDouble(1));
    v.Dispose();
    using var sp = new SinglePairShortestPathDijkstra(db.Session, src, dst);
    sp.AddNodeType(city);
    sp.AddWeightedEdgeType(road, EdgesDirection.Outgoing, km);
    sp.AddEdgeType(ferry, EdgesDirection.Any);
    // Ferry edges cost 3 each. src->x 2, x->y 3 and y->dst 1 sum to 6, below the direct edge's 10.
    sp.SetUnweightedEdgeCost(3);
    sp.Run();
    Assert.True(sp.Exists());
    Assert.Equal(new[] { src, x, y, dst }, Ids(sp.GetPathAsNodes()));
    Assert.Equal(new[] { sx, xy, yd }, Ids(sp.GetPathAsEdges()));
    Assert.Equal(6.0, sp.GetCost());
    // The cheaper path has 3 hops, so a 2-hop limit leaves only the direct edge, at 10.
    sp.SetMaximumHops(2);
    sp.Run();
    Assert.Equal(new[] { direct }, Ids(sp.GetPathAsEdges()));
    Assert.Equal(10.0, sp.GetCost());
  }

  [Fact]
  public void WeakComponents() {
    using var db = new Db();
    Graph g = db.Graph;
    int n = g.NewNodeType("N"), e = g.NewEdgeType("E", true, false);
    long n1 = g.NewNode(n), n2 = g.NewNode(n), n3 = g.NewNode(n), n4 = g.NewNode(n), n5 = g.NewNode(n), n6 = g.NewNode(n);
    // Directions are ignored: n1->n2 and n3->n2 join n1, n2 and n3, and n5->n4 joins n4 and n5. n6
    // has no edge and stays alone, giving 3 components numbered 0, 1 and 2.
    g.NewEdge(e, n1, n2); g.NewEdge(e, n3, n2); g.NewEdge(e, n5, n4);
    using var wc = new WeakConnectivityDFS(db.Session);
    wc.AddAllNodeTypes(); wc.AddEdgeType(e);
    wc.Run();
    using ConnectedComponents cc = wc.GetConnectedComponents();
    Assert.Equal(3, cc.GetCount());
    Assert.Equal(new long[] { 0, 0, 0, 1, 1, 2 }, Array.ConvertAll(new[] { n1, n2, n3, n4, n5, n6 }, cc.GetConnectedComponent));
    Assert.Equal(new[] { n4, n5 }, Ids(cc.GetNodes(1)));
    Assert.Equal(3, cc.GetSize(0));
    Assert.Equal(1, cc.GetSize(2));
  }

  [Fact]
  public void StrongComponentsMaterializedAndReadAfterReopen() {
    using var db = new Db();
    Graph g = db.Graph;
    int n = g.NewNodeType("N"), e = g.NewEdgeType("E", true, false);
    long a = g.NewNode(n), b = g.NewNode(n), c = g.NewNode(n), d = g.NewNode(n), t = g.NewNode(n);
    // a->b->c->a is a cycle and forms one component. c->d and d->t have no way back, so d and t
    // are single-node components: 3 in all.
    g.NewEdge(e, a, b); g.NewEdge(e, b, c); g.NewEdge(e, c, a); g.NewEdge(e, c, d); g.NewEdge(e, d, t);
    long[] all = { a, b, c, d, t }, expected = { 0, 0, 0, 1, 2 };
    using (var sc = new StrongConnectivityGabow(db.Session)) {
      sc.AddNodeType(n); sc.AddEdgeType(e, EdgesDirection.Outgoing);
      // The materialized attribute "scc" stores each node's component. That lets the
      // ConnectedComponents built from its name after Reopen read the same result without
      // rerunning.
      sc.SetMaterializedAttribute("scc");
      sc.Run();
      using ConnectedComponents cc = sc.GetConnectedComponents();
      Assert.Equal(3, cc.GetCount());
      Assert.Equal(expected, Array.ConvertAll(all, cc.GetConnectedComponent));
      Assert.Equal(new[] { a, b, c }, Ids(cc.GetNodes(0)));
    }
    db.Reopen();
    using (var cc = new ConnectedComponents(db.Session, "scc")) {
      Assert.Equal(3, cc.GetCount());
      Assert.Equal(expected, Array.ConvertAll(all, cc.GetConnectedComponent));
      Assert.Equal(3, cc.GetSize(0));
    }
  }

  [Fact]
  public void ErrorPaths() {
    using var db = new Db();
    Graph g = db.Graph;
    int n = g.NewNodeType("N"), other = g.NewNodeType("O"), e = g.NewEdgeType("E", true, false);
    int w = g.NewAttribute(e, "w", DataType.Integer, AttributeKind.Basic);
    long a = g.NewNode(n), b = g.NewNode(n), o = g.NewNode(other);
    long ab = g.NewEdge(e, a, b);
    var v = new Value();
    g.SetAttribute(ab, w, v.SetInteger(-4));
    v.Dispose();
    // A node outside the run (its type was not added) has no component.
    using (var wc = new WeakConnectivityDFS(db.Session)) {
      Assert.Throws<ApplicationException>(() => wc.GetConnectedComponents());
      wc.AddNodeType(n); wc.AddAllEdgeTypes();
      wc.Run();
      using ConnectedComponents cc = wc.GetConnectedComponents();
      Assert.Throws<ApplicationException>(() => cc.GetConnectedComponent(o));
      // Only a and b are in the run, joined by ab, so there is one component and index 5 does not
      // exist.
      Assert.Throws<ApplicationException>(() => cc.GetNodes(5));
    }
    // A negative edge weight stops Dijkstra; so does a negative unweighted cost.
    using (var sp = new SinglePairShortestPathDijkstra(db.Session, a, b)) {
      sp.AddAllNodeTypes(); sp.AddWeightedEdgeType(e, EdgesDirection.Outgoing, w);
      // ab weighs -4, so Run throws.
      Assert.Throws<ApplicationException>(() => sp.Run());
      Assert.Throws<ApplicationException>(() => sp.SetUnweightedEdgeCost(-1));
    }
    // Unknown or wrong objects and types, a missing materialized attribute, a null session.
    Assert.Throws<ApplicationException>(() => new TraversalBFS(db.Session, 999999));
    // ab is an edge, not a node, so it cannot start a context.
    Assert.Throws<ApplicationException>(() => new Context(db.Session, ab));
    using (var t = new TraversalDFS(db.Session, a)) {
      Assert.Throws<ApplicationException>(() => t.AddEdgeType(n, EdgesDirection.Any));
      t.AddNodeType(n);
      // With no edge type added, the walk yields only a, and a further Next throws.
      Assert.Equal(a, t.Next());
      Assert.Throws<ApplicationException>(() => t.Next());
    }
    Assert.Throws<ApplicationException>(() => new ConnectedComponents(db.Session, "none"));
    Assert.Throws<ArgumentNullException>(() => new StrongConnectivityGabow(null));
  }
}
