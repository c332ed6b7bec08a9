/*
 * Which edges a traversal follows from a node: Ingoing, Outgoing or Any.
 */
namespace com.brarevan.dex.gdb {

using System;
using System.Runtime.InteropServices;

public enum EdgesDirection {
  Ingoing = 0,
  Outgoing = 1,
  Any = 2
}
}
