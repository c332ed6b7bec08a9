/*
 * Keeps a list of ints in native memory behind a managed wrapper. The array and collection
 * constructors first allocate an empty owned native list through the parameterless constructor,
 * then append each element with Add in enumeration order. Iterator returns a native iterator that
 * holds a reference back to this list.
 */
using System;

namespace com.brarevan.dex.gdb {
using System;
using System.Runtime.InteropServices;

public class Int32List : IDisposable {
  internal Int32List(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Int32List obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Int32List() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_gdb_Int32List(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// For new[] { 3, 5 }, this() allocates the list, then Add(3) and Add(5) run in that order. A
  /// null array throws NullReferenceException at list.Length after the native list already exists;
  /// the finalizer then deletes it.
  /// </summary>
  public Int32List(int[] list) : this() {
    for (int i = 0; i < list.Length; i++) {
      Add(list[i]);
    }
  }

  public Int32List(System.Collections.Generic.ICollection<int> col) : this() {
    foreach (int val in col) {
      Add(val);      
    }
  }

  public Int32ListIterator Iterator() {
    // Setting the parent gives the iterator a reference to this list, which keeps the list
    // reachable, and keeps its finalizer from deleting the native list, while the iterator is in
    // use.
    Int32ListIterator it = PrivateIterator();
    if (it != null) {
      it.SetParent(this);
    }
    return it;
  }

  public int Count() {
    int ret = dexnetwrapPINVOKE.dex_gdb_Int32List_Count(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an iterator with no back reference, so the caller must keep the list reachable while
  /// using it.
  /// </summary>
  internal Int32ListIterator PrivateIterator() {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_Int32List_PrivateIterator(swigCPtr);
    Int32ListIterator ret = (cPtr == IntPtr.Zero) ? null : new Int32ListIterator(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Int32List() : this(dexnetwrapPINVOKE.new_dex_gdb_Int32List(), true) {
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(int value) {
    dexnetwrapPINVOKE.dex_gdb_Int32List_Add(swigCPtr, value);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    dexnetwrapPINVOKE.dex_gdb_Int32List_Clear(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
}

}
