/*
 * Ten comparison operators, numbered 0 to 9, for selecting objects by attribute value; the example
 * uses Like.
 */
namespace com.brarevan.dex.gdb {

using System;
using System.Runtime.InteropServices;

public enum Condition {
  Equal = 0,
  GreaterEqual = 1,
  GreaterThan = 2,
  LessEqual = 3,
  LessThan = 4,
  NotEqual = 5,
  Like = 6,
  LikeNoCase = 7,
  Between = 8,
  RegExp = 9
}
}
