/*
 * Steps through a native int list with HasNext and Next, each forwarding to a native call and
 * rethrowing any pending exception. The wrapper owns and deletes the native iterator.
 */
using System;

namespace com.brarevan.dex.gdb {
using System;
using System.Runtime.InteropServices;

public class Int32ListIterator : IDisposable {
  internal Int32ListIterator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Int32ListIterator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Int32ListIterator() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_gdb_Int32ListIterator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  internal void SetParent(Int32List parent) {
    this.parent = parent;
  }

  public int Next() {
    int ret = dexnetwrapPINVOKE.dex_gdb_Int32ListIterator_Next(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasNext() {
    bool ret = dexnetwrapPINVOKE.dex_gdb_Int32ListIterator_HasNext(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Set only by SetParent and never read; it keeps the Int32List reachable, so the list is not
  /// finalized while this iterator is alive.
  /// </summary>
  private Int32List parent;

}

}
