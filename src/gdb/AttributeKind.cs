/*
 * Three attribute kinds, numbered 0 to 2. Attribute.GetKind casts native integers straight to
 * them.
 */
namespace com.brarevan.dex.gdb {

using System;
using System.Runtime.InteropServices;

public enum AttributeKind {
  Basic = 0,
  Indexed = 1,
  Unique = 2
}
}
