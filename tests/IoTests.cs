/*
 * Tests the CSV reader and writer and the graph node and edge loaders and exporters, using real
 * files. xUnit builds a new instance for each test, so every test gets its own temporary
 * directory, created in the constructor and deleted in Dispose; WriteFile puts its files there.
 * The nested Db class creates a database with one node type and one edge type and builds loaders
 * bound to a row reader. Its Describe method renders the whole graph as text for comparison with
 * Expected. Small RowReader and RowWriter subclasses serve rows from memory or collect them, and
 * listener subclasses record progress events as strings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using com.brarevan.dex.gdb;
using com.brarevan.dex.io;
using Xunit;

public class IoTests : IDisposable {
  /// <summary>
  /// Has a header and three rows in the column order that Db.People maps. The second and third rows
  /// use a quoted comma and doubled quotes. The third row leaves age empty, and Describe renders
  /// that as a dash.
  /// </summary>
  const string People = "id,name,age,born\n" +
                        "p1,\"Smith, Ann\",34,1990-05-17 08:30:00\n" +
                        "p2,Bob,27,1997-01-02 00:00:00\n" +
                        "p3,\"Carl \"\"CJ\"\" Jones\",,1985-12-31 23:59:59\n";
  /// <summary>
  /// Column 0 is the tail id, column 1 the head id and column 2 the weight. The three rows form the
  /// cycle p1-&gt;p2-&gt;p3-&gt;p1.
  /// </summary>
  const string Friends = "from,to,weight\np1,p2,0.5\np2,p3,1.25\np3,p1,2.5\n";

  readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

  public IoTests() { Directory.CreateDirectory(dir); }
  /// <summary>
  /// Deletes recursively. An IOException, such as one from a file still held open, is swallowed so
  /// that a failed cleanup of that kind does not fail the test.
  /// </summary>
  public void Dispose() { try { Directory.Delete(dir, true); } catch (IOException) { } }

  string WriteFile(string name, string text) {
    string path = Path.Combine(dir, name);
    File.WriteAllText(path, text);
    return path;
  }

  /// <summary>
  /// Reads from the reader's current position to the end, reusing one StringList for every row. The
  /// expected results depend on CSVReader.Read replacing the list's contents rather than appending
  /// to them.
  /// </summary>
  static List<string> ReadAll(RowReader r) {
    var rows = new List<string>();
    using (var row = new StringList()) {
      while (r.Read(row)) rows.Add(Join(row));
    }
    return rows;
  }

  /// <summary>
  /// Joins fields with '|', the form every assertion compares; fields a, b;c and d become
  /// "a|b;c|d".
  /// </summary>
  static string Join(StringList row) {
    var parts = new List<string>();
    using (var it = row.Iterator()) while (it.HasNext()) parts.Add(it.Next());
    return string.Join("|", parts);
  }

  // A database with the people node type and the friend edge type, and their attributes.
  sealed class Db : IDisposable {
    /// <summary>
    /// Dispose releases these handles in reverse order of creation.
    /// </summary>
    public Dex Dex; public Database Database; public Session Session; public Graph G;
    public int Person, Friend, Id, Name, Age, Born, Weight;
    /// <summary>
    /// idKind is the kind of the id attribute, by whose values edge ends are found. The bad-rows
    /// test passes Indexed instead of Unique.
    /// </summary>
    public Db(string dir, string name, AttributeKind idKind = AttributeKind.Unique) {
      Dex = new Dex(new DexConfig());
      Database = Dex.Create(Path.Combine(dir, name + ".dex"), name);
      Session = Database.NewSession();
      G = Session.GetGraph();
      Person = G.NewNodeType("PERSON");
      Id = G.NewAttribute(Person, "id", DataType.String, idKind);
      Name = G.NewAttribute(Person, "name", DataType.String, AttributeKind.Basic);
      Age = G.NewAttribute(Person, "age", DataType.Integer, AttributeKind.Basic);
      Born = G.NewAttribute(Person, "born", DataType.Timestamp, AttributeKind.Basic);
      Friend = G.NewEdgeType("FRIEND", true, false);
      Weight = G.NewAttribute(Friend, "weight", DataType.Double, AttributeKind.Basic);
    }
    /// <summary>
    /// Maps row columns 0 to 3 onto id, name, age and born.
    /// </summary>
    public NodeTypeLoader People(RowReader r) =>
      new NodeTypeLoader(r, G, Person, new AttributeList(new[] { Id, Name, Age, Born }), new Int32List(new[] { 0, 1, 2, 3 }));
    /// <summary>
    /// Weight is read from column 2, the head id from column 1 and the tail id from column 0, and
    /// both ends are matched on the id attribute. The exporter test confirms this argument order:
    /// head column 0 and tail column 2 put the head id first.
    /// </summary>
    public EdgeTypeLoader Friends(RowReader r) =>
      new EdgeTypeLoader(r, G, Friend, new AttributeList(new[] { Weight }), new Int32List(new[] { 2 }), 1, 0, Id, Id);
    // Every node and edge with its values, in oid order.
    public string Describe() {
      // Writes nodes first as id|name|age|born, then edges as tailId->headId|weight. Expected
      // lists them in file order, so this relies on oids following load order.
      var sb = new StringBuilder();
      using (var nodes = G.Select(Person)) using (var it = nodes.Iterator())
        while (it.HasNext()) {
          long n = it.Next();
          sb.Append(Text(n, Id)).Append('|').Append(Text(n, Name)).Append('|').Append(Text(n, Age)).Append('|').Append(Text(n, Born)).Append('\n');
        }
      using (var edges = G.Select(Friend)) using (var it = edges.Iterator())
        while (it.HasNext()) {
          long e = it.Next();
          // The edge data gives the tail and head node oids, and each end is printed by its id
          // value.
          using (var d = G.GetEdgeData(e))
            sb.Append(Text(d.GetTail(), Id)).Append("->").Append(Text(d.GetHead(), Id)).Append('|').Append(Text(e, Weight)).Append('\n');
        }
      return sb.ToString();
    }
    /// <summary>
    /// Renders a null value as "-". Strings, integers and timestamps each have their own getter,
    /// and every other data type falls to GetDouble with the invariant culture, so 1.25 never
    /// prints as "1,25".
    /// </summary>
    string Text(long oid, int attr) {
      Value v = G.GetAttribute(oid, attr);
      if (v.IsNull()) return "-";
      switch (v.GetDataType()) {
        case DataType.String: return v.GetString();
        case DataType.Integer: return v.GetInteger().ToString();
        // Expected compares this value with Ms, so "1990-05-17 08:30:00" must load as UTC
        // milliseconds since the Unix epoch.
        case DataType.Timestamp: return v.GetTimestamp().ToString();
        default: return v.GetDouble().ToString(System.Globalization.CultureInfo.InvariantCulture);
      }
    }
    public void Dispose() { G.Dispose(); Session.Dispose(); Database.Dispose(); Dex.Dispose(); }
  }

  /// <summary>
  /// Returns milliseconds since the Unix epoch for a UTC date and time, which is the numeric form
  /// of the born column.
  /// </summary>
  static long Ms(int y, int mo, int d, int h, int mi, int s) =>
    new DateTimeOffset(y, mo, d, h, mi, s, TimeSpan.Zero).ToUnixTimeMilliseconds();

  /// <summary>
  /// After loading, quoted fields come back unquoted with doubled quotes collapsed, the empty age
  /// is "-", and weights print in invariant form.
  /// </summary>
  static readonly string Expected =
    $"p1|Smith, Ann|34|{Ms(1990, 5, 17, 8, 30, 0)}\np2|Bob|27|{Ms(1997, 1, 2, 0, 0, 0)}\np3|Carl \"CJ\" Jones|-|{Ms(1985, 12, 31, 23, 59, 59)}\n" +
    "p1->p2|0.5\np2->p3|1.25\np3->p1|2.5\n";

  /// <summary>
  /// Records each progress event as one line, so a test can check the numbering of phases,
  /// partitions, steps and counts.
  /// </summary>
  class LoaderEvents : TypeLoaderListener {
    public List<string> Seen = new List<string>();
    public override void NotifyEvent(TypeLoaderEvent ev) {
      Seen.Add($"type {ev.GetTypeId()} phase {ev.GetPhase()}/{ev.GetTotalPhases()} part {ev.GetPartition()}/{ev.GetTotalPartitions()} " +
               $"steps {ev.GetTotalPartitionSteps()} count {ev.GetCount()}{(ev.IsLast() ? " last" : "")}");
    }
  }

  class ExporterEvents : TypeExporterListener {
    public List<string> Seen = new List<string>();
    public override void NotifyEvent(TypeExporterEvent ev) {
      Seen.Add($"type {ev.GetTypeId()} {ev.GetCount()}/{ev.GetTotal()}{(ev.IsLast() ? " last" : "")}");
    }
  }

  /// <summary>
  /// Read appends the next row's fields to the given list without clearing it. Reset rewinds, and
  /// GetRow returns the index of the last row read, which is -1 before the first.
  /// </summary>
  class MemoryReader : RowReader {
    readonly string[][] rows; int next;
    public MemoryReader(string[][] rows) { this.rows = rows; }
    public override bool Reset() { next = 0; return true; }
    public override bool Read(StringList row) {
      if (next >= rows.Length) return false;
      foreach (string f in rows[next++]) row.Add(f);
      return true;
    }
    public override int GetRow() { return next - 1; }
  }

  /// <summary>
  /// Refuses to rewind, which shows that a two-phase load needs Reset to succeed.
  /// </summary>
  class OnceReader : MemoryReader {
    public OnceReader(string[][] rows) : base(rows) { }
    public override bool Reset() { return false; }
  }

  /// <summary>
  /// Keeps each written row in Join form, so exporter output can be checked without a file.
  /// </summary>
  class MemoryWriter : RowWriter {
    public List<string> Rows = new List<string>();
    public override void Write(StringList row) { Rows.Add(Join(row)); }
  }

  [Fact]
  public void CsvReaderReadsQuotesLinesAndSettings() {
    // The file has CRLF line ends, a quoted comma, doubled quotes and one field that spans two
    // lines. SetMultilines(1) allows that one extra line, and SetStartLine(1) skips the header.
    string f = WriteFile("a.csv", "name,note,n\r\n\"Smith, John\",\"said \"\"hi\"\"\",1\r\nplain,\"two\r\nlines\",2\r\nlast,x,3\r\n");
    using (var r = new CSVReader()) {
      r.SetMultilines(1);
      r.SetStartLine(1);
      r.Open(f);
      Assert.Equal(-1, r.GetRow());
      using (var row = new StringList()) {
        Assert.True(r.Read(row));
        Assert.Equal("Smith, John|said \"hi\"|1", Join(row));
        Assert.Equal(1, r.GetRow());
        Assert.True(r.Read(row));
        // The CRLF inside the quoted field comes back as a bare newline.
        Assert.Equal("plain|two\nlines|2", Join(row));
        Assert.True(r.Read(row));
        Assert.Equal("last|x|3", Join(row));
        Assert.Equal(4, r.GetRow());
        Assert.False(r.Read(row));
      }
      // Reset returns to the start line and sets GetRow back to -1. SetNumLines(1) then stops
      // reading after one row.
      Assert.True(r.Reset());
      Assert.Equal(-1, r.GetRow());
      r.SetNumLines(1);
      Assert.Equal(new[] { "Smith, John|said \"hi\"|1" }, ReadAll(r));
      r.Close();

      // The same reader is reused. Clearing the row limit and the start line makes the header a
      // data row, and single quotes replace the defaults; a doubled quote still escapes one.
      string g = WriteFile("b.csv", "a;'b;c';d\n1;'it''s';3\n");
      r.SetNumLines(0);
      r.SetStartLine(0);
      r.SetSeparator(";");
      r.SetQuotes("'");
      r.Open(g);
      Assert.Equal(new[] { "a|b;c|d", "1|it's|3" }, ReadAll(r));
      r.Close();
    }
    string latin = Path.Combine(dir, "latin.csv");
    // Each accented letter is a single Latin-1 byte, and the locale that names ISO-8859-1 decodes
    // it.
    File.WriteAllBytes(latin, Encoding.Latin1.GetBytes("José,Zürich\n"));
    using (var r = new CSVReader()) {
      r.SetLocale("es_ES.ISO-8859-1");
      r.Open(latin);
      Assert.Equal(new[] { "José|Zürich" }, ReadAll(r));
    }
  }

  [Fact]
  public void CsvWriterQuotesAndReadsBack() {
    // The first row needs quoting for a comma and for quotes. The second row needs quoting for a
    // newline and has an empty field.
    var rows = new[] { new[] { "plain", "a,b", "say \"x\"" }, new[] { "two\nlines", "", "z" } };
    string f = Path.Combine(dir, "out.csv"), g = Path.Combine(dir, "out2.csv");
    using (var w = new CSVWriter()) {
      w.Open(f);
      foreach (var r in rows) using (var l = new StringList(r)) w.Write(l);
      w.Close();
      // Settings changed between Close and Open apply to the next file. The first column is then
      // always quoted, the others only when needed, and with ';' as separator a comma no longer
      // forces quotes.
      w.SetSeparator(";");
      w.SetForcedQuotes(new BooleanList(new[] { true, false, false }));
      w.Open(g);
      foreach (var r in rows) using (var l = new StringList(r)) w.Write(l);
      w.Close();
    }
    // Rows end in '\n', and an empty field is written as nothing between separators.
    Assert.Equal("plain,\"a,b\",\"say \"\"x\"\"\"\n\"two\nlines\",,z\n", File.ReadAllText(f));
    Assert.Equal("\"plain\";a,b;\"say \"\"x\"\"\"\n\"two\nlines\";;z\n", File.ReadAllText(g));
    var expected = rows.Select(r => string.Join("|", r)).ToArray();
    using (var r = new CSVReader()) {
      r.SetMultilines(0);
      r.Open(f);
      // Reading back must give the original fields, including the one that holds a newline.
      Assert.Equal(expected, ReadAll(r));
      r.Close();
      r.SetSeparator(";");
      r.Open(g);
      Assert.Equal(expected, ReadAll(r));
    }
  }

  [Fact]
  public void LoadersBuildTheSameGraphInEveryMode() {
    string people = WriteFile("people.csv", People), friends = WriteFile("friends.csv", Friends);
    var seen = new List<string>();
    int person = 0;
    // Each mode builds its own database file and must produce the same Expected text.
    foreach (int mode in new[] { 0, 1, 2 }) {
      using (var db = new Db(dir, "m" + mode))
      using (var pr = new CSVReader()) using (var fr = new CSVReader())
      using (var events = new LoaderEvents()) {
        pr.SetStartLine(1); pr.Open(people);
        fr.SetStartLine(1); fr.Open(friends);
        using (var pl = db.People(pr)) using (var fl = db.Friends(fr)) {
          pl.Register(events);
          // With the listener firing every 2 rows, three rows give counts 2 and 3 in each
          // partition.
          pl.SetFrequency(2);
          // People load first in every mode because the edge loader looks up both ends by id among
          // the loaded nodes.
          if (mode == 0) { pl.Run(); fl.Run(); }
          if (mode == 1) { pl.RunTwoPhases(); fl.RunTwoPhases(); }
          if (mode == 2) { pl.RunNPhases(2); fl.RunNPhases(2); }
        }
        Assert.Equal(3, db.G.CountNodes());
        Assert.Equal(3, db.G.CountEdges());
        Assert.Equal(Expected, db.Describe());
        // Overwritten on each pass, so after the loop it holds the mode 2 events. These are phase
        // 0 in one partition, then phase 1 in two partitions of two steps each, with only the
        // final event marked last.
        seen = events.Seen;
        person = db.Person;
      }
    }
    // The events of RunNPhases(2) over 3 rows and 4 attributes, every 2 rows.
    Assert.Equal(new[] {
      $"type {person} phase 0/2 part 0/1 steps 0 count 2", $"type {person} phase 0/2 part 0/1 steps 0 count 3",
      $"type {person} phase 1/2 part 0/2 steps 2 count 2", $"type {person} phase 1/2 part 0/2 steps 2 count 3",
      $"type {person} phase 1/2 part 1/2 steps 2 count 2", $"type {person} phase 1/2 part 1/2 steps 2 count 3 last" }, seen);
  }

  [Fact]
  public void BadRowsAreLoggedOrStopTheLoad() {
    // Row 2 has a non-numeric age and row 3 an empty born. The asserts below show the empty born
    // is accepted, while the friends file's p9 matches no node.
    string people = WriteFile("people.csv", "id,name,age,born\np1,Ann,34,1990-05-17 08:30:00\np2,Bob,old,1997-01-02 00:00:00\np3,Carl,40,\n");
    string friends = WriteFile("friends.csv", "from,to,weight\np1,p3,1\np1,p9,2\n");
    string log = Path.Combine(dir, "bad.log");
    using (var db = new Db(dir, "bad", AttributeKind.Indexed))
    using (var pr = new CSVReader()) using (var fr = new CSVReader()) {
      pr.SetStartLine(1); pr.Open(people);
      fr.SetStartLine(1); fr.Open(friends);
      using (var pl = db.People(pr)) using (var fl = db.Friends(fr)) {
        pl.SetLogError(log);
        pl.Run();
        fl.SetLogError(log);
        fl.Run();
        Assert.Equal(2, db.G.CountNodes());
        Assert.Equal(1, db.G.CountEdges());
        string[] lines = File.ReadAllLines(log);
        Assert.Equal(2, lines.Length);
        Assert.StartsWith("line 3: ", lines[0]);
        Assert.Contains("old", lines[0]);
        Assert.StartsWith("line 3: ", lines[1]);
        Assert.Contains("p9", lines[1]);

        // With logging off, the first bad row throws instead. The run starts over and adds p1
        // again, which the Indexed id kind allows, so nodes go from 2 to 3 and the log is
        // unchanged.
        pl.SetLogOff();
        var e = Assert.Throws<ApplicationException>(() => pl.Run());
        Assert.StartsWith("line 3: ", e.Message);
        Assert.Equal(3, db.G.CountNodes());  // p1 again, then the load stopped
        Assert.Equal(2, File.ReadAllLines(log).Length);
      }
    }
  }

  [Fact]
  public void RowReaderSubclassFeedsALoader() {
    // Holds the People data already split and unquoted. The empty string still loads as a null
    // age.
    var rows = new[] { new[] { "p1", "Smith, Ann", "34", "1990-05-17 08:30:00" }, new[] { "p2", "Bob", "27", "1997-01-02 00:00:00" },
                       new[] { "p3", "Carl \"CJ\" Jones", "", "1985-12-31 23:59:59" } };
    string friends = WriteFile("friends.csv", Friends);
    using (var db = new Db(dir, "mem"))
    using (var reader = new MemoryReader(rows)) using (var fr = new CSVReader()) {
      // Succeeds because MemoryReader.Reset rewinds for the second phase.
      using (var pl = db.People(reader)) pl.RunTwoPhases();
      fr.SetStartLine(1); fr.Open(friends);
      using (var fl = db.Friends(fr)) fl.Run();
      Assert.Equal(Expected, db.Describe());
      using (var once = new OnceReader(rows)) using (var pl = db.People(once))
        Assert.Throws<ApplicationException>(() => pl.RunTwoPhases());  // phase 1 cannot read the rows again
    }
  }

  [Fact]
  public void ExportersWriteTheLoadedTypesBack() {
    string people = WriteFile("people.csv", People), friends = WriteFile("friends.csv", Friends);
    string outPeople = Path.Combine(dir, "people.out.csv"), outFriends = Path.Combine(dir, "friends.out.csv");
    using (var db = new Db(dir, "exp"))
    using (var pr = new CSVReader()) using (var fr = new CSVReader()) {
      pr.SetStartLine(1); pr.Open(people);
      fr.SetStartLine(1); fr.Open(friends);
      using (var pl = db.People(pr)) pl.Run();
      using (var fl = db.Friends(fr)) fl.Run();

      // The list order sets the column order of the export.
      using (var attrs = new AttributeList(new[] { db.Id, db.Name, db.Age, db.Born }))
      using (var w = new CSVWriter()) using (var events = new ExporterEvents()) {
        w.Open(outPeople);
        using (var ex = new NodeTypeExporter(w, db.G, db.Person, attrs)) {
          // The header row holds the attribute names, and times are written back in the input's
          // format, so the whole file equals People.
          ex.SetHeader(true);
          ex.SetFrequency(2);
          ex.Register(events);
          ex.Run();
        }
        w.Close();
        w.Open(outFriends);
        // Uses the same head and tail columns as the loader. No header is set, so the output is
        // Friends without its first line.
        using (var ex = new EdgeTypeExporter(w, db.G, db.Friend, new AttributeList(new[] { db.Weight }), 1, 0, db.Id, db.Id)) ex.Run();
        w.Close();
        // Only the node exporter has a listener. Frequency 2 over 3 nodes gives one event at 2 and
        // a final one at 3.
        Assert.Equal(new[] { $"type {db.Person} 2/3", $"type {db.Person} 3/3 last" }, events.Seen);
      }
      Assert.Equal(People, File.ReadAllText(outPeople));
      Assert.Equal(Friends.Substring(Friends.IndexOf('\n') + 1), File.ReadAllText(outFriends));

      using (var mw = new MemoryWriter()) {
        // Puts the head id in column 0 and the tail name in column 2, with the weight filling
        // column 1. Edge p1->p2 becomes p2|0.5 followed by p1's name.
        using (var ex = new EdgeTypeExporter(mw, db.G, db.Friend, new AttributeList(new[] { db.Weight }), 0, 2, db.Id, db.Name)) {
          ex.SetHeader(true);
          ex.Run();
        }
        Assert.Equal(new[] { "id|weight|name", "p2|0.5|Smith, Ann", "p3|1.25|Bob", "p1|2.5|Carl \"CJ\" Jones" }, mw.Rows);
      }
    }
  }

  [Fact]
  public void CsvErrorsAreRefused() {
    // The second line opens a quote that never closes.
    string f = WriteFile("open.csv", "a,b\n\"open,c\nd,e\n");
    using (var r = new CSVReader()) using (var row = new StringList()) {
      Assert.Throws<ApplicationException>(() => r.Read(row));  // not open
      r.Open(f);
      Assert.True(r.Read(row));
      var e = Assert.Throws<ApplicationException>(() => r.Read(row));
      Assert.Contains("line 2", e.Message);
      // Open is called without Close, and the later successful Read shows the reader moved to the
      // new file.
      r.SetMultilines(1);
      r.Open(WriteFile("three.csv", "\"a\nb\nc\"\n"));
      Assert.Throws<ApplicationException>(() => r.Read(row));  // two extra lines, one allowed
      // Reset rereads the same file with two extra lines now allowed.
      r.SetMultilines(2); r.Reset();
      Assert.True(r.Read(row));
      Assert.Throws<IOException>(() => r.Open(Path.Combine(dir, "missing.csv")));
      // The locale is checked when it is set, before any Open.
      Assert.Throws<ApplicationException>(() => r.SetLocale("en_US.KOI8-R"));
    }
    using (var w = new CSVWriter())
      Assert.Throws<IOException>(() => w.Open(Path.Combine(dir, "no", "such", "dir.csv")));
  }

  [Fact]
  public void LoaderErrorsAreRefused() {
    string people = WriteFile("people.csv", People);
    using (var db = new Db(dir, "err")) using (var pr = new CSVReader()) {
      // No start line is set, so the header is an ordinary row here.
      pr.Open(people);
      using (var pl = db.People(pr)) {
        // A zero phase count and that timestamp format are refused when given, and a null reader
        // is refused when set.
        Assert.Throws<ApplicationException>(() => pl.RunNPhases(0));
        Assert.Throws<ApplicationException>(() => pl.SetTimestampFormat("yy/MM/dd"));
        Assert.Throws<ArgumentNullException>(() => pl.SetRowReader(null));
        // SetType accepts an edge type, and the mismatch only surfaces at Run.
        pl.SetType(db.Friend);
        Assert.Throws<ApplicationException>(() => pl.Run());  // an edge type for a node loader
      }
      using (var fl = db.Friends(pr)) {
        // With no valid tail attribute, Run fails.
        fl.SetTailAttribute(com.brarevan.dex.gdb.Attribute.InvalidAttribute);
        Assert.Throws<ApplicationException>(() => fl.Run());
      }
      // None of the failed runs left a node behind.
      Assert.Equal(0, db.G.CountNodes());
      using (var r = new CSVReader()) using (var pl = db.People(r)) {
        r.SetStartLine(1); r.Open(people);
        var fresh = new List<LoaderEvents>();  // new listeners may get the memory of disposed ones
        // Each listener is registered and then disposed at once. After Run, every fresh,
        // never-registered listener must still have seen nothing.
        for (int i = 0; i < 20; i++) {
          using (var gone = new LoaderEvents()) pl.Register(gone);
          fresh.Add(new LoaderEvents());
        }
        // Run completes even with disposed listeners registered.
        pl.Run();
        Assert.All(fresh, l => { Assert.Empty(l.Seen); l.Dispose(); });
        // Disposing the reader under the loader makes the next Run throw.
        r.Dispose();
        Assert.Throws<ApplicationException>(() => pl.Run());  // the reader was disposed
      }
    }
  }
}
