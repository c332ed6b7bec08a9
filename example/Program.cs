// A short tour of the library: a database with a small schema, a few nodes and edges, a query,
// a shortest path and a Graphviz export.
using System;
using System.IO;
using com.brarevan.dex.algorithms;
using com.brarevan.dex.gdb;

class Program {
  static void Main() {
    // Each run gets a new folder under the temp path, named by a GUID in "N" format (32 hex
    // digits, no dashes), so runs never share a database file. The folder is left in place at the
    // end.
    string folder = Path.Combine(Path.GetTempPath(), "dex-example-" + Guid.NewGuid().ToString("N"));
    Directory.CreateDirectory(folder);
    Dex dex = new Dex(new DexConfig());
    Database db = dex.Create(Path.Combine(folder, "cities.dex"), "cities");
    Session session = db.NewSession();
    Graph graph = session.GetGraph();

    int city = graph.NewNodeType("City");
    int name = graph.NewAttribute(city, "name", DataType.String, AttributeKind.Unique);
    // The first flag is false, which makes Road undirected, like the undirected L type in the
    // tests. That is why the neighbour query and the path search below follow EdgesDirection.Any.
    int road = graph.NewEdgeType("Road", false, true);
    int km = graph.NewAttribute(road, "km", DataType.Integer, AttributeKind.Basic);

    // One Value is refilled by each Set call and handed straight on, so no new Value is made per
    // node or edge.
    Value v = new Value();
    string[] names = { "Lisbon", "Madrid", "Paris", "Rome" };
    long[] cities = new long[names.Length];
    for (int i = 0; i < names.Length; i++) {
      cities[i] = graph.NewNode(city);
      graph.SetAttribute(cities[i], name, v.SetString(names[i]));
    }
    // Each row is {from index, to index, km} into cities. Madrid, index 1, ends up with three
    // roads: to Lisbon, Paris and Rome.
    int[,] roads = { { 0, 1, 625 }, { 1, 2, 1270 }, { 2, 3, 1420 }, { 1, 3, 1950 } };
    for (int i = 0; i < roads.GetLength(0); i++) {
      long e = graph.NewEdge(road, cities[roads[i, 0]], cities[roads[i, 1]]);
      graph.SetAttribute(e, km, v.SetInteger(roads[i, 2]));
    }

    using (Objects found = graph.Select(name, Condition.Like, v.SetString("r"))) {
      Console.WriteLine("Cities whose name holds an 'r': " + found.Count());
    }
    using (Objects near = graph.Neighbors(cities[1], road, EdgesDirection.Any)) {
      Console.Write("Roads from Madrid lead to:");
      ObjectsIterator it = near.Iterator();
      while (it.HasNext()) Console.Write(" " + graph.GetAttribute(it.Next(), name).GetString());
      it.Close();
      Console.WriteLine();
    }
    // BFS counts roads, not km. Lisbon–Madrid–Rome is 2 hops and beats Lisbon–Madrid–Paris–Rome at
    // 3, so the cost printed is 2.
    using (SinglePairShortestPathBFS path = new SinglePairShortestPathBFS(session, cities[0], cities[3])) {
      path.AddAllNodeTypes();
      path.AddEdgeType(road, EdgesDirection.Any);
      path.Run();
      Console.Write("Fewest roads from Lisbon to Rome (" + path.GetCost() + "):");
      OIDListIterator it = path.GetPathAsNodes().Iterator();
      while (it.HasNext()) Console.Write(" " + graph.GetAttribute(it.Next(), name).GetString());
      Console.WriteLine();
    }
    string dot = Path.Combine(folder, "cities.dot");
    graph.Export(dot, ExportType.Graphviz, new DefaultExport());
    Console.WriteLine("Graphviz file: " + dot + " (" + File.ReadAllLines(dot).Length + " lines)");

    graph.Dispose();
    session.Close();
    db.Close();
    dex.Close();
  }
}
