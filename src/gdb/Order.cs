/*
 * Sort direction: Ascendent is 0, Descendent is 1.
 */
namespace com.brarevan.dex.gdb {

using System;
using System.Runtime.InteropServices;

public enum Order {
  Ascendent = 0,
  Descendent = 1
}
}
