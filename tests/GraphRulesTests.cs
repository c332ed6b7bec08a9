using System;
using System.IO;
using System.Runtime.CompilerServices;
using com.brarevan.dex.gdb;
using Xunit;
using Type = com.brarevan.dex.gdb.Type;

// The engine's error paths: each broken rule becomes an exception and never a crash.
public class GraphRulesTests : IDisposable {
  readonly string dir = Path.Combine(Path.GetTempPath(), "graphrules-" + Guid.NewGuid());
  readonly Dex dex = new Dex(null);

  public GraphRulesTests() { Directory.CreateDirectory(dir); }
  public void Dispose() { dex.Dispose(); try { Directory.Delete(dir, true); } catch (IOException) { } }

  string F(string name) { return Path.Combine(dir, name); }

  [Fact]
  public void DatabaseAndSessionRules() {
    using (Database db = dex.Create(F("a.dex"), "a")) {
      Assert.Throws<ApplicationException>(() => dex.Create(F("a.dex"), "again"));
      Session s = db.NewSession();
      Graph g = s.GetGraph();
      Assert.Throws<ApplicationException>(() => s.Commit());
      s.Begin();
      Assert.Throws<ApplicationException>(() => s.Begin());
      s.Commit();
      Assert.Throws<IOException>(() => g.Backup(F("no/such/folder/x.bak")));
      Assert.Throws<IOException>(() => g.DumpData(F("no/such/folder/x.txt")));
      s.Dispose();
      Assert.Throws<ApplicationException>(() => g.NewNodeType("late"));  // its session is closed
      s = db.NewSession();
      g = s.GetGraph();
      db.Dispose();  // ends its sessions too
      Assert.Throws<ApplicationException>(() => g.FindType("x"));
      Assert.Throws<ApplicationException>(() => s.NewObjects());
      s.Dispose();
      g.Dispose();
      Assert.Throws<ArgumentNullException>(() => g.FindType("x"));  // a disposed handle
    }
    Assert.Throws<IOException>(() => dex.Open(F("missing.dex"), false));
    File.WriteAllText(F("junk.dex"), "not a database");
    Assert.Throws<IOException>(() => dex.Open(F("junk.dex"), true));
    Assert.Throws<IOException>(() => dex.Restore(F("r.dex"), F("missing.bak")));
    Assert.Throws<ApplicationException>(() => dex.Restore(F("a.dex"), F("a.dex")));
    using (Database ro = dex.Open(F("a.dex"), true))
    using (Session s = ro.NewSession()) {
      Graph g = s.GetGraph();
      Assert.Throws<ApplicationException>(() => g.NewNodeType("t"));
      Assert.Throws<ApplicationException>(() => g.NewAttribute(Type.GlobalType, "x", DataType.Long, AttributeKind.Basic));
    }
  }

