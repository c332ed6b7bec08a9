/*
 * Wraps a native session handle held in swigCPtr and forwards each call to dexnetwrapPINVOKE,
 * rethrowing any exception the native side left pending. Close and Dispose share one release path,
 * after which IsClosed reports true. Begin and Commit go around a unit of work. GetGraph and
 * NewObjects return wrappers that own their own native objects.
 */
using System;
using System.Runtime.InteropServices;

namespace com.brarevan.dex.gdb {

public class Session : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Session(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null session becomes a zero handle, so callers such as TextStream.SetSession can pass a
  /// missing session without checking for null.
  /// </summary>
  internal static HandleRef getCPtr(Session obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Session() {
    Dispose();
  }

  /// <summary>
  /// Locking and then zeroing the handle make every call after the first do nothing, including the
  /// one from the finalizer. The native delete runs only when this wrapper owns the object.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_gdb_Session(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public void Close() {
    Dispose();
  }

  public bool IsClosed() {
    return swigCPtr.Handle == IntPtr.Zero;
  }

  public Graph GetGraph() {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_Session_GetGraph(swigCPtr);
    // The true flag makes the returned Graph responsible for deleting its native object when it is
    // disposed. A zero pointer comes back as null instead.
    Graph ret = (cPtr == IntPtr.Zero) ? null : new Graph(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Objects NewObjects() {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_Session_NewObjects(swigCPtr);
    Objects ret = (cPtr == IntPtr.Zero) ? null : new Objects(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Begin() {
    dexnetwrapPINVOKE.dex_gdb_Session_Begin(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Commit() {
    dexnetwrapPINVOKE.dex_gdb_Session_Commit(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }
}
}
