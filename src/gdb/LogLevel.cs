/*
 * Seven logging levels, from Off at 0 to Debug at 6.
 */
namespace com.brarevan.dex.gdb {

using System;
using System.Runtime.InteropServices;

public enum LogLevel {
  Off = 0,
  Severe = 1,
  Warning = 2,
  Info = 3,
  Config = 4,
  Fine = 5,
  Debug = 6
}
}
