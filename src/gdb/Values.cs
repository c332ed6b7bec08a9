/*
 * Wraps a native collection of values that Count and Iterator query through its handle. Iterator
 * returns a new ValuesIterator that owns its native iterator, so the caller closes that iterator
 * separately from this collection.
 */
namespace com.brarevan.dex.gdb {
using System;
using System.Runtime.InteropServices;

/**
 * <summary>
 * A collection of values that can be iterated.
 * </summary>
 */
public class Values : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Values(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Values obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Values() {
    Dispose();
  }

  /// <summary>
  /// Close forwards here; once the handle is zeroed IsClosed reports true and repeated calls do
  /// nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_gdb_Values(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /** <summary>Closes the structure and releases the memory allocated by
its creation.</summary> */
  public void Close() {
    Dispose();
  }

  /** <summary>Checks if the individual has been closed/destroyed or not.</summary> */
  public bool IsClosed() {
   return IntPtr.Zero == swigCPtr.Handle;
  }

  /// <exception cref="com.brarevan.dex.gdb.Exception"></exception>
  public long Count() {
    long ret = dexnetwrapPINVOKE.dex_gdb_Values_Count(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <exception cref="com.brarevan.dex.gdb.Exception"></exception>
  public com.brarevan.dex.gdb.ValuesIterator Iterator(com.brarevan.dex.gdb.Order order) {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_Values_Iterator(swigCPtr, (int)order);
    // A zero native pointer yields null instead of a wrapper; the order is passed as its integer
    // value.
    com.brarevan.dex.gdb.ValuesIterator ret = (cPtr == IntPtr.Zero) ? null : new com.brarevan.dex.gdb.ValuesIterator(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
