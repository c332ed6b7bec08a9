/*
 * Checks the engine's process-wide pieces: config setters read back unchanged and can build and
 * close a Dex, a properties file feeds typed lookups with defaults, parse failures come back as
 * exceptions without spoiling later calls, machine statistics match what .NET reports, and one log
 * file collects a Dex's events. Tests that touch files use GUID-named temp paths.
 */
using System;
using System.IO;
using com.brarevan.dex.gdb;
using Xunit;

public class DexTests {
  /// <summary>
  /// Writes the text to a new GUID-named .properties file in the temp folder and returns its path;
  /// the caller deletes it.
  /// </summary>
  static string TempFile(string text) {
    string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".properties");
    File.WriteAllText(path, text);
    return path;
  }

  [Fact]
  public void ConfigRoundTripAndDex() {
    using (DexConfig cfg = new DexConfig()) {
      // A fresh config starts at Info before any setter runs.
      Assert.Equal(LogLevel.Info, cfg.GetLogLevel());
      cfg.SetCacheMaxSize(512);
      cfg.SetLicense("ABC-123");
      cfg.SetLogFile("dex.log");
      cfg.SetLogLevel(LogLevel.Debug);
      cfg.SetRecoveryEnabled(true);
      // A value above the 32-bit range shows all 64 bits of the checkpoint time survive the round
      // trip.
      cfg.SetRecoveryCheckpointTime(123456789012L);
      cfg.SetHighAvailabilityIP("localhost:7777");
      Assert.Equal(512, cfg.GetCacheMaxSize());
      Assert.Equal("ABC-123", cfg.GetLicense());
      Assert.Equal("dex.log", cfg.GetLogFile());
      Assert.Equal(LogLevel.Debug, cfg.GetLogLevel());
      Assert.True(cfg.GetRecoveryEnabled());
      Assert.Equal(123456789012L, cfg.GetRecoveryCheckpointTime());
      Assert.Equal("localhost:7777", cfg.GetHighAvailabilityIP());
      // The dex.log name is emptied before a Dex is built from this config; its round trip was
      // already checked above.
      cfg.SetLogFile("");
      Dex dex = new Dex(cfg);
      Assert.False(dex.IsClosed());
      Assert.False(string.IsNullOrEmpty(Dex.Version));
      dex.Close();
      Assert.True(dex.IsClosed());
    }
  }

  [Fact]
  public void PropertiesLoadedFromFile() {
    string path = TempFile("# settings\n\nname = graph one\ncount=42\nflag=TRUE\nshort=250ms\nplain=3\nlong=2h\n");
    // DexProperties is static, so the lookups below read whatever the last Load read; xUnit runs
    // this class's tests one after another.
    DexProperties.Load(path);
    Assert.Equal("graph one", DexProperties.Get("name", "x"));
    Assert.Equal("x", DexProperties.Get("missing", "x"));
    Assert.Equal(42, DexProperties.GetInteger("count", 7));
    Assert.Equal(7, DexProperties.GetInteger("missing", 7));
    Assert.True(DexProperties.GetBoolean("flag", false));
    // Time units come back in microseconds: 250ms gives 250 × 1000 = 250000.
    Assert.Equal(250000L, DexProperties.GetTimeUnit("short", 1));
    // A bare number counts as seconds: 3 gives 3 × 1000000 = 3000000.
    Assert.Equal(3000000L, DexProperties.GetTimeUnit("plain", 1));
    // 2h gives 2 × 3600 × 1000000 = 7200000000.
    Assert.Equal(7200000000L, DexProperties.GetTimeUnit("long", 1));
    Assert.Equal(1L, DexProperties.GetTimeUnit("missing", 1));
    // A missing file gives IOException.
    Assert.Throws<IOException>(() => DexProperties.Load(path + ".missing"));
    File.Delete(path);
  }

  [Fact]
  public void NativeErrorBecomesExceptionAndNextCallWorks() {
    // Each of the first three values fails its parser (no integer, no boolean, no known unit);
    // ok=5 parses.
    string path = TempFile("count=4x2\nflag=maybe\nwait=5 weeks\nok=5\n");
    DexProperties.Load(path);
    // Engine-side failures arrive as ApplicationException, and the GetInteger on ok afterwards
    // shows a failure doesn't break the next call.
    Assert.Throws<ApplicationException>(() => DexProperties.GetInteger("count", 0));
    Assert.Throws<ApplicationException>(() => DexProperties.GetBoolean("flag", false));
    Assert.Throws<ApplicationException>(() => DexProperties.GetTimeUnit("wait", 0));
    Assert.Equal(5, DexProperties.GetInteger("ok", 0));
    // A null statistics object gives ArgumentNullException, not the engine's ApplicationException.
    Assert.Throws<ArgumentNullException>(() => Platform.GetStatistics(null));
    File.Delete(path);
  }

  [Fact]
  public void PlatformFiguresFromThisMachine() {
    using (PlatformStatistics stats = new PlatformStatistics()) {
      Platform.GetStatistics(stats);
      Assert.Equal(Environment.ProcessorCount, stats.GetNumCPUs());
      // Microseconds since the Unix epoch: a tick is 100 ns, so ticks / 10.
      long now = (DateTime.UtcNow - DateTime.UnixEpoch).Ticks / 10;
      // The engine's real time must lie within 60 s (60000000 µs) of that.
      Assert.InRange(stats.GetRealTime(), now - 60000000L, now + 60000000L);
      Assert.True(stats.GetUserTime() + stats.GetSystemTime() > 0);
      Assert.True(stats.GetTotalMem() > 0);
      Assert.InRange(stats.GetAvailableMem(), 1, stats.GetTotalMem());
    }
  }
}

// The engine's log is one per process, so this runs alone.
[CollectionDefinition("log", DisableParallelization = true)]
public class LogCollection {}

[Collection("log")]
public class LogTests {
  [Fact]
  public void LogFileGetsDatabaseEventsAndErrors() {
    // A GUID-named folder keeps the log and databases apart from other runs.
    string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
    Directory.CreateDirectory(folder);
    string log = Path.Combine(folder, "dex.log");
    DexConfig cfg = new DexConfig();
    cfg.SetLogFile(log);
    cfg.SetLogLevel(LogLevel.Info);
    Dex dex = new Dex(cfg);
    Database db = dex.Create(Path.Combine(folder, "a.gdb"), "a");
    Assert.Throws<IOException>(() => dex.Open(Path.Combine(folder, "missing.gdb"), false));
    db.Close();
    // The level changes on the shared config before the second Dex is built, so that Dex, logging
    // at Off to the same file, adds no line.
    cfg.SetLogLevel(LogLevel.Off);
    new Dex(cfg).Close();
    dex.Close();
    string[] lines = File.ReadAllLines(log);
    // Three lines: the failed open's SEVERE entry sits between two INFO entries.
    Assert.Equal(3, lines.Length);
    Assert.StartsWith("INFO", lines[0]);
    Assert.StartsWith("SEVERE", lines[1]);
    Assert.StartsWith("INFO", lines[2]);
    Directory.Delete(folder, true);
  }
}

