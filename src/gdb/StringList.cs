/*
 * Builds and reads a native list of strings through dexnetwrapPINVOKE. The public constructors all
 * start from an empty native list made by the parameterless constructor, then Add each element in
 * order. Iterator returns a StringListIterator linked back to this list. Dispose releases the
 * native list only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace com.brarevan.dex.gdb {
public class StringList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal StringList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StringList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StringList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_gdb_StringList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
  /// <summary>
  /// The array must not be null, because list.Length throws before any Add. For {"a","b"}, the
  /// native list is created empty, then receives Add("a") and then Add("b").
  /// </summary>
  public StringList(string[] list) : this() {
    for(int i = 0; i < list.Length; i++) {
      Add(list[i]);
    }
  }

  /// <summary>
  /// Elements go in following the collection's enumeration order; duplicates are added again rather
  /// than skipped.
  /// </summary>
  public StringList(ICollection<string> col) : this() {
    foreach(string val in col) {
      Add(val);
    }
  }

  /// <summary>
  /// Linking the iterator to this list keeps the list reachable for as long as the iterator is.
  /// This stops the list's finalizer from releasing the native list underneath it. A null iterator
  /// is returned as it is, without linking.
  /// </summary>
  public StringListIterator Iterator() {
    StringListIterator ret = this.PrivateIterator();
    if(ret != null) {
      ret.SetParent(this);
    }
    return ret;
  }

  public int Count() {
    int ret = dexnetwrapPINVOKE.dex_gdb_StringList_Count(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The true flag gives the new iterator ownership of its native handle. A zero pointer from the
  /// native call becomes null.
  /// </summary>
  internal StringListIterator PrivateIterator() {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_StringList_PrivateIterator(swigCPtr);
    StringListIterator ret = (cPtr == IntPtr.Zero) ? null : new StringListIterator(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes true so this wrapper owns the new native list and deletes it on Dispose.
  /// </summary>
  public StringList() : this(dexnetwrapPINVOKE.new_dex_gdb_StringList(), true) {
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(string str) {
    dexnetwrapPINVOKE.dex_gdb_StringList_Add(swigCPtr, str);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    dexnetwrapPINVOKE.dex_gdb_StringList_Clear(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
