/*
 * Steps through a native attribute list one id at a time: call HasNext, then Next, until HasNext
 * is false. The iterator owns its native object and holds a reference to the list it came from.
 */
using System;
using System.Runtime.InteropServices;

namespace com.brarevan.dex.gdb {
public class AttributeListIterator : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AttributeListIterator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AttributeListIterator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AttributeListIterator() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_gdb_AttributeListIterator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }


  /// <summary>
  /// Only stored, never read. Holding it keeps the source list reachable, so its finalizer cannot
  /// run while this iterator is reachable.
  /// </summary>
  private AttributeList parent;

  internal void SetParent(AttributeList parent) {
    this.parent = parent;
  }

  public int Next() {
    int ret = dexnetwrapPINVOKE.dex_gdb_AttributeListIterator_Next(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasNext() {
    bool ret = dexnetwrapPINVOKE.dex_gdb_AttributeListIterator_HasNext(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
