/*
 * Wraps a native text stream created with an append flag, moving char buffers in and out through
 * dexnetwrapPINVOKE. A stream can be linked to a Session with SetSession, then read or written in
 * chunks, then ended with Close. Close calls the native close but leaves releasing the wrapper to
 * Dispose. IsNull asks the native side about the stream's state rather than checking the local
 * handle.
 */
using System;
using System.Runtime.InteropServices;

namespace com.brarevan.dex.gdb {

public class TextStream : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TextStream(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TextStream obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TextStream() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_gdb_TextStream(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The new native stream is owned by this wrapper and deleted on Dispose.
  /// </summary>
  public TextStream(bool append) : this(dexnetwrapPINVOKE.new_dex_gdb_TextStream(append), true) {
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The buffer and length go through unchanged. The return value is whatever count the native read
  /// reports.
  /// </summary>
  public int Read(char[] dataOUT, int length) {
    int ret = dexnetwrapPINVOKE.dex_gdb_TextStream_Read(swigCPtr, dataOUT, length);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the length given is passed with the buffer, so a partly filled array can be written.
  /// </summary>
  public void Write(char[] dataIN, int length) {
    dexnetwrapPINVOKE.dex_gdb_TextStream_Write(swigCPtr, dataIN, length);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike Dispose, this keeps the handle, so an owned native object is still deleted later.
  /// </summary>
  public void Close() {
    dexnetwrapPINVOKE.dex_gdb_TextStream_Close(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsNull() {
    bool ret = dexnetwrapPINVOKE.dex_gdb_TextStream_IsNull(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSession(Session s) {
    // A null session is sent as a zero handle by Session.getCPtr.
    dexnetwrapPINVOKE.dex_gdb_TextStream_SetSession(swigCPtr, Session.getCPtr(s));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
