/*
 * Wraps a native list of booleans reached through a handle: the managed object can fill it from an
 * array or collection, count it, clear it and open an iterator over it. Each call passes the
 * handle to a dexnetwrapPINVOKE function and then rethrows any exception the native side left
 * pending.
 */
namespace com.brarevan.dex.gdb {

using System;
using System.Runtime.InteropServices;

public class BooleanList : IDisposable {
  private HandleRef swigCPtr;
  internal BooleanList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BooleanList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BooleanList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // Ownership is cleared before the delete so that a second Dispose cannot free the native
          // list twice.
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_gdb_BooleanList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }


  /// <summary>
  /// this() first creates an empty native list owned by this wrapper, then each element is appended
  /// in array order; e.g. {true, false} gives a Count() of 2.
  /// </summary>
  public BooleanList(bool[] list) : this() {
    for (int i = 0; i < list.Length; i++) {
      Add(list[i]);
    }
  }

  public BooleanList(System.Collections.Generic.ICollection<bool> col) : this() {
    foreach(bool element in col) {
      Add(element);
    }
  }

  public BooleanListIterator Iterator() {
    BooleanListIterator tmp = this.PrivateIterator();
    // The iterator keeps a reference to this list, so the list stays reachable and is not
    // finalized while the iterator is in use.
    if (tmp != null) tmp.SetParent(this);
    return tmp;
  }

  public int Count() {
    int ret = dexnetwrapPINVOKE.dex_gdb_BooleanList_Count(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal BooleanListIterator PrivateIterator() {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_BooleanList_PrivateIterator(swigCPtr);
    BooleanListIterator ret = (cPtr == IntPtr.Zero) ? null : new BooleanListIterator(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BooleanList() : this(dexnetwrapPINVOKE.new_dex_gdb_BooleanList(), true) {
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(bool b) {
    dexnetwrapPINVOKE.dex_gdb_BooleanList_Add(swigCPtr, b);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    dexnetwrapPINVOKE.dex_gdb_BooleanList_Clear(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  protected bool swigCMemOwn;
}

}
