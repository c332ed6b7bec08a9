/*
 * Attribute value types, numbered 0 to 7. Attribute.GetDataType casts native codes directly to
 * these.
 */
namespace com.brarevan.dex.gdb {

using System;
using System.Runtime.InteropServices;

public enum DataType {
  Boolean = 0,
  Integer = 1,
  Long = 2,
  Double = 3,
  Timestamp = 4,
  String = 5,
  Text = 6,
  OID = 7
}
}
