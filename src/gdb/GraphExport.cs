/*
 * Wraps a native GraphExport object. The public constructor allocates one that this wrapper owns,
 * and SetDefaults, GetLabel and SetLabel each forward to it and rethrow any pending exception.
 * Dispose deletes the native object once.
 */
using System;

namespace com.brarevan.dex.gdb {
using System;
using System.Runtime.InteropServices;

public class GraphExport : IDisposable {
  internal GraphExport(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(GraphExport obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GraphExport() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_gdb_GraphExport(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// If an exception is pending after allocation, the constructor throws after the handle was
  /// stored; .NET still runs the finalizer of the partly built object, and it calls Dispose to
  /// delete the owned native object.
  /// </summary>
  public GraphExport() : this(dexnetwrapPINVOKE.new_dex_gdb_GraphExport(), true) {
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetDefaults() {
    dexnetwrapPINVOKE.dex_gdb_GraphExport_SetDefaults(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetLabel() {
    // The label comes back as an immutable managed string, so a later SetLabel does not change a
    // string already returned.
    string ret = dexnetwrapPINVOKE.dex_gdb_GraphExport_GetLabel(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLabel(string l) {
    dexnetwrapPINVOKE.dex_gdb_GraphExport_SetLabel(swigCPtr, l);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
}

}
