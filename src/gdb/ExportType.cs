/*
 * Export formats, numbered 0 to 2; the example writes Graphviz.
 */
namespace com.brarevan.dex.gdb {

using System;
using System.Runtime.InteropServices;

public enum ExportType {
  Graphviz = 0,
  GraphML = 1,
  YGraphML = 2
}
}
