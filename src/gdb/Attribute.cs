/*
 * Wraps one native attribute record behind a handle. The constructor stores the native pointer and
 * whether this wrapper owns it, and each getter passes that handle to a native function and then
 * rethrows any pending native error. Dispose deletes the native object only when it is owned, then
 * zeroes the handle, so a second Dispose or a later finalizer run does nothing. getCPtr lets other
 * wrappers pass this object, or null, to native calls.
 */
using System;
using System.Runtime.InteropServices;

namespace com.brarevan.dex.gdb {

/// <summary>
/// Metadata for one attribute. Every getter crosses into native code and rethrows any native
/// error pending after the call.
/// </summary>
public class Attribute : IDisposable {
  /// <summary>
  /// HandleRef ties the native pointer to this wrapper, so the wrapper cannot be finalized while a
  /// native call that received the handle is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Cleared before the native delete, so the object is freed at most once even if Dispose runs
  /// again.
  /// </summary>
  protected bool swigCMemOwn;

  internal Attribute(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Attribute obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Attribute() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock stops a finalizer run and an explicit Dispose from both deleting. SuppressFinalize
    // runs even when the handle was already zero.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_gdb_Attribute(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Static, so it reads a native constant without any instance handle.
  /// </summary>
  public static int InvalidAttribute {
    get {
      int ret = dexnetwrapPINVOKE.dex_gdb_Attribute_InvalidAttribute_get();
      if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int GetId() {
    int ret = dexnetwrapPINVOKE.dex_gdb_Attribute_GetId(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetTypeId() {
    int ret = dexnetwrapPINVOKE.dex_gdb_Attribute_GetTypeId(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetName() {
    string ret = dexnetwrapPINVOKE.dex_gdb_Attribute_GetName(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DataType GetDataType() {
    DataType ret = (DataType)dexnetwrapPINVOKE.dex_gdb_Attribute_GetDataType(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetSize() {
    long ret = dexnetwrapPINVOKE.dex_gdb_Attribute_GetSize(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetCount() {
    long ret = dexnetwrapPINVOKE.dex_gdb_Attribute_GetCount(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AttributeKind GetKind() {
    AttributeKind ret = (AttributeKind)dexnetwrapPINVOKE.dex_gdb_Attribute_GetKind(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsSessionAttribute() {
    bool ret = dexnetwrapPINVOKE.dex_gdb_Attribute_IsSessionAttribute(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
