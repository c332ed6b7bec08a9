/*
 * Walks a native list of long identifiers through HasNext and Next, and frees the native iterator
 * when it is owned. The parent reference, set by OIDList.Iterator, keeps the source list reachable
 * for as long as this iterator is.
 */
using System;
using System.Runtime.InteropServices;

namespace com.brarevan.dex.gdb {
public class OIDListIterator : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Only stored, never read here; holding the reference is enough to keep the OIDList wrapper and
  /// its native list from being finalized.
  /// </summary>
  private OIDList parent;

  internal OIDListIterator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OIDListIterator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OIDListIterator() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_gdb_OIDListIterator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  internal void SetParent(OIDList parent) {
    this.parent = parent;
  }

  /// <summary>
  /// Each call forwards to the native iterator; callers check HasNext first, because the behaviour
  /// past the end is decided natively.
  /// </summary>
  public long Next() {
    long ret = dexnetwrapPINVOKE.dex_gdb_OIDListIterator_Next(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasNext() {
    bool ret = dexnetwrapPINVOKE.dex_gdb_OIDListIterator_HasNext(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
