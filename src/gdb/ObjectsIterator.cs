/*
 * Walks a native set of long identifiers through HasNext and Next, and frees the native iterator
 * when it is owned. Close is the same as Dispose, and IsClosed is true once the handle has been
 * zeroed.
 */
using System;
using System.Runtime.InteropServices;

namespace com.brarevan.dex.gdb {

public class ObjectsIterator : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ObjectsIterator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ObjectsIterator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ObjectsIterator() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_gdb_ObjectsIterator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
  public void Close() {
    Dispose();
  }


  /// <summary>
  /// Becomes true after Close, Dispose or finalization, because all three reset the handle to zero.
  /// </summary>
  public bool IsClosed() {
    return this.swigCPtr.Handle==IntPtr.Zero;
  }

  public bool HasNext() {
    bool ret = dexnetwrapPINVOKE.dex_gdb_ObjectsIterator_HasNext(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Callers check HasNext first, because the value returned past the end comes from the native
  /// side.
  /// </summary>
  public long Next() {
    long ret = dexnetwrapPINVOKE.dex_gdb_ObjectsIterator_Next(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