  [Fact]
  public void SchemaRules() {
    using (Database db = dex.Create(F("s.dex"), "s"))
    using (Session s = db.NewSession()) {
      Graph g = s.GetGraph();
      int a = g.NewNodeType("a"), b = g.NewNodeType("b"), e = g.NewEdgeType("e", true, false);
      int ab = g.NewRestrictedEdgeType("ab", a, b, false);
      Assert.Throws<ApplicationException>(() => g.NewNodeType("a"));
      Assert.Throws<ApplicationException>(() => g.NewEdgeType("b", false, false));
      Assert.Throws<ApplicationException>(() => g.NewRestrictedEdgeType("x", e, b, false));
      Assert.Throws<ApplicationException>(() => g.NewNode(e));
      Assert.Throws<ApplicationException>(() => g.NewNode(99));
      long na = g.NewNode(a), nb = g.NewNode(b);
      Assert.Throws<ApplicationException>(() => g.NewEdge(a, na, nb));
      Assert.Throws<ApplicationException>(() => g.NewEdge(ab, nb, na));  // a wrong end
      long edge = g.NewEdge(ab, na, nb);
      Assert.Throws<ApplicationException>(() => g.NewEdge(e, na, edge));  // an end that is no node
      int name = g.NewAttribute(a, "name", DataType.String, AttributeKind.Basic);
      Assert.Throws<ApplicationException>(() => g.NewAttribute(a, "name", DataType.Integer, AttributeKind.Basic));
      Assert.Throws<ApplicationException>(() => g.NewAttribute(77, "name", DataType.Integer, AttributeKind.Basic));
      Assert.Throws<ApplicationException>(() => g.NewAttribute(a, "n2", DataType.Integer, AttributeKind.Basic, new Value().SetString("x")));
      Assert.Throws<ApplicationException>(() => g.FindAttribute(77, "name"));
      Assert.Throws<ApplicationException>(() => g.GetType(77));
      Assert.Throws<ApplicationException>(() => g.GetAttribute(77));
      g.SetAttribute(g.NewNode(a), name, new Value().SetString("same"));
      g.SetAttribute(na, name, new Value().SetString("same"));
      Assert.Throws<ApplicationException>(() => g.IndexAttribute(name, AttributeKind.Unique));  // duplicates
      Assert.Throws<ApplicationException>(() => g.RemoveType(b));  // has objects
      int empty = g.NewNodeType("empty");
      g.NewAttribute(empty, "x", DataType.Long, AttributeKind.Basic);
      Assert.Throws<ApplicationException>(() => g.RemoveType(empty));  // has an attribute
      g.RemoveAttribute(name);
      Assert.Throws<ApplicationException>(() => g.GetAttribute(na, name));
    }
  }

  [Fact]
  public void DataAndValueRules() {
    using (Database db = dex.Create(F("d.dex"), "d"))
    using (Session s = db.NewSession()) {
      Graph g = s.GetGraph();
      int n = g.NewNodeType("n"), m = g.NewNodeType("m"), e = g.NewEdgeType("e", true, false);
      int key = g.NewAttribute(n, "key", DataType.Integer, AttributeKind.Unique);
      int text = g.NewAttribute(n, "text", DataType.Text, AttributeKind.Basic);
      long a = g.NewNode(n), b = g.NewNode(n), c = g.NewNode(m);
      g.SetAttribute(a, key, new Value().SetInteger(1));
      Assert.Throws<ApplicationException>(() => g.SetAttribute(b, key, new Value().SetInteger(1)));  // duplicate
      Assert.Throws<ApplicationException>(() => g.SetAttribute(b, key, new Value().SetLong(2)));     // wrong type
      Assert.Throws<ApplicationException>(() => g.SetAttribute(c, key, new Value().SetInteger(2)));  // wrong object type
      Assert.Throws<ApplicationException>(() => g.SetAttribute(12345, key, new Value().SetInteger(2)));
      Assert.Throws<ApplicationException>(() => g.SetAttribute(a, text, new Value().SetString("t")));
      Assert.Throws<ApplicationException>(() => g.GetAttribute(a, text));
      Assert.Throws<ApplicationException>(() => g.GetAttributeText(a, key));
      using (TextStream t = new TextStream(false)) Assert.Throws<ApplicationException>(() => t.Write(new[] { 'x' }, 1));
      Assert.Throws<ApplicationException>(() => g.NewEdge(e, key, new Value().SetInteger(1), key, new Value().SetInteger(5)));
      long edge = g.NewEdge(e, a, b);
      Assert.Throws<ApplicationException>(() => g.GetEdgePeer(edge, c));
      Assert.Throws<ApplicationException>(() => g.GetEdgeData(a));
      Assert.Throws<ApplicationException>(() => g.Drop(999));

      Value v = new Value();
      Assert.Throws<ApplicationException>(() => v.SetTimestamp(2021, 2, 29, 0, 0, 0, 0));
      Assert.Throws<ApplicationException>(() => v.SetTimestamp(2021, 13, 1, 0, 0, 0, 0));
      Assert.Throws<ApplicationException>(() => v.SetString(new string('x', Value.MaxLengthString + 1)));
      Assert.Throws<ApplicationException>(() => new Value().SetInteger(1).Compare(new Value().SetString("1")));
      Assert.Throws<ApplicationException>(() => new Value().SetInteger(1).GetString());
      Assert.True(new Value().Compare(new Value().SetInteger(-5)) < 0);  // null first
      Assert.False(new Value().SetInteger(1).Equals(new Value().SetLong(1)));
      Assert.Throws<ArgumentNullException>(() => new Value().Compare(null));
    }
  }

