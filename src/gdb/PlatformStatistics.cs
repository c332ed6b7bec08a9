/*
 * Holds a native statistics record with getters for CPU count, real, user and system time, and
 * total and available memory. A caller creates one with the public constructor, passes it to
 * Platform.GetStatistics, and then reads the getters. Each getter forwards to the native record
 * and rethrows any pending native exception. An instance created with the public constructor owns
 * the record and frees it once, in Dispose or in the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace com.brarevan.dex.gdb {

public class PlatformStatistics : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PlatformStatistics(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PlatformStatistics obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PlatformStatistics() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_gdb_PlatformStatistics(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public PlatformStatistics() : this(dexnetwrapPINVOKE.new_dex_gdb_PlatformStatistics(), true) {
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns whatever the native record currently holds; for a fresh instance not yet passed to
  /// Platform.GetStatistics, that is the native default.
  /// </summary>
  public int GetNumCPUs() {
    int ret = dexnetwrapPINVOKE.dex_gdb_PlatformStatistics_GetNumCPUs(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetRealTime() {
    long ret = dexnetwrapPINVOKE.dex_gdb_PlatformStatistics_GetRealTime(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetUserTime() {
    long ret = dexnetwrapPINVOKE.dex_gdb_PlatformStatistics_GetUserTime(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetSystemTime() {
    long ret = dexnetwrapPINVOKE.dex_gdb_PlatformStatistics_GetSystemTime(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Values are passed through as longs with no conversion, so their units are those of the native
  /// record.
  /// </summary>
  public long GetTotalMem() {
    long ret = dexnetwrapPINVOKE.dex_gdb_PlatformStatistics_GetTotalMem(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetAvailableMem() {
    long ret = dexnetwrapPINVOKE.dex_gdb_PlatformStatistics_GetAvailableMem(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
