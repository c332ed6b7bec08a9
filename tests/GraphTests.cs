using System;
using System.IO;
using com.brarevan.dex.gdb;
using Xunit;
using Type = com.brarevan.dex.gdb.Type;
using Attribute = com.brarevan.dex.gdb.Attribute;

public class GraphTests : IDisposable {
  readonly string dir = Path.Combine(Path.GetTempPath(), "graphtests-" + Guid.NewGuid());

  public GraphTests() { Directory.CreateDirectory(dir); }
  public void Dispose() { try { Directory.Delete(dir, true); } catch (IOException) { } }

  string F(string name) { return Path.Combine(dir, name); }

  [Fact]
  public void DatabasesPersistAndReopen() {
    using (Dex dex = new Dex(null)) {
      Database db = dex.Create(F("a.dex"), "alpha");
      Session s = db.NewSession();
      Graph g = s.GetGraph();
      int person = g.NewNodeType("person");
      int knows = g.NewEdgeType("knows", true, false);
      int name = g.NewAttribute(person, "name", DataType.String, AttributeKind.Unique);
      int age = g.NewAttribute(person, "age", DataType.Integer, AttributeKind.Indexed, new Value().SetInteger(18));
      long a = g.NewNode(person), b = g.NewNode(person);
      g.SetAttribute(a, name, new Value().SetString("Ann"));
      g.SetAttribute(b, name, new Value().SetString("Bob"));
      g.SetAttribute(b, age, new Value().SetInteger(40));
      long e = g.NewEdge(knows, a, b);
      s.Dispose();
      db.Dispose();

      db = dex.Open(F("a.dex"), false);
      Assert.Equal("alpha", db.GetAlias());
      s = db.NewSession();
      g = s.GetGraph();
      Assert.Equal(person, g.FindType("person"));
      Assert.Equal(name, g.FindAttribute(person, "name"));
      Assert.Equal(AttributeKind.Unique, g.GetAttribute(name).GetKind());
      Assert.Equal(b, g.FindObject(name, new Value().SetString("Bob")));
      Assert.Equal(18, g.GetAttribute(a, age).GetInteger());
      Assert.Equal(40, g.GetAttribute(b, age).GetInteger());
      Assert.Equal(b, g.GetEdgePeer(e, a));
      s.Dispose();
      db.Dispose();
    }
  }
}
