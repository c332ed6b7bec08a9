/*
 * Exposes read-only facts about a native type object by forwarding each getter to
 * dexnetwrapPINVOKE and rethrowing any pending native exception. The facts are its id, name,
 * object kind, object count, direction, neighbor indexing and restriction values. The two static
 * properties read shared int values that the native side supplies. The wrapper deletes its native
 * object on Dispose only when it was built with cMemoryOwn true.
 */
using System;
using System.Runtime.InteropServices;

namespace com.brarevan.dex.gdb {

public class Type : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Type(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so a null Type reaches native calls as a zero pointer instead of
  /// throwing here.
  /// </summary>
  internal static HandleRef getCPtr(Type obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Type() {
    Dispose();
  }

  /// <summary>
  /// The lock and the zeroed handle make a second Dispose, or the finalizer running after a manual
  /// Dispose, a no-op.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_gdb_Type(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The value is not cached; each access makes a fresh native call and checks for a pending
  /// exception.
  /// </summary>
  public static int InvalidType {
    get {
      int ret = dexnetwrapPINVOKE.dex_gdb_Type_InvalidType_get();
      if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Like InvalidType, this is read from the native side on every get.
  /// </summary>
  public static int GlobalType {
    get {
      int ret = dexnetwrapPINVOKE.dex_gdb_Type_GlobalType_get();
      if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int GetId() {
    int ret = dexnetwrapPINVOKE.dex_gdb_Type_GetId(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native result arrives as an int and is cast to ObjectType. The cast does not check that
  /// the value is a defined member.
  /// </summary>
  public ObjectType GetObjectType() {
    ObjectType ret = (ObjectType)dexnetwrapPINVOKE.dex_gdb_Type_GetObjectType(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetName() {
    string ret = dexnetwrapPINVOKE.dex_gdb_Type_GetName(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returned as a long, so counts beyond the int range survive the call.
  /// </summary>
  public long GetNumObjects() {
    long ret = dexnetwrapPINVOKE.dex_gdb_Type_GetNumObjects(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetIsDirected() {
    bool ret = dexnetwrapPINVOKE.dex_gdb_Type_GetIsDirected(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetIsRestricted() {
    bool ret = dexnetwrapPINVOKE.dex_gdb_Type_GetIsRestricted(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetAreNeighborsIndexed() {
    bool ret = dexnetwrapPINVOKE.dex_gdb_Type_GetAreNeighborsIndexed(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetRestrictedFrom() {
    int ret = dexnetwrapPINVOKE.dex_gdb_Type_GetRestrictedFrom(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetRestrictedTo() {
    int ret = dexnetwrapPINVOKE.dex_gdb_Type_GetRestrictedTo(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
