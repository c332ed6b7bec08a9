/*
 * Holds a list of attribute ids in native memory. The array and collection constructors first
 * chain to the parameterless one, which allocates the native list, and then Add each id in order,
 * duplicates included. Iterator asks the native side for an iterator and links it back to this
 * list.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace com.brarevan.dex.gdb {
public class AttributeList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AttributeList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AttributeList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AttributeList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_gdb_AttributeList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
  /// <summary>
  /// An empty array leaves the new list empty; a null one throws NullReferenceException at
  /// list.Length.
  /// </summary>
  public AttributeList(int[] list) : this() {
    for(int i = 0; i < list.Length; i++) {
      Add(list[i]);
    }
  }

  public AttributeList(ICollection<int> col) : this() {
    foreach(int val in col) {
      Add(val);
    }
  }

  /// <summary>
  /// SetParent keeps this list reachable from the iterator, so the list's finalizer cannot free its
  /// native memory while the iterator is still in use.
  /// </summary>
  public AttributeListIterator Iterator() {
    AttributeListIterator ret = this.PrivateIterator();
    if(ret != null) {
      ret.SetParent(this);
    }
    return ret;
  }

  public int Count() {
    int ret = dexnetwrapPINVOKE.dex_gdb_AttributeList_Count(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal AttributeListIterator PrivateIterator() {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_AttributeList_PrivateIterator(swigCPtr);
    // A zero pointer yields null, which Iterator passes through unchanged. Otherwise the iterator
    // owns its native object and deletes it on Dispose.
    AttributeListIterator ret = (cPtr == IntPtr.Zero) ? null : new AttributeListIterator(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AttributeList() : this(dexnetwrapPINVOKE.new_dex_gdb_AttributeList(), true) {
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(int attr) {
    dexnetwrapPINVOKE.dex_gdb_AttributeList_Add(swigCPtr, attr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    dexnetwrapPINVOKE.dex_gdb_AttributeList_Clear(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
