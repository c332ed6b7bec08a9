// Part of the stand-in for the native dexnetwrap library (the real engine cannot be had).
// Callback registration, Dex itself, DexConfig, DexProperties and Platform.
#include "engine.h"
#include <mutex>
#include <sys/resource.h>
#include <sys/sysinfo.h>
#include <sys/time.h>
#include <unistd.h>

typedef void* (*StringCallback)(const char*);
typedef void* (*WStringCallback)(const char16_t*);

DEXAPI void SWIGRegisterExceptionCallbacks_dexnetwrap(ExcCallback a, ExcCallback b, ExcCallback c, ExcCallback d,
    ExcCallback e, ExcCallback f, ExcCallback g, ExcCallback h, ExcCallback i, ExcCallback j, ExcCallback k) {
  ExcCallback all[] = {a, b, c, d, e, f, g, h, i, j, k};
  for (int n = 0; n < 11; n++) dx::callbacks()[n] = all[n];
}

DEXAPI void SWIGRegisterExceptionArgumentCallbacks_dexnetwrap(ExcArgCallback a, ExcArgCallback b, ExcArgCallback c) {
  dx::argCallbacks()[0] = a; dx::argCallbacks()[1] = b; dx::argCallbacks()[2] = c;
}

// The string callbacks are registered by the C# side; the stand-in returns its strings as
// malloc'ed copies instead, so it only keeps them.
static StringCallback stringCallback;
static WStringCallback wstringCallback;
DEXAPI void SWIGRegisterStringCallback_dexnetwrap(StringCallback cb) { stringCallback = cb; }
DEXAPI void SWIGRegisterWStringCallback_dexnetwrap(WStringCallback cb) { wstringCallback = cb; }

// DexConfig: every setting is stored and handed back; only the log file and level are acted on.
struct DexConfig {
  int32_t extentSize = 4, extentPages = 1, poolFrameSize = 1, poolPersistentMin = 64, poolPersistentMax = 0;
  int32_t poolTemporaryMin = 16, poolTemporaryMax = 0, cacheMax = 0, logLevel = 3, recoveryCacheMax = 1;
  int32_t cacheStatsEnabled = 0, recoveryEnabled = 0, haEnabled = 0;
  int64_t cacheStatsSnapshot = 1000000, recoveryCheckpoint = 60000000, haSync = 0, haHistory = 0;
  u16 license, logFile, cacheStatsFile, recoveryLogFile, haIP, haCoordinators;
};

#define CONFIG(Name, T, field) \
  DEXAPI T CSharp_dex_gdb_DexConfig_Get##Name(void* c) { return dx::guard<T>(0, [&] { return dx::obj<DexConfig>(c)->field; }); } \
  DEXAPI void CSharp_dex_gdb_DexConfig_Set##Name(void* c, T v) { dx::guard([&] { dx::obj<DexConfig>(c)->field = v; }); }
#define CONFIG_STRING(Name, field) \
  DEXAPI char16_t* CSharp_dex_gdb_DexConfig_Get##Name(void* c) { return dx::guard<char16_t*>(nullptr, [&] { return dx::ret(dx::obj<DexConfig>(c)->field); }); } \
  DEXAPI void CSharp_dex_gdb_DexConfig_Set##Name(void* c, const char16_t* v) { dx::guard([&] { dx::obj<DexConfig>(c)->field = dx::str(v); }); }

