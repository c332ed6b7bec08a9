/*
 * Wraps a native CSV row writer, holding its handle in swigCPtr. The configuration setters, Open,
 * Write and Close all act on the same native object. Each call goes to a matching
 * dexnetwrapPINVOKE entry point and then rethrows any exception the native side left pending, so a
 * native failure surfaces in the caller's thread at that call.
 */
namespace com.brarevan.dex.io {

using System;
using System.Runtime.InteropServices;

public class CSVWriter : RowWriter {
  /// <summary>
  /// Handle to the native CSVWriter. Dispose resets it to a zero handle, and any later call
  /// forwards that zero handle.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the pointer returned by the upcast call, so it keeps its own handle to the
  /// same native object; cMemoryOwn decides whether Dispose deletes it.
  /// </summary>
  internal CSVWriter(IntPtr cPtr, bool cMemoryOwn) : base(dexnetwrapPINVOKE.dex_io_CSVWriter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Maps a null wrapper to a zero handle so native calls can receive an absent argument.
  /// </summary>
  internal static HandleRef getCPtr(CSVWriter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CSVWriter() {
    Dispose();
  }

  /// <summary>
  /// The ownership flag is cleared before the delete, and the handle is then zeroed, so a second
  /// call, whether from the finalizer or the caller, finds nothing to delete. The lock serialises
  /// those calls.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_io_CSVWriter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Creates a new native writer that this wrapper owns; a failed native construction is thrown
  /// here as the pending exception.
  /// </summary>
  public CSVWriter() : this(dexnetwrapPINVOKE.new_dex_io_CSVWriter(), true) {
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetSeparator(string sep) {
    dexnetwrapPINVOKE.dex_io_CSVWriter_SetSeparator(swigCPtr, sep);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetQuotes(string quotes) {
    dexnetwrapPINVOKE.dex_io_CSVWriter_SetQuotes(swigCPtr, quotes);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetAutoQuotes(bool autoquotes) {
    dexnetwrapPINVOKE.dex_io_CSVWriter_SetAutoQuotes(swigCPtr, autoquotes);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes only the list's handle, so a null list reaches native code as a zero handle.
  /// </summary>
  public void SetForcedQuotes(com.brarevan.dex.gdb.BooleanList forcequotes) {
    dexnetwrapPINVOKE.dex_io_CSVWriter_SetForcedQuotes(swigCPtr, com.brarevan.dex.gdb.BooleanList.getCPtr(forcequotes));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetLocale(string localeStr) {
    dexnetwrapPINVOKE.dex_io_CSVWriter_SetLocale(swigCPtr, localeStr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Open(string f) {
    dexnetwrapPINVOKE.dex_io_CSVWriter_Open(swigCPtr, f);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void Write(com.brarevan.dex.gdb.StringList row) {
    dexnetwrapPINVOKE.dex_io_CSVWriter_Write(swigCPtr, com.brarevan.dex.gdb.StringList.getCPtr(row));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void Close() {
    dexnetwrapPINVOKE.dex_io_CSVWriter_Close(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
