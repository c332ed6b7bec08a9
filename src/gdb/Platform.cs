/*
 * Wraps a native platform object that this wrapper owns. A static call fills a caller-supplied
 * PlatformStatistics through its native handle.
 */
using System;
using System.Runtime.InteropServices;

namespace com.brarevan.dex.gdb {

public class Platform : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Platform(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Platform obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Platform() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_gdb_Platform(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Writes into the given object rather than returning a new one; a null argument passes a zero
  /// handle to the native call.
  /// </summary>
  public static void GetStatistics(PlatformStatistics stats) {
    dexnetwrapPINVOKE.dex_gdb_Platform_GetStatistics(PlatformStatistics.getCPtr(stats));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates and owns a new native platform object; any pending native exception is rethrown after
  /// construction.
  /// </summary>
  public Platform() : this(dexnetwrapPINVOKE.new_dex_gdb_Platform(), true) {
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
