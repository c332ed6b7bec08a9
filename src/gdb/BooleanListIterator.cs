/*
 * Wraps a native iterator over a BooleanList that is stepped with HasNext and Next. Instances come
 * from BooleanList.Iterator, which makes this wrapper own the native iterator and links it to its
 * parent list.
 */
namespace com.brarevan.dex.gdb {

using System;
using System.Runtime.InteropServices;

public class BooleanListIterator : IDisposable {
  private HandleRef swigCPtr;
  internal BooleanListIterator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BooleanListIterator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BooleanListIterator() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_gdb_BooleanListIterator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Held only as a reference: it keeps the parent list reachable, so the list's finalizer cannot
  /// delete the native list under this iterator.
  /// </summary>
  private BooleanList parent;
  internal void SetParent(BooleanList parent) {
    this.parent = parent;
  }

  /// <summary>
  /// Callers test HasNext first; the result of calling Next past the end is decided by the native
  /// function.
  /// </summary>
  public bool Next() {
    bool ret = dexnetwrapPINVOKE.dex_gdb_BooleanListIterator_Next(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasNext() {
    bool ret = dexnetwrapPINVOKE.dex_gdb_BooleanListIterator_HasNext(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  protected bool swigCMemOwn;
}

}
