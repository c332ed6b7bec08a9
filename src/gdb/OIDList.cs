/*
 * Wraps a native list of long object identifiers. The array and collection constructors first
 * chain to the parameterless constructor, which creates an owned native list, and then Add each
 * element in turn. Iterator returns an owned iterator wrapper that keeps a reference back to this
 * list. Count, Add and Clear forward directly to the native list and rethrow any pending native
 * exception.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace com.brarevan.dex.gdb {

public class OIDList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OIDList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OIDList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OIDList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_gdb_OIDList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Each element is added in array order, and duplicates are passed on as they are; {3, 1, 3}
  /// makes three Add calls. A null array throws at list.Length, after the native list already
  /// exists.
  /// </summary>
  public OIDList(long[]list):this(){
    for(int i = 0; i < list.Length; i++){
      Add(list[i]);
    }
  }
  
  /// <summary>
  /// Elements are added in the collection's enumeration order.
  /// </summary>
  public OIDList(ICollection<long> col):this(){
    foreach(long oid in col){
      Add(oid);
    }
  }

  /// <summary>
  /// Linking the iterator to this list keeps the list wrapper reachable while the iterator is
  /// reachable, so the list's finalizer cannot free the native list during iteration.
  /// </summary>
  public OIDListIterator Iterator() {
    OIDListIterator it = PrivateIterator();
    if (it != null) {
      it.SetParent(this);
    }
    return it;
  }

  public int Count() {
    int ret = dexnetwrapPINVOKE.dex_gdb_OIDList_Count(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer from the native side becomes null; otherwise the new wrapper owns the native
  /// iterator and frees it on Dispose.
  /// </summary>
  internal OIDListIterator PrivateIterator() {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_OIDList_PrivateIterator(swigCPtr);
    OIDListIterator ret = (cPtr == IntPtr.Zero) ? null : new OIDListIterator(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OIDList() : this(dexnetwrapPINVOKE.new_dex_gdb_OIDList(), true) {
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(long oid) {
    dexnetwrapPINVOKE.dex_gdb_OIDList_Add(swigCPtr, oid);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    dexnetwrapPINVOKE.dex_gdb_OIDList_Clear(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
