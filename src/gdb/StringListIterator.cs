/*
 * Walks a native string list one element at a time. Each HasNext and Next result comes straight
 * from the native call, and any pending native exception is rethrown. The iterator owns its native
 * handle and keeps a reference to the list it came from.
 */
using System;
using System.Runtime.InteropServices;

namespace com.brarevan.dex.gdb {
public class StringListIterator : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal StringListIterator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StringListIterator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StringListIterator() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_gdb_StringListIterator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }


  /// <summary>
  /// Set by StringList.Iterator. Holding this reference keeps that list from being collected while
  /// this iterator is still reachable.
  /// </summary>
  private StringList parent;

  internal void SetParent(StringList parent) {
    this.parent = parent;
  }

  public string Next() {
    string ret = dexnetwrapPINVOKE.dex_gdb_StringListIterator_Next(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Rethrows a pending native exception before returning, so a false result always comes from a
  /// call that succeeded.
  /// </summary>
  public bool HasNext() {
    bool ret = dexnetwrapPINVOKE.dex_gdb_StringListIterator_HasNext(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
