/*
 * Exercises the engine's normal paths through its C# classes: persisting and reopening a database,
 * backup and restore, schema types and attributes, values of every data type, Text streams,
 * selections and neighbour queries, attribute statistics, object sets and lists, and dumps and
 * database statistics. Each instance owns a Dex built with a null config and a GUID-named temp
 * folder, released in Dispose, and each test creates its own database there. The Drain-based
 * helpers turn the engine's iterators into arrays so results compare as ordered sequences;
 * WriteText and ReadText wrap the TextStream steps of attaching a stream to an attribute before
 * writing or reading.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using com.brarevan.dex.gdb;
using Xunit;
using Type = com.brarevan.dex.gdb.Type;
using Attribute = com.brarevan.dex.gdb.Attribute;

// The graph engine through the C# classes, one test per area (rule checks: GraphRulesTests).
public class GraphTests : IDisposable {
  readonly string dir = Path.Combine(Path.GetTempPath(), "graphtests-" + Guid.NewGuid());
  readonly Dex dex = new Dex(null);

  public GraphTests() { Directory.CreateDirectory(dir); }
  public void Dispose() { dex.Dispose(); try { Directory.Delete(dir, true); } catch (IOException) { } }

  static Value I(int x) { return new Value().SetInteger(x); }
  static Value S(string x) { return new Value().SetString(x); }
  static void Refused(Action a) { Assert.Throws<ApplicationException>(a); }

  string F(string name) { return Path.Combine(dir, name); }

  /// <summary>
  /// Calls hasNext before every next, keeping the iterator's order.
  /// </summary>
  static T[] Drain<T>(Func<bool> hasNext, Func<T> next) { var r = new List<T>(); while (hasNext()) r.Add(next()); return r.ToArray(); }
  /// <summary>
  /// Each overload disposes its iterator once drained.
  /// </summary>
  static long[] L(Objects o) { using (var it = o.Iterator()) return Drain(it.HasNext, it.Next); }
  static long[] A(OIDList l) { using (var it = l.Iterator()) return Drain(it.HasNext, it.Next); }
  static string[] A(StringList l) { using (var it = l.Iterator()) return Drain(it.HasNext, it.Next); }
  static int[] A(Int32List l) { using (var it = l.Iterator()) return Drain(it.HasNext, it.Next); }
  static bool[] A(BooleanList l) { using (var it = l.Iterator()) return Drain(it.HasNext, it.Next); }
  static int[] A(TypeList l) { using (var it = l.Iterator()) return Drain(it.HasNext, it.Next); }
  static int[] A(AttributeList l) { using (var it = l.Iterator()) return Drain(it.HasNext, it.Next); }
  /// <summary>
  /// Reads each Value as an integer.
  /// </summary>
  static int[] Ints(Values v, Order o) { using (var it = v.Iterator(o)) return Drain(it.HasNext, () => it.Next().GetInteger()); }
  /// <summary>
  /// append false replaces the stored text, true adds to it; the stream is closed once written.
  /// </summary>
  static void WriteText(Graph g, long oid, int attr, string text, bool append) {
    using (TextStream t = new TextStream(append)) {
      g.SetAttributeText(oid, attr, t);
      t.Write(text.ToCharArray(), text.Length);
      t.Close();
    }
  }
  static string ReadText(Graph g, long oid, int attr) {
    using (TextStream t = g.GetAttributeText(oid, attr)) {
      // A null stream means the object holds no text, reported as null.
      if (t.IsNull()) return null;
      var sb = new System.Text.StringBuilder();
      // A 3-character buffer forces several reads: "likes graphs" (12 characters) takes four full
      // reads and a fifth that returns 0.
      char[] buf = new char[3];
      for (int n; (n = t.Read(buf, buf.Length)) > 0;) sb.Append(buf, 0, n);
      return sb.ToString();
    }
  }

  [Fact]
  public void DatabasesPersistReopenBackupAndRestore() {
    int person, knows, name, age, bio;
    long a, b, e;
    using (Database db = dex.Create(F("a.dex"), "alpha"))
    using (Session s = db.NewSession()) {
      Graph g = s.GetGraph();
      person = g.NewNodeType("person");
      // knows is undirected with neighbours indexed, as the reopened type reports.
      knows = g.NewEdgeType("knows", false, true);
      name = g.NewAttribute(person, "name", DataType.String, AttributeKind.Unique);
      // Nodes with no age read the default 18.
      age = g.NewAttribute(person, "age", DataType.Integer, AttributeKind.Indexed, I(18));
      bio = g.NewAttribute(person, "bio", DataType.Text, AttributeKind.Basic);
      a = g.NewNode(person); b = g.NewNode(person);
      g.SetAttribute(a, name, S("Ann"));
      g.SetAttribute(b, name, S("Bob"));
      g.SetAttribute(b, age, I(40));
      WriteText(g, a, bio, "likes graphs", false);
      e = g.NewEdge(knows, a, b);
      g.Drop(g.NewNode(person));  // its oid is never given again
      // GetPath returns the path given to Create.
      Assert.Equal(F("a.dex"), db.GetPath());
    }
    using (Database db = dex.Open(F("a.dex"), false))
    using (Session s = db.NewSession()) {
      Graph g = s.GetGraph();
      Assert.Equal("alpha", db.GetAlias());
      Assert.Equal(person, g.FindType("person"));
      using (Type t = g.GetType(knows)) { Assert.False(t.GetIsDirected()); Assert.True(t.GetAreNeighborsIndexed()); }
      using (Attribute at = g.GetAttribute(age)) {
        Assert.Equal(DataType.Integer, at.GetDataType());
        Assert.Equal(AttributeKind.Indexed, at.GetKind());
      }
      Assert.Equal(b, g.FindObject(name, S("Bob")));
      Assert.Equal(18, g.GetAttribute(a, age).GetInteger());
      Assert.Equal(40, g.GetAttribute(b, age).GetInteger());
      Assert.Equal("likes graphs", ReadText(g, a, bio));
      Assert.Equal(b, g.GetEdgePeer(e, a));
      long c = g.NewNode(person);
      // a, b, e and the dropped node took consecutive oids, so c is e + 2.
      Assert.Equal(e + 2, c);  // oids are not reused after reopening
      Assert.Equal(18, g.GetAttribute(c, age).GetInteger());  // the default survived too

      // Commit writes the file: a read-only copy opened afterwards sees the change.
      s.Begin();
      g.SetAttribute(a, age, I(33));
      s.Commit();
      // The copy is taken right after Commit, so it must already hold age 33.
      File.Copy(F("a.dex"), F("copy.dex"));
      using (Database ro = dex.Open(F("copy.dex"), true))
      using (Session rs = ro.NewSession()) {
        Graph rg = rs.GetGraph();
        Assert.Equal(33, rg.GetAttribute(a, age).GetInteger());
        Refused(() => rg.NewNode(person));
        Refused(() => rg.SetAttribute(a, age, I(1)));
      }
      // The backup feeds the Restore below.
      g.Backup(F("a.bak"));
    }
    using (Database db = dex.Restore(F("restored.dex"), F("a.bak")))
    using (Session s = db.NewSession()) {
      Graph g = s.GetGraph();
      Assert.Equal("alpha", db.GetAlias());
      // a, b and c: the dropped node stays gone.
      Assert.Equal(3, g.CountNodes());
      Assert.Equal(33, g.GetAttribute(a, age).GetInteger());
      Assert.Equal("likes graphs", ReadText(g, a, bio));
      // knows is undirected, so the reversed ends still find e.
      Assert.Equal(e, g.FindEdge(knows, b, a));
    }
    Assert.True(File.Exists(F("restored.dex")));
  }

  [Fact]
  public void SchemaTypesAndAttributes() {
    using (Database db = dex.Create(F("s.dex"), "s"))
    using (Session s = db.NewSession()) {
      Graph g = s.GetGraph();
      int city = g.NewNodeType("city"), person = g.NewNodeType("person");
      int road = g.NewEdgeType("road", false, false), follows = g.NewEdgeType("follows", true, false);
      int lives = g.NewRestrictedEdgeType("lives", person, city, false);
      using (Type t = g.GetType(lives)) {
        Assert.Equal("lives", t.GetName());
        Assert.Equal(ObjectType.Edge, t.GetObjectType());
        Assert.True(t.GetIsDirected() && t.GetIsRestricted());
        Assert.Equal(person, t.GetRestrictedFrom());
        Assert.Equal(city, t.GetRestrictedTo());
      }
      // An unrestricted edge type reports InvalidType for its ends.
      using (Type t = g.GetType(road)) Assert.Equal(Type.InvalidType, t.GetRestrictedFrom());
      // Type lists come in creation order, node and edge types apart; FindTypes holds all five.
      Assert.Equal(new[] { city, person }, A(g.FindNodeTypes()));
      Assert.Equal(new[] { road, follows, lives }, A(g.FindEdgeTypes()));
      Assert.Equal(5, g.FindTypes().Count());
      Assert.Equal(Type.InvalidType, g.FindType("nowhere"));
      Assert.Equal(Attribute.InvalidAttribute, g.FindAttribute(city, "nothing"));

      // 8 data types × 3 kinds = 24 attributes on city; ids[5] is the sixth, Integer (second type)
      // with Unique (third kind).
      var dts = new[] { DataType.Boolean, DataType.Integer, DataType.Long, DataType.Double, DataType.Timestamp,
                        DataType.String, DataType.Text, DataType.OID };
      var ids = new List<int>();
      foreach (DataType dt in dts)
        foreach (AttributeKind k in new[] { AttributeKind.Basic, AttributeKind.Indexed, AttributeKind.Unique })
          ids.Add(g.NewAttribute(city, dt + "_" + k, dt, k));
      using (Attribute at = g.GetAttribute(ids[5])) {
        Assert.Equal("Integer_Unique", at.GetName());
        Assert.Equal(city, at.GetTypeId());
        Assert.Equal(AttributeKind.Unique, at.GetKind());
        Assert.False(at.IsSessionAttribute());
      }
      // FindAttributes lists them in creation order.
      Assert.Equal(ids.ToArray(), A(g.FindAttributes(city)));
      // A GlobalType attribute applies to every type, so even the edge l reads its default "-".
      int global = g.NewAttribute(Type.GlobalType, "note", DataType.String, AttributeKind.Basic, S("-"));
      long c = g.NewNode(city), p = g.NewNode(person), l = g.NewEdge(lives, p, c);
      Assert.Equal("-", g.GetAttribute(l, global).GetString());
      g.SetAttribute(c, global, S("capital"));
      Assert.Equal(global, g.FindAttribute(Type.GlobalType, "note"));
      // GetAttributes lists only attributes holding a value on c; none of the 24 city attributes
      // does.
      Assert.Equal(new[] { global }, A(g.GetAttributes(c)));

      // ids[3] is Integer_Basic. c, made before the default, stays null while the new node reads
      // 7, so the indexed attribute's size is 1.
      g.SetAttributeDefaultValue(ids[3], I(7));
      Assert.Equal(7, g.GetAttribute(g.NewNode(city), ids[3]).GetInteger());
      g.IndexAttribute(ids[3], AttributeKind.Indexed);
      using (Attribute at = g.GetAttribute(ids[3])) { Assert.Equal(AttributeKind.Indexed, at.GetKind()); Assert.Equal(1, at.GetSize()); }

      using (Session other = db.NewSession()) {
        Graph og = other.GetGraph();
        // The session attribute has default 5; p is set to 6.
        int temp = og.NewSessionAttribute(person, DataType.Long, AttributeKind.Basic, new Value().SetLong(5));
        og.SetAttribute(p, temp, new Value().SetLong(6));
        Assert.Equal(6, og.GetAttribute(p, temp).GetLong());
        using (Attribute at = og.GetAttribute(temp)) Assert.True(at.IsSessionAttribute());
        Refused(() => g.GetAttribute(temp));  // only its session sees it
        other.Close();
        // Once its session closes the attribute is gone for every session.
        Refused(() => g.GetAttribute(p, temp));
      }
      g.RemoveAttribute(global);
      Assert.Equal(Attribute.InvalidAttribute, g.FindAttribute(Type.GlobalType, "note"));
      int empty = g.NewNodeType("empty");
      g.RemoveType(empty);
      Assert.Equal(Type.InvalidType, g.FindType("empty"));
    }
  }

  [Fact]
  public void DataNodesEdgesAndValues() {
    using (Database db = dex.Create(F("d.dex"), "d"))
    using (Session s = db.NewSession()) {
      Graph g = s.GetGraph();
      int n = g.NewNodeType("n"), link = g.NewEdgeType("link", true, false);
      int fb = g.NewAttribute(n, "b", DataType.Boolean, AttributeKind.Basic), fi = g.NewAttribute(n, "i", DataType.Integer, AttributeKind.Unique);
      int fl = g.NewAttribute(n, "l", DataType.Long, AttributeKind.Basic), fd = g.NewAttribute(n, "d", DataType.Double, AttributeKind.Basic);
      int ft = g.NewAttribute(n, "t", DataType.Timestamp, AttributeKind.Basic), fs = g.NewAttribute(n, "s", DataType.String, AttributeKind.Basic);
      int fo = g.NewAttribute(n, "o", DataType.OID, AttributeKind.Basic), fx = g.NewAttribute(n, "x", DataType.Text, AttributeKind.Basic);
      long a = g.NewNode(n), b = g.NewNode(n), c = g.NewNode(n);
      g.SetAttribute(a, fb, new Value().SetBoolean(true));
      g.SetAttribute(a, fi, I(-3));
      g.SetAttribute(b, fi, I(4));
      g.SetAttribute(a, fl, new Value().SetLong(1L << 40));
      g.SetAttribute(a, fd, new Value().SetDouble(2.5));
      // 2020 is a leap year, so 29 February is accepted here.
      g.SetAttribute(a, ft, new Value().SetTimestamp(2020, 2, 29, 13, 14, 15, 16));
      g.SetAttribute(b, ft, new Value().SetTimestamp(new DateTime(2001, 1, 2, 3, 4, 5, DateTimeKind.Utc)));
      g.SetAttribute(a, fs, S("héllo"));
      g.SetAttribute(a, fo, new Value().SetOID(b));
      Assert.True(g.GetAttribute(a, fb).GetBoolean());
      Assert.Equal(-3, g.GetAttribute(a, fi).GetInteger());
      Assert.Equal(1L << 40, g.GetAttribute(a, fl).GetLong());
      Assert.Equal(2.5, g.GetAttribute(a, fd).GetDouble());
      // Reads back as a UTC DateTime, milliseconds included.
      Assert.Equal(new DateTime(2020, 2, 29, 13, 14, 15, 16, DateTimeKind.Utc), g.GetAttribute(a, ft).GetTimestampAsDateTime());
      // Milliseconds since the epoch: 2001-01-01 is 978307200 s, plus one day and 03:04:05 (97445
      // s) gives 978404645 s, × 1000.
      Assert.Equal(978404645000L, g.GetAttribute(b, ft).GetTimestamp());
      Assert.Equal("héllo", g.GetAttribute(a, fs).GetString());
      Value into = new Value();
      // This overload fills the given Value.
      g.GetAttribute(a, fo, into);
      Assert.Equal(b, into.GetOID());
      // An attribute never set reads as a null Value.
      Assert.True(g.GetAttribute(c, fs).IsNull());
      g.SetAttribute(a, fs, new Value());  // a null Value clears it
      Assert.True(g.GetAttribute(a, fs).IsNull());

      WriteText(g, b, fx, "first ", false);
      WriteText(g, b, fx, "second", true);
      Assert.Equal("first second", ReadText(g, b, fx));
      WriteText(g, b, fx, "new", false);
      Assert.Equal("new", ReadText(g, b, fx));
      g.SetAttribute(b, fx, null);  // a null Value clears a Text value too
      Assert.Null(ReadText(g, b, fx));
      // Text never written reads as null too.
      Assert.Null(ReadText(g, c, fx));

      long e1 = g.NewEdge(link, a, b);
      // Ends found by unique value: the tail has i = 4 (b), the head i = -3 (a).
      long e2 = g.NewEdge(link, fi, I(4), fi, I(-3));
      using (EdgeData ed = g.GetEdgeData(e2)) { Assert.Equal(e2, ed.GetEdge()); Assert.Equal(b, ed.GetTail()); Assert.Equal(a, ed.GetHead()); }
      Assert.Equal(a, g.GetEdgePeer(e1, b));
      Assert.Equal(link, g.GetObjectType(e1));
      Assert.Equal(2, g.CountEdges());
      g.Drop(a);
      // Dropping a removes both edges, which touch it; b and c remain.
      Assert.Equal(0, g.CountEdges());
      Assert.Equal(2, g.CountNodes());
      Refused(() => g.GetObjectType(e1));
      using (Objects both = g.Select(n)) g.Drop(both);
      Assert.Equal(0, g.CountNodes());
    }
  }

  [Fact]
  public void QueriesSelectNeighboursAndStatistics() {
    using (Database db = dex.Create(F("q.dex"), "q"))
    using (Session s = db.NewSession()) {
      Graph g = s.GetGraph();
      int n = g.NewNodeType("n"), dir = g.NewEdgeType("dir", true, false), und = g.NewEdgeType("und", false, false);
      int name = g.NewAttribute(n, "name", DataType.String, AttributeKind.Indexed);
      int num = g.NewAttribute(n, "num", DataType.Integer, AttributeKind.Basic);
      string[] names = { "Alpha", "beta", "Gamma", "delta", "alphabet" };
      int[] nums = { 5, 1, 5, 9, 2 };
      var v = new long[5];
      for (int i = 0; i < 5; i++) {
        v[i] = g.NewNode(n);
        g.SetAttribute(v[i], name, S(names[i]));
        g.SetAttribute(v[i], num, I(nums[i]));
      }
      long extra = g.NewNode(n);  // no values
      // O drains a result set and disposes it.
      Func<Objects, long[]> O = o => { using (o) return L(o); };
      Value five = I(5);
      Assert.Equal(6, g.Select(n).Count());
      // Results come in ascending oid order.
      Assert.Equal(new[] { v[0], v[2] }, O(g.Select(num, Condition.Equal, five)));
      // NotEqual skips extra, whose num is null.
      Assert.Equal(new[] { v[1], v[3], v[4] }, O(g.Select(num, Condition.NotEqual, five)));
      Assert.Equal(new[] { v[0], v[2], v[3] }, O(g.Select(num, Condition.GreaterEqual, five)));
      Assert.Equal(new[] { v[3] }, O(g.Select(num, Condition.GreaterThan, five)));
      Assert.Equal(new[] { v[0], v[1], v[2], v[4] }, O(g.Select(num, Condition.LessEqual, five)));
      Assert.Equal(new[] { v[1], v[4] }, O(g.Select(num, Condition.LessThan, five)));
      // Between includes both ends, 1 and 5.
      Assert.Equal(new[] { v[0], v[1], v[2], v[4] }, O(g.Select(num, Condition.Between, I(1), five)));
      // Like matches case-sensitively, so alphabet misses; LikeNoCase also finds it.
      Assert.Equal(new[] { v[0] }, O(g.Select(name, Condition.Like, S("Alph"))));
      Assert.Equal(new[] { v[0], v[4] }, O(g.Select(name, Condition.LikeNoCase, S("ALPHA"))));
      // Only Gamma and delta start with G or d and end with a.
      Assert.Equal(new[] { v[2], v[3] }, O(g.Select(name, Condition.RegExp, S("^[GdX].*a$"))));
      Assert.Equal(v[3], g.FindObject(name, S("delta")));
      // No match gives InvalidOID.
      Assert.Equal(Objects.InvalidOID, g.FindObject(name, S("omega")));

      long d01 = g.NewEdge(dir, v[0], v[1]), d02 = g.NewEdge(dir, v[0], v[2]), d20 = g.NewEdge(dir, v[2], v[0]);
      long u03 = g.NewEdge(und, v[0], v[3]), u40 = g.NewEdge(und, v[4], v[0]);
      Assert.Equal(new[] { d01, d02 }, O(g.Explode(v[0], dir, EdgesDirection.Outgoing)));
      Assert.Equal(new[] { d20 }, O(g.Explode(v[0], dir, EdgesDirection.Ingoing)));
      // Any is the union of outgoing and ingoing.
      Assert.Equal(new[] { d01, d02, d20 }, O(g.Explode(v[0], dir, EdgesDirection.Any)));
      Assert.Equal(new[] { v[1], v[2] }, O(g.Neighbors(v[0], dir, EdgesDirection.Outgoing)));
      Assert.Equal(new[] { v[2] }, O(g.Neighbors(v[0], dir, EdgesDirection.Ingoing)));
      // v1 and v2 count once each, though v2 is reached by two edges.
      Assert.Equal(2, g.Neighbors(v[0], dir, EdgesDirection.Any).Count());
      // Undirected edges look the same from every direction; u40 counts for v0 though made from
      // v4.
      foreach (EdgesDirection d in new[] { EdgesDirection.Outgoing, EdgesDirection.Ingoing, EdgesDirection.Any }) {
        Assert.Equal(new[] { u03, u40 }, O(g.Explode(v[0], und, d)));
        Assert.Equal(new[] { v[3], v[4] }, O(g.Neighbors(v[0], und, d)));
        Assert.Equal(2, g.Degree(v[0], und, d));
      }
      Assert.Equal(1, g.Degree(v[0], dir, EdgesDirection.Ingoing));
      using (Objects ends = g.Select(n)) {
        Assert.Equal(new[] { d01, d02, d20 }, O(g.Explode(ends, dir, EdgesDirection.Outgoing)));
        // Ingoing neighbours of the whole set are the tails of dir edges: v0 (d01, d02) and v2
        // (d20).
        Assert.Equal(new[] { v[0], v[2] }, O(g.Neighbors(ends, dir, EdgesDirection.Ingoing)));
      }
      Assert.Equal(new[] { d02 }, O(g.Edges(dir, v[0], v[2])));
      Assert.Equal(d20, g.FindEdge(dir, v[2], v[0]));
      // dir is directed and only v0 → v1 exists.
      Assert.Equal(Objects.InvalidOID, g.FindEdge(dir, v[1], v[0]));
      // For an undirected type the end order doesn't matter.
      Assert.Equal(u40, g.FindEdge(und, v[0], v[4]));
      using (Objects es = g.Explode(v[0], dir, EdgesDirection.Any))
      using (Objects tails = s.NewObjects())
      using (Objects heads = s.NewObjects()) {
        Assert.Equal(new[] { v[0], v[2] }, O(g.Tails(es)));
        Assert.Equal(new[] { v[0], v[1], v[2] }, O(g.Heads(es)));
        // Fills both given sets in one call.
        g.TailsAndHeads(es, tails, heads);
        Assert.Equal(2, tails.Count());
        Assert.Equal(3, heads.Count());
      }

      using (Values vals = g.GetValues(num)) {
        // Four distinct values: 1, 2, 5, 9.
        Assert.Equal(4, vals.Count());
        Assert.Equal(new[] { 1, 2, 5, 9 }, Ints(vals, Order.Ascendent));
        Assert.Equal(new[] { 9, 5, 2, 1 }, Ints(vals, Order.Descendent));
      }
      using (AttributeStatistics st = g.GetAttributeStatistics(num, false)) {
        // extra is the one null in a total of 6; the five values give mean 22 / 5 = 4.4,
        // population variance 39.2 / 5 = 7.84, median of 1,2,5,5,9 = 5, and mode 5 seen twice.
        Assert.Equal(6, st.GetTotal());
        Assert.Equal(1, st.GetNull());
        Assert.Equal(4, st.GetDistinct());
        Assert.Equal(1, st.GetMin().GetInteger());
        Assert.Equal(9, st.GetMax().GetInteger());
        Assert.Equal(5, st.GetMode().GetInteger());
        Assert.Equal(2, st.GetModeCount());
        Assert.Equal(4.4, st.GetMean(), 9);
        Assert.Equal(7.84, st.GetVariance(), 9);
        Assert.Equal(5, st.GetMedian());
      }
      using (AttributeStatistics st = g.GetAttributeStatistics(name, true)) {
        // Upper case sorts first, so Alpha is smallest; lengths 5,4,5,5,8 give min 4, max 8, mean
        // 27 / 5 = 5.4. No name repeats, so there is no mode.
        Assert.Equal("Alpha", st.GetMin().GetString());
        Assert.Equal(4, st.GetMinLengthString());
        Assert.Equal(8, st.GetMaxLengthString());
        Assert.Equal(5.4, st.GetAvgLengthString(), 9);
        Assert.Equal(0, st.GetModeCount());
        Assert.True(st.GetMode().IsNull());
      }
      Value one = I(1);
      // Both ends included, 1..5 holds 1, 2, 5, 5 = 4; both excluded, only 2.
      Assert.Equal(4, g.GetAttributeIntervalCount(num, one, true, five, true));
      Assert.Equal(1, g.GetAttributeIntervalCount(num, one, false, five, false));
      g.SetAttribute(extra, num, one);  // 1 and 5 now tie for the mode; an even count
      using (AttributeStatistics st = g.GetAttributeStatistics(num, false)) {
        // Values now 1,1,2,5,5,9: the tie reports the smaller, 1, and the median is (2 + 5) / 2 =
        // 3.5.
        Assert.Equal(1, st.GetMode().GetInteger());
        Assert.Equal(3.5, st.GetMedian());
      }
    }
  }

  [Fact]
  public void SetsAndLists() {
    using (Database db = dex.Create(F("o.dex"), "o"))
    using (Session s = db.NewSession()) {
      Objects a = s.NewObjects(), b = s.NewObjects();
      // Add returns true for a new element and false for a duplicate.
      foreach (long x in new long[] { 5, 1, 3, 9 }) Assert.True(a.Add(x));
      Assert.False(a.Add(3));
      foreach (long x in new long[] { 3, 4, 5 }) b.Add(x);
      // Sets iterate in ascending order whatever the insertion order.
      Assert.Equal(new long[] { 1, 3, 5, 9 }, L(a));
      Assert.True(a.Exists(9) && !a.Exists(2));
      Assert.Equal(1, a.Any());
      Assert.Equal(new long[] { 1, 3, 4, 5, 9 }, L(Objects.CombineUnion(a, b)));
      Assert.Equal(new long[] { 3, 5 }, L(Objects.CombineIntersection(a, b)));
      Assert.Equal(new long[] { 1, 9 }, L(Objects.CombineDifference(a, b)));
      Objects c = a.Copy();
      Assert.True(c.Equals(a));
      // In-place operations return the new count: c ∪ b = {1,3,4,5,9} is 5, then ∩ b = {3,4,5} is
      // 3, minus b leaves 0, and copying a back gives 4.
      Assert.Equal(5, c.Union(b));
      Assert.True(c.Contains(a) && !a.Contains(c));
      Assert.Equal(3, c.Intersection(b));
      Assert.Equal(0, c.Difference(b));
      Assert.Equal(4, c.Copy(a));
      // Remove returns false once the element is gone.
      Assert.True(c.Remove(1) && !c.Remove(1));
      Assert.Equal(3, c.Count());
      // Sample leaves out the excluded set: a minus b is {1,9}, so asking for 5 yields those 2.
      using (Objects smp = a.Sample(b, 5)) Assert.Equal(new long[] { 1, 9 }, L(smp));
      using (Objects smp = a.Sample(null, 2)) { Assert.Equal(2, smp.Count()); Assert.True(a.Contains(smp)); }
      // Twenty single samples give more than one distinct element, so the choice varies.
      Assert.True(Enumerable.Range(0, 20).Select(_ => { using (Objects x = a.Sample(null, 1)) return x.Any(); }).Distinct().Count() > 1);
      // Index 2 skips 1 and 3; starting at element 3 includes it.
      using (var it = a.IteratorFromIndex(2)) Assert.Equal(new long[] { 5, 9 }, Drain(it.HasNext, it.Next));
      using (var it = a.IteratorFromElement(3)) Assert.Equal(new long[] { 3, 5, 9 }, Drain(it.HasNext, it.Next));
      c.Clear();
      Assert.Equal(0, c.Count());
      a.Dispose(); b.Dispose(); c.Dispose();
    }
    // Lists keep insertion order and duplicates, unlike Objects.
    var oids = new OIDList(); oids.Add(7); oids.Add(2); oids.Add(7);
    Assert.Equal(new long[] { 7, 2, 7 }, A(oids));
    var strs = new StringList(); strs.Add("b"); strs.Add("a");
    Assert.Equal(new[] { "b", "a" }, A(strs));
    var ints = new Int32List(); ints.Add(3); ints.Add(-1);
    Assert.Equal(new[] { 3, -1 }, A(ints));
    var bools = new BooleanList(); bools.Add(true); bools.Add(false);
    Assert.Equal(new[] { true, false }, A(bools));
    var types = new TypeList(); types.Add(4); types.Add(4);
    Assert.Equal(new[] { 4, 4 }, A(types));
    var attrs = new AttributeList(); attrs.Add(9);
    attrs.Clear();
    Assert.Empty(A(attrs));
  }

  [Fact]
  public void DumpsAndStatisticsShowTheGraph() {
    using (Database db = dex.Create(F("t.dex"), "stats"))
    using (Session s = db.NewSession())
    using (Session s2 = db.NewSession()) {
      Graph g = s.GetGraph();
      int city = g.NewNodeType("city"), road = g.NewEdgeType("road", true, false);
      int name = g.NewAttribute(city, "name", DataType.String, AttributeKind.Basic);
      long x = g.NewNode(city), y = g.NewNode(city);
      g.SetAttribute(x, name, S("Xan"));
      g.SetAttribute(y, name, S("Xan"));
      g.NewEdge(road, x, y);
      g.DumpData(F("data.txt"));
      g.DumpStorage(F("storage.txt"));
      string data = File.ReadAllText(F("data.txt")), storage = File.ReadAllText(F("storage.txt"));
      Assert.Contains("node type " + city + " 'city'", data);
      Assert.Contains("name = \"Xan\"", data);
      // The edge was created right after y, so its oid is y + 1.
      Assert.Contains("edge " + (y + 1) + " 'road' " + x + " -> " + y, data);
      Assert.Contains("'city' objects 2", storage);
      // Both cities are named Xan: 2 values, 1 distinct.
      Assert.Contains("'name' String Basic values 2 distinct 1", storage);

      var st = new DatabaseStatistics();
      db.GetStatistics(st);
      // Both sessions are open.
      Assert.Equal(2, st.GetSessions());
      // The data figure matches the file size in bytes and equals what was written; nothing has
      // been read or put in temp.
      Assert.Equal(new FileInfo(F("t.dex")).Length, st.GetData());
      Assert.Equal(st.GetData(), st.GetWrite());
      Assert.Equal(0, st.GetRead());
      Assert.Equal(0, st.GetTemp());
      long cache = st.GetCache();
      // A session attribute and a committed node follow, then s2 closes.
      g.NewSessionAttribute(city, DataType.Long, AttributeKind.Basic, new Value().SetLong(1));
      s.Begin();
      g.NewNode(city);
      s.Commit();
      s2.Close();
      db.GetStatistics(st);
      Assert.Equal(1, st.GetSessions());
      // The session attribute needs temp space, and the cache grows.
      Assert.True(st.GetTemp() > 0 && st.GetCache() > cache);
      Assert.Equal(new FileInfo(F("t.dex")).Length, st.GetData());
      Assert.True(st.GetWrite() > st.GetData());
    }
  }
}
