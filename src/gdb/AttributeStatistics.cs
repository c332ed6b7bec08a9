/*
 * Exposes a native statistics object for one attribute's values. Each getter makes one native call
 * and then rethrows any pending native error. Counts such as total, null, distinct and mode count
 * come back as long, string lengths as int or double, and Mean, Variance and Median as double.
 * Min, Max and Mode return Value wrappers over native values kept inside this object, or null when
 * the native side returns no pointer. Dispose frees the native statistics only if this wrapper
 * owns them.
 */
using System;
using System.Runtime.InteropServices;

namespace com.brarevan.dex.gdb {

/// <summary>
/// Statistics of one attribute's values. Min, Max and Mode belong to this object and live as
/// long as it does.
/// </summary>
public class AttributeStatistics : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native statistics. It is cleared first, so the deletion happens
  /// only once.
  /// </summary>
  protected bool swigCMemOwn;

  internal AttributeStatistics(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AttributeStatistics obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AttributeStatistics() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_gdb_AttributeStatistics(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public long GetTotal() {
    long ret = dexnetwrapPINVOKE.dex_gdb_AttributeStatistics_GetTotal(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetNull() {
    long ret = dexnetwrapPINVOKE.dex_gdb_AttributeStatistics_GetNull(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetDistinct() {
    long ret = dexnetwrapPINVOKE.dex_gdb_AttributeStatistics_GetDistinct(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The Value is built with the ownership flag false, so the returned wrapper does not take over
  /// the native value; that memory stays with this statistics object. A zero pointer gives null
  /// instead of a wrapper.
  /// </summary>
  public Value GetMin() {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_AttributeStatistics_GetMin(swigCPtr);
    // The wrapper is made before the pending-error check, so on a native error it is dropped and
    // the exception is thrown instead.
    Value ret = (cPtr == IntPtr.Zero) ? null : new Value(cPtr, false);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as GetMin: a non-owning wrapper, or null.
  /// </summary>
  public Value GetMax() {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_AttributeStatistics_GetMax(swigCPtr);
    Value ret = (cPtr == IntPtr.Zero) ? null : new Value(cPtr, false);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetMaxLengthString() {
    int ret = dexnetwrapPINVOKE.dex_gdb_AttributeStatistics_GetMaxLengthString(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetMinLengthString() {
    int ret = dexnetwrapPINVOKE.dex_gdb_AttributeStatistics_GetMinLengthString(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A double, unlike the int minimum and maximum lengths, so a fractional average is kept.
  /// </summary>
  public double GetAvgLengthString() {
    double ret = dexnetwrapPINVOKE.dex_gdb_AttributeStatistics_GetAvgLengthString(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same non-owning wrapper, or null, as GetMin.
  /// </summary>
  public Value GetMode() {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_AttributeStatistics_GetMode(swigCPtr);
    Value ret = (cPtr == IntPtr.Zero) ? null : new Value(cPtr, false);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetModeCount() {
    long ret = dexnetwrapPINVOKE.dex_gdb_AttributeStatistics_GetModeCount(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetMean() {
    double ret = dexnetwrapPINVOKE.dex_gdb_AttributeStatistics_GetMean(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetVariance() {
    double ret = dexnetwrapPINVOKE.dex_gdb_AttributeStatistics_GetVariance(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetMedian() {
    double ret = dexnetwrapPINVOKE.dex_gdb_AttributeStatistics_GetMedian(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
