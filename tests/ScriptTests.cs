/*
 * Runs the script parser end to end and checks the result in the database. Each test writes
 * scripts into its own fresh temp folder and parses them, either checking only or also executing.
 * Where a database is made, it is reopened and its schema, rendered as text by Describe, is
 * compared with Expected. Other tests start the command-line program as a child process through
 * dotnet and check its exit code and standard error. Parse returns the error log as text, so the
 * tests can look for a line number and the offending word.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using com.brarevan.dex.gdb;
using com.brarevan.dex.script;
using Xunit;
using Type = com.brarevan.dex.gdb.Type;

public class ScriptTests {
  const string Schema =
    "# a shop\n" +
    "CREATE GDB Shop INTO '{0}'\n" +
    "create node Customer (name string unique, age integer default 18, vip boolean)\n" +
    "create node \"Product\" (code long indexed, price double, added timestamp default '2020-01-02 03:04:05', notes text)\n" +
    "create edge buys from Customer to Product materialize neighbors (qty integer)\n" +
    "create edge friends undirected\n" +
    "create attribute global tag string\n" +
    "create index Product.price unique\n";

  /// <summary>
  /// Describe should produce exactly this. The later create index turns price from Indexed into
  /// Unique. Defaults do not show here; Open checks them on new nodes instead.
  /// </summary>
  const string Expected =
    "Customer node; name String Unique; age Integer Basic; vip Boolean Basic\n" +
    "Product node; code Long Indexed; price Double Unique; added Timestamp Basic; notes Text Basic\n" +
    "buys edge directed from Customer to Product neighbors; qty Integer Basic\n" +
    "friends edge undirected\n" +
    "global; tag String Basic\n";

  static string NewDir() {
    // A Guid-named folder means no test ever sees another test's database, logs or scripts.
    string dir = Path.Combine(Path.GetTempPath(), "script-" + Guid.NewGuid());
    Directory.CreateDirectory(dir);
    return dir;
  }

  static string Write(string dir, string name, string text) {
    string path = Path.Combine(dir, name);
    File.WriteAllText(path, text);
    return path;
  }

  // Parses with both logs in dir; returns the result and the error log.
  static bool Parse(string dir, string script, bool execute, out string errors, string locale = "") {
    // A fresh error log name for each call means the returned text holds only this parse's errors.
    // If nothing was logged and the file is absent, errors is "".
    string errLog = Path.Combine(dir, "err-" + Guid.NewGuid() + ".log");
    using (ScriptParser sp = new ScriptParser()) {
      sp.SetOutputLog(Path.Combine(dir, "out.log"));
      sp.SetErrorLog(errLog);
      // The script argument is a file path, which is what Write returns, not the script text.
      bool ok = sp.Parse(script, execute, locale);
      errors = File.Exists(errLog) ? File.ReadAllText(errLog) : "";
      return ok;
    }
  }

  /// <summary>
  /// Each attribute becomes "; name DataType Kind" using the enum names. A type without attributes
  /// gives "", as in "friends edge undirected".
  /// </summary>
  static string Attrs(Graph g, int type) {
    StringBuilder sb = new StringBuilder();
    using (AttributeList list = g.FindAttributes(type)) {
      AttributeListIterator it = list.Iterator();
      while (it.HasNext())
        using (com.brarevan.dex.gdb.Attribute a = g.GetAttribute(it.Next()))
          sb.Append("; " + a.GetName() + " " + a.GetDataType() + " " + a.GetKind());
    }
    return sb.ToString();
  }

  // The schema as text: types in id order with their attributes, then the global attributes.
  static string Describe(Graph g) {
    StringBuilder sb = new StringBuilder();
    using (TypeList types = g.FindTypes()) {
      TypeListIterator it = types.Iterator();
      while (it.HasNext())
        using (Type t = g.GetType(it.Next())) {
          sb.Append(t.GetName() + (t.GetObjectType() == ObjectType.Node ? " node" : " edge"));
          // Only edge types get a direction word, so node lines stay "Name node".
          if (t.GetObjectType() == ObjectType.Edge) sb.Append(t.GetIsDirected() ? " directed" : " undirected");
          // A restricted edge names its end types by looking up the stored from and to type ids.
          if (t.GetIsRestricted())
            using (Type from = g.GetType(t.GetRestrictedFrom()))
            using (Type to = g.GetType(t.GetRestrictedTo()))
              sb.Append(" from " + from.GetName() + " to " + to.GetName());
          if (t.GetAreNeighborsIndexed()) sb.Append(" neighbors");
          sb.Append(Attrs(g, t.GetId()) + "\n");
        }
    }
    // Global attributes come last under Type.GlobalType, and the line is written even when there
    // are none.
    return sb.Append("global" + Attrs(g, Type.GlobalType) + "\n").ToString();
  }

  // Opens the database, checks the defaults on new objects and returns its schema.
  static string Open(string path) {
    using (Dex dex = new Dex(null))
    using (Database db = dex.Open(path, false))
    using (Session s = db.NewSession()) {
      Graph g = s.GetGraph();
      int customer = g.FindType("Customer"), product = g.FindType("Product");
      // Reading attributes of freshly created nodes yields the schema defaults. For example, age
      // should be 18 and added should be the given timestamp, read back as UTC.
      Value age = g.GetAttribute(g.NewNode(customer), g.FindAttribute(customer, "age"));
      Value added = g.GetAttribute(g.NewNode(product), g.FindAttribute(product, "added"));
      Assert.Equal(18, age.GetInteger());
      Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5, DateTimeKind.Utc), added.GetTimestampAsDateTime());
      age.Dispose();
      added.Dispose();
      return Describe(g);
    }
  }

  static string MakeShop(string dir) {
    string db = Path.Combine(dir, "shop.gdb");
    // The error log is the assert message, so a failing schema shows why.
    Assert.True(Parse(dir, Write(dir, "shop.txt", Schema.Replace("{0}", db)), true, out string errors), errors);
    return db;
  }

  static (int code, string err) RunProgram(string dir, params string[] args) {
    // The program is the built dll next to the tests, started with dir as its working directory.
    ProcessStartInfo psi = new ProcessStartInfo("dotnet") {
      WorkingDirectory = dir, RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false };
    psi.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "com.brarevan.dex.dll"));
    foreach (string a in args) psi.ArgumentList.Add(a);
    using (Process p = Process.Start(psi)) {
      // Standard output is drained asynchronously while standard error is read synchronously. This
      // keeps the child from blocking on a full pipe when it writes a lot to either stream.
      var output = p.StandardOutput.ReadToEndAsync();
      string err = p.StandardError.ReadToEnd();
      output.Wait();
      p.WaitForExit();
      return (p.ExitCode, err);
    }
  }

  [Fact]
  public void ExecutedScriptMakesTheSchema() {
    string dir = NewDir();
    Assert.Equal(Expected, Open(MakeShop(dir)));
  }

  [Fact]
  public void CheckingOnlyMakesNothingAndNamesTheFaultyLine() {
    string dir = NewDir(), db = Path.Combine(dir, "shop.gdb");
    // Checking alone (execute false) accepts the schema but must not create the database file.
    Assert.True(Parse(dir, Write(dir, "ok.txt", Schema.Replace("{0}", db)), false, out string errors), errors);
    Assert.False(File.Exists(db));

    string typo = Schema.Replace("{0}", db).Replace("create edge friends", "create egde friends");
    Assert.False(Parse(dir, Write(dir, "typo.txt", typo), false, out errors));
    Assert.Contains("line 6:", errors);
    Assert.Contains("egde", errors);

    string unknown = Schema.Replace("{0}", db).Replace("Product.price", "Produkt.price");
    Assert.False(Parse(dir, Write(dir, "unknown.txt", unknown), true, out errors));
    Assert.Contains("line 8:", errors);
    Assert.Contains("Produkt", errors);
    Assert.False(File.Exists(db));
  }

  [Fact]
  public void GeneratedScriptRecreatesTheSchemaElsewhere() {
    // The generated script names the database by its bare file name, so the database is created
    // relative to the working directory.
    string dir = NewDir(), other = NewDir(), script = Path.Combine(dir, "generated.txt");
    string db = MakeShop(dir);
    using (Dex dex = new Dex(null))
    using (Database d = dex.Open(db, true))
      ScriptParser.GenerateSchemaScript(script, d);
    // Names come out lowercase-keyworded and quoted.
    Assert.Contains("create gdb 'Shop' into 'shop.gdb'", File.ReadAllText(script));

    // A relative file name is taken from the current directory: run the program in the other folder.
    (int code, string err) = RunProgram(other, script);
    Assert.True(code == 0, err);
    Assert.Equal(Expected, Open(Path.Combine(other, "shop.gdb")));
  }

  [Fact]
  public void CommandLineProgramRunsTheExample() {
    // The search climbs parent folders from the test output directory until it finds
    // example/schema.txt.
    string dir = NewDir(), example = AppContext.BaseDirectory;
    while (!File.Exists(Path.Combine(example, "example", "schema.txt"))) example = Path.GetDirectoryName(example);
    (int code, string err) = RunProgram(dir, Path.Combine(example, "example", "schema.txt"));
    Assert.True(code == 0, err);
    Assert.True(File.Exists(Path.Combine(dir, "library.gdb")));

    (code, err) = RunProgram(dir);
    Assert.NotEqual(0, code);
    Assert.Contains("Wrong number or arguments", err);

    // A second argument that is no boolean word runs nothing.
    string other = NewDir();
    (code, err) = RunProgram(other, Path.Combine(example, "example", "schema.txt"), "no");
    Assert.NotEqual(0, code);
    Assert.Contains("Wrong execute argument", err);
    Assert.False(File.Exists(Path.Combine(other, "library.gdb")));

    // A script with an error ends with a non-zero exit code.
    (code, err) = RunProgram(other, Write(other, "typo.txt", "create egde E\n"));
    Assert.NotEqual(0, code);
    Assert.Contains("egde", err);
  }

  [Fact]
  public void ScriptErrors() {
    string dir = NewDir(), db = MakeShop(dir);
    // create gdb over an existing file, use gdb of a missing one, a type name in use, an open quote.
    Assert.False(Parse(dir, Write(dir, "again.txt", "create gdb Shop into '" + db + "'\n"), true, out string errors));
    Assert.Contains("line 1:", errors);
    string missing = Path.Combine(dir, "missing.gdb");
    Assert.False(Parse(dir, Write(dir, "use.txt", "# use\nuse gdb X into '" + missing + "'\n"), false, out errors));
    Assert.Contains("line 2:", errors);
    Assert.False(Parse(dir, Write(dir, "dup.txt", "use gdb Shop into '" + db + "'\ncreate node Customer\n"), true, out errors));
    Assert.Contains("line 2:", errors);
    // The path's closing quote is dropped.
    Assert.False(Parse(dir, Write(dir, "quote.txt", "use gdb Shop into '" + db + "\n"), true, out errors));
    Assert.Contains("unclosed quote", errors);
    // A unique attribute cannot have a default: found by checking alone, before anything is made.
    Assert.False(Parse(dir, Write(dir, "u1.txt", "use gdb Shop into '" + db + "'\ncreate node U (u string unique default 'a')\n"), false, out errors));
    Assert.Contains("line 2:", errors);
    // Customer.age has a default of 18, so making it unique clashes just like u1.
    Assert.False(Parse(dir, Write(dir, "u2.txt", "use gdb Shop into '" + db + "'\ncreate index Customer.age unique\n"), false, out errors));
    Assert.Contains("line 2:", errors);

    // An unreadable script and an unknown locale are errors of the call.
    using (ScriptParser sp = new ScriptParser()) {
      // A missing script file, an unknown locale and a null database throw instead of returning
      // false.
      Assert.Throws<IOException>(() => sp.Parse(Path.Combine(dir, "none.txt"), true, ""));
      Assert.Throws<ApplicationException>(() => sp.Parse(Path.Combine(dir, "dup.txt"), false, "en_US.EBCDIC"));
      Assert.Throws<ArgumentNullException>(() => ScriptParser.GenerateSchemaScript(Path.Combine(dir, "g.txt"), null));
    }

    // ISO-8859-1 is read when the locale asks for it.
    string latin = Path.Combine(dir, "latin1.txt");
    // The script bytes are Latin-1, so é is one byte. The locale suffix tells the parser to decode
    // it, and the new type must then be found under its proper name.
    File.WriteAllBytes(latin, Encoding.Latin1.GetBytes("use gdb Shop into '" + db + "'\ncreate node Caf\u00e9\n"));
    Assert.True(Parse(dir, latin, true, out errors, "fr_FR.ISO-8859-1"), errors);
    using (Dex dex = new Dex(null))
    using (Database d = dex.Open(db, true))
    using (Session s = d.NewSession())
      Assert.NotEqual(Type.InvalidType, s.GetGraph().FindType("Caf\u00e9"));
  }
}