DEXAPI void* CSharp_new_dex_gdb_DexConfig() { return new DexConfig(); }
DEXAPI void CSharp_delete_dex_gdb_DexConfig(void* c) { delete static_cast<DexConfig*>(c); }
CONFIG(ExtentSize, int32_t, extentSize)
CONFIG(ExtentPages, int32_t, extentPages)
CONFIG(PoolFrameSize, int32_t, poolFrameSize)
CONFIG(PoolPersistentMinSize, int32_t, poolPersistentMin)
CONFIG(PoolPersistentMaxSize, int32_t, poolPersistentMax)
CONFIG(PoolTemporaryMinSize, int32_t, poolTemporaryMin)
CONFIG(PoolTemporaryMaxSize, int32_t, poolTemporaryMax)
CONFIG(CacheMaxSize, int32_t, cacheMax)
CONFIG_STRING(License, license)
CONFIG_STRING(LogFile, logFile)
CONFIG(LogLevel, int32_t, logLevel)
CONFIG(CacheStatisticsEnabled, int32_t, cacheStatsEnabled)
CONFIG_STRING(CacheStatisticsFile, cacheStatsFile)
CONFIG(CacheStatisticsSnapshotTime, int64_t, cacheStatsSnapshot)
CONFIG(RecoveryEnabled, int32_t, recoveryEnabled)
CONFIG_STRING(RecoveryLogFile, recoveryLogFile)
CONFIG(RecoveryCacheMaxSize, int32_t, recoveryCacheMax)
CONFIG(RecoveryCheckpointTime, int64_t, recoveryCheckpoint)
CONFIG(HighAvailabilityEnabled, int32_t, haEnabled)
CONFIG_STRING(HighAvailabilityIP, haIP)
CONFIG_STRING(HighAvailabilityCoordinators, haCoordinators)
CONFIG(HighAvailabilitySynchronization, int64_t, haSync)
CONFIG(HighAvailabilityMasterHistory, int64_t, haHistory)

// Dex: the engine object. Its configuration's log file and level become the engine's log.
struct Dex { DexConfig config; };

DEXAPI char16_t* CSharp_dex_gdb_Dex_Version_get() { return dx::ret(u"1.0 (dexnetwrap stand-in)"); }

DEXAPI void* CSharp_new_dex_gdb_Dex(void* config) {
  return dx::guard<void*>(nullptr, [&] {
    Dex* d = new Dex();
    if (config) d->config = *static_cast<DexConfig*>(config);
    dx::LogSettings& log = dx::logSettings();
    std::lock_guard<std::mutex> hold(log.lock);
    log.file = dx::utf8(d->config.logFile);
    log.level = d->config.logLevel;
    return d;
  });
}
DEXAPI void CSharp_delete_dex_gdb_Dex(void* d) { delete static_cast<Dex*>(d); }

// DexProperties: key=value settings loaded from a file.
struct DexProperties {};
static std::map<u16, u16> properties;
static std::mutex propertiesLock;

static u16 trim(const u16& s) {
  size_t a = s.find_first_not_of(u" \t\r"), b = s.find_last_not_of(u" \t\r");
  return a == u16::npos ? u16() : s.substr(a, b - a + 1);
}

// The loaded value of key, or false when it has none.
static bool property(const char16_t* key, u16& value) {
  std::lock_guard<std::mutex> lock(propertiesLock);
  auto it = properties.find(dx::str(key));
  if (it == properties.end()) return false;
  value = it->second;
  return true;
}

static int64_t parseInteger(const u16& key, const u16& v, size_t& end) {
  std::string s = dx::utf8(v);
  try { return std::stoll(s, &end); }
  catch (const std::exception&) { throw dx::Error("property " + dx::utf8(key) + ": not a number: " + s); }
}

DEXAPI void CSharp_delete_dex_gdb_DexProperties(void* p) { delete static_cast<DexProperties*>(p); }

DEXAPI void CSharp_dex_gdb_DexProperties_Load(const char16_t* path) {
  dx::guard([&] {
    std::ifstream in(dx::utf8(dx::str(path)));
    if (!in) throw dx::Error("cannot read properties file " + dx::utf8(dx::str(path)), dx::IO, "path");
    std::map<u16, u16> loaded;
    for (std::string line; std::getline(in, line);) {
      u16 l = trim(dx::utf16(line));
      size_t eq = l.find(u'=');
      if (l.empty() || l[0] == u'#' || eq == u16::npos) continue;
      loaded[trim(l.substr(0, eq))] = trim(l.substr(eq + 1));
    }
    std::lock_guard<std::mutex> lock(propertiesLock);
    properties = loaded;
  });
}

DEXAPI char16_t* CSharp_dex_gdb_DexProperties_Get(const char16_t* key, const char16_t* def) {
  return dx::guard<char16_t*>(nullptr, [&] {
    u16 v;
    return dx::ret(property(key, v) ? v : dx::str(def));
  });
}

