/*
 * Drives the engine into refusals and checks each one comes back as an exception of the expected
 * type: ApplicationException for broken rules, IOException for file problems and
 * ArgumentNullException for nulls and disposed handles. The areas are databases and sessions,
 * schema, attribute data and Values, queries and sets, and finalization of handles left
 * undisposed. Each instance owns a Dex built with a null config and a GUID-named temp folder, both
 * released in Dispose.
 */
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

  static Value I(int x) { return new Value().SetInteger(x); }
  static Value S(string x) { return new Value().SetString(x); }
  static void Refused(Action a) { Assert.Throws<ApplicationException>(a); }

  string F(string name) { return Path.Combine(dir, name); }

  [Fact]
  public void DatabaseAndSessionRules() {
    using (Database db = dex.Create(F("a.dex"), "a")) {
      // Creating over an existing database file is refused.
      Refused(() => dex.Create(F("a.dex"), "again"));
      Session s = db.NewSession();
      Graph g = s.GetGraph();
      // Commit needs a Begin first, and a second Begin while one is open is refused.
      Refused(() => s.Commit());
      s.Begin();
      Refused(() => s.Begin());
      s.Commit();
      // Backup and dump into a missing folder are file errors, not rule errors.
      Assert.Throws<IOException>(() => g.Backup(F("no/such/folder/x.bak")));
      Assert.Throws<IOException>(() => g.DumpData(F("no/such/folder/x.txt")));
      s.Dispose();
      Refused(() => g.NewNodeType("late"));  // its session is closed
      s = db.NewSession();
      g = s.GetGraph();
      db.Dispose();  // ends its sessions too
      Refused(() => g.FindType("x"));
      Refused(() => s.NewObjects());
      s.Dispose();
      g.Dispose();
      Assert.Throws<ArgumentNullException>(() => g.FindType("x"));  // a disposed handle
    }
    Assert.Throws<IOException>(() => dex.Open(F("missing.dex"), false));
    File.WriteAllText(F("junk.dex"), "not a database");
    // A file that isn't a database gives IOException even when opened read-only.
    Assert.Throws<IOException>(() => dex.Open(F("junk.dex"), true));
    Assert.Throws<IOException>(() => dex.Restore(F("r.dex"), F("missing.bak")));
    // A missing backup is a file error; restoring onto an existing database file is a refused
    // rule.
    Refused(() => dex.Restore(F("a.dex"), F("a.dex")));
    using (Database ro = dex.Open(F("a.dex"), true))
    using (Session s = ro.NewSession()) {
      Graph g = s.GetGraph();
      // A read-only database refuses schema changes, global attributes included.
      Refused(() => g.NewNodeType("t"));
      Refused(() => g.NewAttribute(Type.GlobalType, "x", DataType.Long, AttributeKind.Basic));
    }
  }

  [Fact]
  public void SchemaRules() {
    using (Database db = dex.Create(F("s.dex"), "s"))
    using (Session s = db.NewSession()) {
      Graph g = s.GetGraph();
      int a = g.NewNodeType("a"), b = g.NewNodeType("b"), e = g.NewEdgeType("e", true, false);
      int ab = g.NewRestrictedEdgeType("ab", a, b, false);
      Refused(() => g.NewNodeType("a"));
      // Type names are shared across node and edge types: b is already a node type.
      Refused(() => g.NewEdgeType("b", false, false));
      // A restricted edge's ends must be node types.
      Refused(() => g.NewRestrictedEdgeType("x", e, b, false));
      Refused(() => g.NewNode(e));
      Refused(() => g.NewNode(99));
      long na = g.NewNode(a), nb = g.NewNode(b);
      // A node type can't create an edge.
      Refused(() => g.NewEdge(a, na, nb));
      Refused(() => g.NewEdge(ab, nb, na));  // a wrong end
      long edge = g.NewEdge(ab, na, nb);
      Refused(() => g.NewEdge(e, na, edge));  // an end that is no node
      int name = g.NewAttribute(a, "name", DataType.String, AttributeKind.Basic);
      // A duplicate name on the same type, an unknown type and a default of the wrong data type
      // are each refused.
      Refused(() => g.NewAttribute(a, "name", DataType.Integer, AttributeKind.Basic));
      Refused(() => g.NewAttribute(77, "name", DataType.Integer, AttributeKind.Basic));
      Refused(() => g.NewAttribute(a, "n2", DataType.Integer, AttributeKind.Basic, S("x")));
      Refused(() => g.FindAttribute(77, "name"));
      Refused(() => g.GetType(77));
      Refused(() => g.GetAttribute(77));
      g.SetAttribute(g.NewNode(a), name, S("same"));
      g.SetAttribute(na, name, S("same"));
      // Two nodes hold "same", so a Unique index can't be built.
      Refused(() => g.IndexAttribute(name, AttributeKind.Unique));  // duplicates
      Refused(() => g.RemoveType(b));  // has objects
      int empty = g.NewNodeType("empty");
      g.NewAttribute(empty, "x", DataType.Long, AttributeKind.Basic);
      Refused(() => g.RemoveType(empty));  // has an attribute
      g.RemoveAttribute(name);
      Refused(() => g.GetAttribute(na, name));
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
      g.SetAttribute(a, key, I(1));
      Refused(() => g.SetAttribute(b, key, I(1)));  // duplicate
      Refused(() => g.SetAttribute(b, key, new Value().SetLong(2)));     // wrong type
      Refused(() => g.SetAttribute(c, key, I(2)));  // wrong object type
      Refused(() => g.SetAttribute(12345, key, I(2)));
      // Text attributes are reached only through TextStream: plain Set and Get are refused, and
      // GetAttributeText is refused for a non-Text attribute.
      Refused(() => g.SetAttribute(a, text, S("t")));
      Refused(() => g.GetAttribute(a, text));
      Refused(() => g.GetAttributeText(a, key));
      Refused(() => g.GetAttributeStatistics(text, false));  // no Text Values handed out
      // A stream not attached to any attribute refuses writes.
      using (TextStream t = new TextStream(false)) Refused(() => t.Write(new[] { 'x' }, 1));
      // No node has key 5, so the head can't be found by value.
      Refused(() => g.NewEdge(e, key, I(1), key, I(5)));
      long edge = g.NewEdge(e, a, b);
      // c is no end of this edge.
      Refused(() => g.GetEdgePeer(edge, c));
      Refused(() => g.GetEdgeData(a));
      Refused(() => g.Drop(999));

      Value v = new Value();
      // 2021 has no 29 February and no month 13.
      Refused(() => v.SetTimestamp(2021, 2, 29, 0, 0, 0, 0));
      Refused(() => v.SetTimestamp(2021, 13, 1, 0, 0, 0, 0));
      // One character over the limit is refused.
      Refused(() => v.SetString(new string('x', Value.MaxLengthString + 1)));
      // Values of different data types don't compare.
      Refused(() => I(1).Compare(S("1")));
      Refused(() => I(1).GetString());
      Assert.True(new Value().Compare(I(-5)) < 0);  // null first
      // Integer 1 and Long 1 are not Equal: the data type counts.
      Assert.False(I(1).Equals(new Value().SetLong(1)));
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
      Value one = I(1);
      // Between needs two values and Equal takes one; Like needs a string, an Integer attribute
      // refuses a string value, and "(" is no valid pattern.
      Refused(() => g.Select(num, Condition.Between, one));
      Refused(() => g.Select(num, Condition.Equal, one, one));
      Refused(() => g.Select(num, Condition.Like, one));
      Refused(() => g.Select(num, Condition.Equal, S("1")));
      Refused(() => g.Select(str, Condition.RegExp, S("(")));
      Refused(() => g.FindObject(num, new Value().SetDouble(1)));
      Refused(() => g.Explode(a, n, EdgesDirection.Any));  // not an edge type
      Refused(() => g.Neighbors(edge, e, EdgesDirection.Any));  // not a node
      Refused(() => g.Tails(g.Select(n)));  // nodes are no edges
      Refused(() => g.GetValues(99));
      Assert.Throws<ArgumentNullException>(() => g.Drop((Objects)null));

      Objects empty = s.NewObjects(), some = s.NewObjects();
      some.Add(3);
      // Any on an empty set is refused, as is starting an iterator at an element not in the set.
      Refused(() => empty.Any());
      Refused(() => some.IteratorFromElement(4));
      Assert.Throws<ArgumentNullException>(() => Objects.CombineUnion(null, some));
      // Next past the end is refused on both iterator kinds.
      using (ObjectsIterator it = empty.Iterator()) Refused(() => it.Next());
      using (OIDList l = new OIDList())
      using (OIDListIterator it = l.Iterator()) Refused(() => it.Next());
      empty.Dispose(); some.Dispose();
    }
  }

  /// <summary>
  /// NoInlining keeps these locals in this method's own frame, so once it returns nothing reachable
  /// holds them and the collector can finalize them.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  void Abandon() {
    Database db = dex.Create(F("f.dex"), "f");
    Session s = db.NewSession();
    Graph g = s.GetGraph();
    int t = g.NewNodeType("t");
    int at = g.NewSessionAttribute(t, DataType.String, AttributeKind.Basic);
    long x = g.NewNode(t);
    g.SetAttribute(x, at, S("gone"));
    Objects o = g.Select(t);
    ObjectsIterator it = o.Iterator();
    Values vs = g.GetValues(at);
    ValuesIterator vi = vs.Iterator(Order.Ascendent);
    Value fromIterator = vi.Next();
    AttributeStatistics st = g.GetAttributeStatistics(at, false);
    Value min = st.GetMin();
    TextStream ts = new TextStream(false);
    db.Dispose();  // the database goes first; the rest is left to the finalizers
    Refused(() => g.NewNode(t));
  }

  [Fact]
  public void FinalizersInAnyOrderNeverCrash() {
    // Three rounds leave three sets of handles; the file is deleted each time so the next Create
    // on the path isn't refused.
    for (int i = 0; i < 3; i++) { Abandon(); File.Delete(F("f.dex")); }
    // A second Collect after the finalizers ran reclaims what they released.
    GC.Collect();
    GC.WaitForPendingFinalizers();
    GC.Collect();
    using (Database db = dex.Create(F("f.dex"), "f"))
    using (Session s = db.NewSession()) Assert.Equal(0, s.GetGraph().CountNodes());
  }
}
