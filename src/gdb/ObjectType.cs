/*
 * Tells a node, 0, apart from an edge, 1.
 */
namespace com.brarevan.dex.gdb {

using System;
using System.Runtime.InteropServices;

public enum ObjectType {
  Node = 0,
  Edge = 1
}
}