DEXAPI int32_t CSharp_dex_gdb_DexProperties_GetInteger(const char16_t* key, int32_t def) {
  return dx::guard<int32_t>(0, [&] {
    u16 v;
    if (!property(key, v)) return def;
    size_t end;
    int64_t n = parseInteger(dx::str(key), v, end);
    if (end != v.size() || n != (int32_t)n) throw dx::Error("property " + dx::utf8(dx::str(key)) + ": not an integer: " + dx::utf8(v));
    return (int32_t)n;
  });
}

DEXAPI int32_t CSharp_dex_gdb_DexProperties_GetBoolean(const char16_t* key, int32_t def) {
  return dx::guard<int32_t>(0, [&] {
    u16 v;
    if (!property(key, v)) return def;
    std::string s = dx::utf8(v);
    for (char& c : s) c = (char)tolower(c);
    if (s != "true" && s != "false") throw dx::Error("property " + dx::utf8(dx::str(key)) + ": not a boolean: " + s);
    return (int32_t)(s == "true");
  });
}

// An integer with an optional unit (us, ms, s, m, h, d; none = seconds), in microseconds.
DEXAPI int64_t CSharp_dex_gdb_DexProperties_GetTimeUnit(const char16_t* key, int64_t def) {
  return dx::guard<int64_t>(0, [&] {
    u16 v;
    if (!property(key, v)) return def;
    size_t end;
    int64_t n = parseInteger(dx::str(key), v, end);
    std::string unit = dx::utf8(trim(v.substr(end)));
    static const std::map<std::string, int64_t> units = {{"us", 1}, {"ms", 1000}, {"", 1000000}, {"s", 1000000},
        {"m", 60000000LL}, {"h", 3600000000LL}, {"d", 86400000000LL}};
    auto u = units.find(unit);
    if (u == units.end()) throw dx::Error("property " + dx::utf8(dx::str(key)) + ": not a time: " + dx::utf8(v));
    return n * u->second;
  });
}

// Platform: figures read from this machine.
struct Platform {};
struct PlatformStatistics { int32_t cpus = 0; int64_t realTime = 0, userTime = 0, systemTime = 0, totalMem = 0, availableMem = 0; };

DEXAPI void* CSharp_new_dex_gdb_Platform() { return new Platform(); }
DEXAPI void CSharp_delete_dex_gdb_Platform(void* p) { delete static_cast<Platform*>(p); }
DEXAPI void* CSharp_new_dex_gdb_PlatformStatistics() { return new PlatformStatistics(); }
DEXAPI void CSharp_delete_dex_gdb_PlatformStatistics(void* p) { delete static_cast<PlatformStatistics*>(p); }

DEXAPI void CSharp_dex_gdb_Platform_GetStatistics(void* p) {
  dx::guard([&] {
    PlatformStatistics* s = dx::obj<PlatformStatistics>(p, "stats");
    s->cpus = (int32_t)sysconf(_SC_NPROCESSORS_ONLN);
    timeval now; gettimeofday(&now, nullptr);
    s->realTime = (int64_t)now.tv_sec * 1000000 + now.tv_usec;
    rusage use; getrusage(RUSAGE_SELF, &use);
    s->userTime = (int64_t)use.ru_utime.tv_sec * 1000000 + use.ru_utime.tv_usec;
    s->systemTime = (int64_t)use.ru_stime.tv_sec * 1000000 + use.ru_stime.tv_usec;
    struct sysinfo info; sysinfo(&info);
    s->totalMem = (int64_t)info.totalram * info.mem_unit;
    s->availableMem = (int64_t)info.freeram * info.mem_unit;
    std::ifstream meminfo("/proc/meminfo");
    long long kb;
    for (std::string line; std::getline(meminfo, line);)
      if (sscanf(line.c_str(), "MemAvailable: %lld", &kb) == 1) s->availableMem = kb * 1024;
  });
}

#define PLATFORM(Name, T, field) \
  DEXAPI T CSharp_dex_gdb_PlatformStatistics_Get##Name(void* p) { return dx::guard<T>(0, [&] { return dx::obj<PlatformStatistics>(p)->field; }); }
PLATFORM(NumCPUs, int32_t, cpus)
PLATFORM(RealTime, int64_t, realTime)
PLATFORM(UserTime, int64_t, userTime)
PLATFORM(SystemTime, int64_t, systemTime)
PLATFORM(TotalMem, int64_t, totalMem)
PLATFORM(AvailableMem, int64_t, availableMem)
