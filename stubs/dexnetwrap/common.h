// Part of the stand-in for the native dexnetwrap library (the real engine cannot be had).
// Shared marshalling and error helpers: UTF-16 strings in and out, errors raised through the
// callbacks that the C# side registers, null-pointer checks and the engine's log.
#pragma once
#include <cctype>
#include <cstdint>
#include <cstdlib>
#include <cstring>
#include <fstream>
#include <mutex>
#include <stdexcept>
#include <string>
#include <vector>

#define DEXAPI extern "C" __attribute__((visibility("default")))

typedef std::u16string u16;
typedef void (*ExcCallback)(const char*);
typedef void (*ExcArgCallback)(const char*, const char*);

// Only the entry points (DEXAPI) are exported: the stand-in's own names (namespace dx) are hidden.
#pragma GCC visibility push(hidden)
namespace dx {

// Exception kinds, in the order the C# side registers its callbacks.
enum Exc { Application, Arithmetic, DivideByZero, IndexOutOfRange, InvalidCast, InvalidOperation,
           IO, NullReference, OutOfMemory, Overflow, System, Argument, ArgumentNull, ArgumentOutOfRange };

inline ExcCallback* callbacks() { static ExcCallback c[11]; return c; }
inline ExcArgCallback* argCallbacks() { static ExcArgCallback c[3]; return c; }

// An engine error: thrown inside the stand-in, turned into a pending C# exception at the boundary.
struct Error : std::runtime_error {
  int kind; std::string param;
  Error(const std::string& msg, int k = Application, const std::string& p = "")
    : std::runtime_error(msg), kind(k), param(p) {}
};

inline std::string utf8(const u16& s) {
  std::string r;
  for (size_t i = 0; i < s.size(); i++) {
    uint32_t c = s[i];
    if (c >= 0xD800 && c < 0xDC00 && i + 1 < s.size()) c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
    if (c < 0x80) r += (char)c;
    else if (c < 0x800) { r += (char)(0xC0 | c >> 6); r += (char)(0x80 | (c & 63)); }
    else if (c < 0x10000) { r += (char)(0xE0 | c >> 12); r += (char)(0x80 | (c >> 6 & 63)); r += (char)(0x80 | (c & 63)); }
    else { r += (char)(0xF0 | c >> 18); r += (char)(0x80 | (c >> 12 & 63)); r += (char)(0x80 | (c >> 6 & 63)); r += (char)(0x80 | (c & 63)); }
  }
  return r;
}

inline u16 utf16(const std::string& s) {
  u16 r;
  for (size_t i = 0; i < s.size();) {
    unsigned char b = s[i];
    uint32_t c; int n;
    if (b < 0x80) { c = b; n = 0; } else if (b >> 5 == 6) { c = b & 31; n = 1; }
    else if (b >> 4 == 14) { c = b & 15; n = 2; } else { c = b & 7; n = 3; }
    for (i++; n > 0 && i < s.size(); n--, i++) c = c << 6 | (s[i] & 63);
    if (c >= 0x10000) { c -= 0x10000; r += (char16_t)(0xD800 + (c >> 10)); r += (char16_t)(0xDC00 + (c & 1023)); }
    else r += (char16_t)c;
  }
  return r;
}

// A string from C# (nullptr for a null string gives "").
inline u16 str(const char16_t* s) { return s ? u16(s) : u16(); }

// A string for C#: a fresh malloc'ed copy that the runtime frees.
inline char16_t* ret(const u16& s) {
  char16_t* p = (char16_t*)malloc((s.size() + 1) * sizeof(char16_t));
  memcpy(p, s.data(), s.size() * sizeof(char16_t));
  p[s.size()] = 0;
  return p;
}

// The engine's log: set by new Dex(config); levels as the C# LogLevel (Off 0, Severe 1, Info 3).
struct LogSettings { std::string file; int level = 0; std::mutex lock; };
inline LogSettings& logSettings() { static LogSettings l; return l; }
inline void log(int level, const std::string& msg) {
  LogSettings& l = logSettings();
  std::lock_guard<std::mutex> hold(l.lock);
  if (l.file.empty() || l.level == 0 || level > l.level) return;
  static const char* names[] = {"OFF", "SEVERE", "WARNING", "INFO", "CONFIG", "FINE", "DEBUG"};
  std::ofstream(l.file, std::ios::app) << names[level] << ": " << msg << "\n";
}

// Reports an error to C#: the wrapper throws it right after the native call returns.
inline void raise(int kind, const std::string& msg, const std::string& param = "") {
  log(1, msg);
  if (kind >= Argument) { if (argCallbacks()[kind - Argument]) argCallbacks()[kind - Argument](msg.c_str(), param.c_str()); }
  else if (callbacks()[kind]) callbacks()[kind](msg.c_str());
}

// Runs an entry point's body; an error becomes a pending C# exception and the default is returned.
template <class R, class F> R guard(R def, F f) {
  try { return f(); }
  catch (const Error& e) { raise(e.kind, e.what(), e.param); }
  catch (const std::bad_alloc&) { raise(OutOfMemory, "out of memory"); }
  catch (const std::exception& e) { raise(System, e.what()); }
  return def;
}
template <class F> void guard(F f) { guard<int>(0, [&] { f(); return 0; }); }

// The object behind a C# handle; a null (or disposed) one is an ArgumentNull error.
template <class T> T* obj(void* p, const char* name = "this") {
  if (!p) throw Error(std::string("null object: ") + name, ArgumentNull, name);
  return static_cast<T*>(p);
}

// Text encodings a locale can pick (CSVReader.SetLocale and scripts).
enum Encoding { Utf8, Latin1 };

// The encoding named by the part of a locale after '.'; a locale without one means UTF-8.
inline int encodingOf(const u16& locale) {
  std::string s = dx::utf8(locale);
  size_t dot = s.rfind('.');
  std::string name = dot == std::string::npos ? s : s.substr(dot + 1), n;
  for (char c : name) if (c != '-' && c != '_') n += (char)tolower((unsigned char)c);
  if (n == "utf8") return Utf8;
  if (n == "iso88591" || n == "latin1") return Latin1;
  if (dot == std::string::npos) return Utf8;
  throw Error("unsupported locale encoding: " + name);
}

inline u16 decode(const std::string& b, int enc) {
  if (enc == Utf8) return dx::utf16(b);
  u16 r;
  for (unsigned char c : b) r += (char16_t)c;
  return r;
}

inline std::string encode(const u16& s, int enc) {
  if (enc == Utf8) return dx::utf8(s);
  std::string r;
  for (char16_t c : s) r += c < 256 ? (char)c : '?';
  return r;
}

}  // namespace dx
#pragma GCC visibility pop
