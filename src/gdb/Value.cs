/*
 * Wraps a native typed value behind a handle and exposes it through typed getters and setters that
 * each call into dexnetwrapPINVOKE and then rethrow any exception the native side left pending.
 * The chainable Set methods forward to the matching Set...Void method and return the same
 * instance, so they can be nested in expressions. Comparison and equality are decided natively on
 * the two handles. ToString and GetHashCode instead switch on GetDataType to pick one managed
 * getter. Dispose deletes the native object only when this wrapper owns it, and then zeroes the
 * handle.
 */
namespace com.brarevan.dex.gdb {
using System;
using System.Runtime.InteropServices;

/**
 * <summary>
 * Simple value.
 * </summary>
 * <remarks>
 * <para>
 * Value is a union-like type that can store a "typed" value. It supports comparison with respect same type values and
 * supports hashing as well.
 * </para>
 * </remarks>
 */
public class Value : IEquatable<Value>, IComparable<Value>, IComparable {
  /// <summary>
  /// Pairs the native pointer with this wrapper so the wrapper stays reachable, and cannot be
  /// finalized, while a P/Invoke call is using the pointer; a zero handle marks a disposed wrapper.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native object; ValuesIterator.Next passes false, so
  /// disposing such a value leaves its native object alive.
  /// </summary>
  protected bool swigCMemOwn;

