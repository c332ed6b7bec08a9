/*
 * Wraps an open native database returned by Dex.Create, Open or Restore. It reports the alias and
 * path, opens sessions and fills a DatabaseStatistics that the caller supplies. Close is the same
 * as Dispose, and IsClosed reports whether the handle has been zeroed.
 */
namespace com.brarevan.dex.gdb {

using System;
using System.Runtime.InteropServices;

public class Database : IDisposable {
  private HandleRef swigCPtr;
  internal Database(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Database obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Database() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A second Close finds a zero handle and only suppresses finalization.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_gdb_Database(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }


  public void Close() {
    this.Dispose();
  }

  public bool IsClosed() {
	// True after Close or Dispose, since both zero the handle; a wrapper built around a zero
	// pointer also reads as closed.
	return IntPtr.Zero == swigCPtr.Handle;
  }

  public string GetAlias() {
    string ret = dexnetwrapPINVOKE.dex_gdb_Database_GetAlias(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetPath() {
    string ret = dexnetwrapPINVOKE.dex_gdb_Database_GetPath(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Session NewSession() {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_Database_NewSession(swigCPtr);
    // A zero pointer yields null; otherwise the Session wrapper owns the native session.
    Session ret = (cPtr == IntPtr.Zero) ? null : new Session(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void GetStatistics(DatabaseStatistics stats) {
    // Nothing is returned; results go into the native object behind stats, which the caller
    // creates and disposes.
    dexnetwrapPINVOKE.dex_gdb_Database_GetStatistics(swigCPtr, DatabaseStatistics.getCPtr(stats));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  protected bool swigCMemOwn;
}

}
