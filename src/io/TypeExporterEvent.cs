/*
 * Read-only wrapper over a native exporter event, exposing a type id, a count, a total and a
 * last-event flag. Each getter reads its value through its own native call, then rethrows any
 * pending native exception before returning. A failed call therefore throws instead of handing
 * back its value.
 */
namespace com.brarevan.dex.io {

using System;
using System.Runtime.InteropServices;

public class TypeExporterEvent : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When false, Dispose only drops the handle and leaves the native event alive.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// The constructor is internal, so instances are made only within this assembly, around an
  /// existing native pointer.
  /// </summary>
  internal TypeExporterEvent(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TypeExporterEvent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TypeExporterEvent() {
    Dispose();
  }

  /// <summary>
  /// The handle reset under the lock means a second call, from the finalizer or the caller, finds a
  /// zero handle and does nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_io_TypeExporterEvent(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int GetTypeId() {
    int ret = dexnetwrapPINVOKE.dex_io_TypeExporterEvent_GetTypeId(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Count and total are returned as long, with no narrowing to int on the managed side.
  /// </summary>
  public long GetCount() {
    long ret = dexnetwrapPINVOKE.dex_io_TypeExporterEvent_GetCount(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetTotal() {
    long ret = dexnetwrapPINVOKE.dex_io_TypeExporterEvent_GetTotal(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsLast() {
    bool ret = dexnetwrapPINVOKE.dex_io_TypeExporterEvent_IsLast(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