  internal Value(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, which is what Compare, Equals, SetVoid and the copy
  /// constructor pass to the native side when given null.
  /// </summary>
  internal static HandleRef getCPtr(Value obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Value() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object at most once: the owner flag is cleared before the delete and the
  /// handle is zeroed afterwards, so a second call, or the finalizer after an explicit call, finds
  /// a zero handle and only suppresses finalization.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_gdb_Value(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override string ToString() {
    // Null is checked before GetDataType and prints as #NULL#; Text and any unlisted type throw
    // instead of returning a string.
    if (IsNull()) return "#NULL#";
    string aux = null;
    switch (GetDataType()) {
      case DataType.Boolean :
        aux = GetBoolean().ToString();
        break;
      case DataType.Integer:
        aux = GetInteger().ToString();
        break;
      case DataType.Long:
        aux = GetLong().ToString();
        break;
      case DataType.Double:
        aux = GetDouble().ToString();
        break;
      case DataType.Timestamp:
        aux = GetTimestampAsDateTime().ToString();
        break;
      case DataType.String:
        aux = GetString();
        break;
      case DataType.Text:
        throw new ApplicationException("Not supported operation");
      case DataType.OID:
        aux = GetOID().ToString();
        break;
      default:
        throw new ApplicationException("Illegal state");
    }
    return aux;
  }


  public int CompareTo(Value other) {
    return Compare(other);
  }

  /// <summary>
  /// Only a Value is accepted; anything else, null included since null is not a Value, throws
  /// ArgumentException.
  /// </summary>
  public int CompareTo(Object other) {
    if (other is Value) {
      return Compare((Value) other);
    } else {
      throw new ArgumentException("A com.brarevan.dex.gdb.Value instance was expected.");
    }
  }

  /// <summary>
  /// As with CompareTo(Object), a non-Value or null argument throws rather than returning false; a
  /// Value goes to the native Equals overload.
  /// </summary>
  public override bool Equals(Object other) {
    if (other is Value) {
      return Equals((Value) other);
    } else {
      throw new ArgumentException("A com.brarevan.dex.gdb.Value instance was expected.");
    }
  }

  /// <summary>
  /// Hashes the managed result of the getter for the stored type, so an Integer 5 hashes to 5;
  /// Timestamp hashes its millisecond count, and Text throws NotSupportedException.
  /// </summary>
  public override int GetHashCode() {
    int hashValue = 0;
    switch (GetDataType()) {
      case DataType.Boolean:
        hashValue = GetBoolean().GetHashCode();
        break;
      case DataType.Integer:
        hashValue = GetInteger().GetHashCode();
        break;
      case DataType.Long:
        hashValue = GetLong().GetHashCode();
        break;
      case DataType.Double:
        hashValue = GetDouble().GetHashCode();
        break;
      case DataType.Timestamp:
        hashValue = GetTimestamp().GetHashCode();
        break;
      case DataType.String:
        hashValue = GetString().GetHashCode();
        break;
      case DataType.Text:
        throw new NotSupportedException();
      case DataType.OID:
        hashValue = GetOID().GetHashCode();
        break;
      default:
        throw new InvalidOperationException();
    }
    return hashValue;
  }

  // Set value (chain methods).

  public Value SetNull() {
    // Each chainable setter forwards to its Set...Void counterpart, so a pending native exception
    // is thrown before this is returned.
    SetNullVoid();
    return this;
  }

  public Value SetBoolean(bool v) {
    SetBooleanVoid(v);
    return this;
  }

  public Value SetInteger(int v) {
    SetIntegerVoid(v);
    return this;
  }

  public Value SetLong(long v) {
    SetLongVoid(v);
    return this;
  }

  public Value SetDouble(double v) {
    SetDoubleVoid(v);
    return this;
  }

  public Value SetTimestamp(long v) {
    SetTimestampVoid(v);
    return this;
  }

  public Value SetTimestamp(int year, int month, int day, int hour, int minutes, int seconds, int millisecs) {
    SetTimestampVoid(year, month, day, hour, minutes, seconds, millisecs);
    return this;
  }

  public Value SetString(string v) {
    SetStringVoid(v);
    return this;
  }

  public Value SetOID(long v) {
    SetOIDVoid(v);
    return this;
  }

  public Value Set(Value v) {
    SetVoid(v);
    return this;
  }

  /// <summary>
  /// Converts to UTC first, so an Unspecified kind is treated as local time, then stores
  /// milliseconds since the epoch rounded by Convert.ToInt64; for example, 1000.4 ms after the
  /// epoch is stored as 1000.
  /// </summary>
  public Value SetTimestamp(System.DateTime dt) {
    TimeSpan ts = (dt.ToUniversalTime() - UnixEpochTime);
    SetTimestampVoid(Convert.ToInt64(ts.TotalMilliseconds));
    return this;
  }

  /// <summary>
  /// Adds the stored milliseconds to the UTC epoch, so the result is always UTC even if
  /// SetTimestamp was given local time.
  /// </summary>
  public DateTime GetTimestampAsDateTime() {
    return UnixEpochTime.AddMilliseconds(Convert.ToDouble(GetTimestamp()));
  }

  public Value() : this(dexnetwrapPINVOKE.new_dex_gdb_Value__SWIG_0(), true) {
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native side builds a new object from v's handle, which is zero when v is null, and this
  /// wrapper owns that copy.
  /// </summary>
  public Value(Value v) : this(dexnetwrapPINVOKE.new_dex_gdb_Value__SWIG_1(getCPtr(v)), true) {
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsNull() {
    // Every native call is followed by this check: Retrieve throws the exception the native layer
    // recorded, so a failure reaches the caller instead of ret.
    bool ret = dexnetwrapPINVOKE.dex_gdb_Value_IsNull(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetNullVoid() {
    dexnetwrapPINVOKE.dex_gdb_Value_SetNullVoid(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public DataType GetDataType() {
    DataType ret = (DataType)dexnetwrapPINVOKE.dex_gdb_Value_GetDataType(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetBoolean() {
    bool ret = dexnetwrapPINVOKE.dex_gdb_Value_GetBoolean(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetInteger() {
    int ret = dexnetwrapPINVOKE.dex_gdb_Value_GetInteger(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetLong() {
    long ret = dexnetwrapPINVOKE.dex_gdb_Value_GetLong(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetDouble() {
    double ret = dexnetwrapPINVOKE.dex_gdb_Value_GetDouble(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetTimestamp() {
    long ret = dexnetwrapPINVOKE.dex_gdb_Value_GetTimestamp(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetString() {
    string ret = dexnetwrapPINVOKE.dex_gdb_Value_GetString(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetOID() {
    long ret = dexnetwrapPINVOKE.dex_gdb_Value_GetOID(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBooleanVoid(bool v) {
    dexnetwrapPINVOKE.dex_gdb_Value_SetBooleanVoid(swigCPtr, v);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetIntegerVoid(int v) {
    dexnetwrapPINVOKE.dex_gdb_Value_SetIntegerVoid(swigCPtr, v);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetLongVoid(long v) {
    dexnetwrapPINVOKE.dex_gdb_Value_SetLongVoid(swigCPtr, v);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetDoubleVoid(double v) {
    dexnetwrapPINVOKE.dex_gdb_Value_SetDoubleVoid(swigCPtr, v);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetTimestampVoid(long v) {
    dexnetwrapPINVOKE.dex_gdb_Value_SetTimestampVoid__SWIG_0(swigCPtr, v);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetTimestampVoid(int year, int month, int day, int hour, int minutes, int seconds, int millisecs) {
    dexnetwrapPINVOKE.dex_gdb_Value_SetTimestampVoid__SWIG_1(swigCPtr, year, month, day, hour, minutes, seconds, millisecs);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetStringVoid(string v) {
    dexnetwrapPINVOKE.dex_gdb_Value_SetStringVoid(swigCPtr, v);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetOIDVoid(long v) {
    dexnetwrapPINVOKE.dex_gdb_Value_SetOIDVoid(swigCPtr, v);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetVoid(Value v) {
    dexnetwrapPINVOKE.dex_gdb_Value_SetVoid(swigCPtr, getCPtr(v));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public int Compare(Value v) {
    // Both CompareTo overloads return this native result unchanged, so sorting Values depends on
    // it.
    int ret = dexnetwrapPINVOKE.dex_gdb_Value_Compare(swigCPtr, getCPtr(v));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Equals(Value v) {
    bool ret = dexnetwrapPINVOKE.dex_gdb_Value_Equals(swigCPtr, getCPtr(v));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int MaxLengthString {
    get {
      int ret = dexnetwrapPINVOKE.dex_gdb_Value_MaxLengthString_get();
      if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// Declared with UTC kind so both timestamp conversions stay in UTC.
  /// </summary>
  private static DateTime UnixEpochTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
}

}
