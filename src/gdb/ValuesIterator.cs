namespace com.brarevan.dex.gdb {
using System;
using System.Runtime.InteropServices;

/**
 * <summary>
 * A iterator for Value instances.
 * </summary>
 * <remarks>
 * <para>
 * Value iterators in DEX should be closed after traversing them, let them run until
 * exhaustion or not. Otherwise, HOLD and UPDATE locks can remain on the graph.
 * </para>
 * </remarks>
 */
public class ValuesIterator : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ValuesIterator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ValuesIterator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ValuesIterator() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_gdb_ValuesIterator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /** <summary>Closes the structure and releases the memory allocated by
its creation.</summary> */
  public void Close() {
    // Closing releases the native iterator. Per the class remarks, it should be called even when
    // iteration stops early.
    Dispose();
  }

  /** <summary>Checks if the individual has been closed/destroyed or not.</summary> */
  public bool IsClosed() {
   return IntPtr.Zero == swigCPtr.Handle;
  }

  /** 
<summary>Checks if there are values left.</summary> 
*/
  /// <exception cref="com.brarevan.dex.gdb.Exception"></exception>
  public bool HasNext() {
    // Call before Next to find out whether another value remains.
    bool ret = dexnetwrapPINVOKE.dex_gdb_ValuesIterator_HasNext(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /** 
<summary>Next value.</summary> 
*/
  /// <exception cref="com.brarevan.dex.gdb.Exception"></exception>
  public com.brarevan.dex.gdb.Value Next() {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_ValuesIterator_Next(swigCPtr);
    // The Value is built with ownership false. Disposing it only clears that wrapper and never
    // deletes the native value. A zero pointer yields null.
    com.brarevan.dex.gdb.Value ret = (cPtr == IntPtr.Zero) ? null : new com.brarevan.dex.gdb.Value(cPtr, false);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