  [Fact]
  public void QueryAndSetRules() {
    using (Database db = dex.Create(F("q.dex"), "q"))
    using (Session s = db.NewSession()) {
      Graph g = s.GetGraph();
      int n = g.NewNodeType("n"), e = g.NewEdgeType("e", true, false);
      int num = g.NewAttribute(n, "num", DataType.Integer, AttributeKind.Basic);
      int str = g.NewAttribute(n, "str", DataType.String, AttributeKind.Basic);
      long a = g.NewNode(n), b = g.NewNode(n), edge = g.NewEdge(e, a, b);
      Value one = new Value().SetInteger(1);
      Assert.Throws<ApplicationException>(() => g.Select(num, Condition.Between, one));
      Assert.Throws<ApplicationException>(() => g.Select(num, Condition.Equal, one, one));
      Assert.Throws<ApplicationException>(() => g.Select(num, Condition.Like, one));
      Assert.Throws<ApplicationException>(() => g.Select(num, Condition.Equal, new Value().SetString("1")));
      Assert.Throws<ApplicationException>(() => g.Select(str, Condition.RegExp, new Value().SetString("(")));
      Assert.Throws<ApplicationException>(() => g.FindObject(num, new Value().SetDouble(1)));
      Assert.Throws<ApplicationException>(() => g.Explode(a, n, EdgesDirection.Any));  // not an edge type
      Assert.Throws<ApplicationException>(() => g.Neighbors(edge, e, EdgesDirection.Any));  // not a node
      Assert.Throws<ApplicationException>(() => g.Tails(g.Select(n)));  // nodes are no edges
      Assert.Throws<ApplicationException>(() => g.GetValues(99));
      Assert.Throws<ArgumentNullException>(() => g.Drop((Objects)null));

      Objects empty = s.NewObjects(), some = s.NewObjects();
      some.Add(3);
      Assert.Throws<ApplicationException>(() => empty.Any());
      Assert.Throws<ApplicationException>(() => some.IteratorFromElement(4));
      Assert.Throws<ArgumentNullException>(() => Objects.CombineUnion(null, some));
      using (ObjectsIterator it = empty.Iterator()) Assert.Throws<ApplicationException>(() => it.Next());
      using (OIDList l = new OIDList())
      using (OIDListIterator it = l.Iterator()) Assert.Throws<ApplicationException>(() => it.Next());
      empty.Dispose(); some.Dispose();
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  void Abandon() {
    Database db = dex.Create(F("f.dex"), "f");
    Session s = db.NewSession();
    Graph g = s.GetGraph();
    int t = g.NewNodeType("t");
    int at = g.NewSessionAttribute(t, DataType.String, AttributeKind.Basic);
    long x = g.NewNode(t);
    g.SetAttribute(x, at, new Value().SetString("gone"));
    Objects o = g.Select(t);
    ObjectsIterator it = o.Iterator();
    Values vs = g.GetValues(at);
    ValuesIterator vi = vs.Iterator(Order.Ascendent);
    Value fromIterator = vi.Next();
    AttributeStatistics st = g.GetAttributeStatistics(at, false);
    Value min = st.GetMin();
    TextStream ts = new TextStream(false);
    db.Dispose();  // the database goes first; the rest is left to the finalizers
    Assert.Throws<ApplicationException>(() => g.NewNode(t));
  }

  [Fact]
  public void FinalizersInAnyOrderNeverCrash() {
    for (int i = 0; i < 3; i++) { Abandon(); File.Delete(F("f.dex")); }
    GC.Collect();
    GC.WaitForPendingFinalizers();
    GC.Collect();
    using (Database db = dex.Create(F("f.dex"), "f"))
    using (Session s = db.NewSession()) Assert.Equal(0, s.GetGraph().CountNodes());
  }
}
