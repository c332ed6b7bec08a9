/*
 * Two node shapes: Box at 0 and Round at 1.
 */
namespace com.brarevan.dex.gdb {

using System;
using System.Runtime.InteropServices;

public enum NodeShape {
  Box = 0,
  Round = 1
}
}
