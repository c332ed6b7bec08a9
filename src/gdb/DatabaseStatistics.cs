/*
 * Holds a native statistics record. A caller creates an empty one with the public constructor,
 * passes it to Database.GetStatistics and then reads six counters through the getters. Each getter
 * forwards the handle, rethrows any pending native exception and returns a 64-bit value, so the
 * numbers are whatever the native record holds at the time of the call.
 */
namespace com.brarevan.dex.gdb {

using System;
using System.Runtime.InteropServices;

public class DatabaseStatistics : IDisposable {
  private HandleRef swigCPtr;
  internal DatabaseStatistics(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DatabaseStatistics obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DatabaseStatistics() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper, such as one made by the public constructor, deletes the native
        // record; the flag is cleared first so a repeated Dispose skips the delete.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_gdb_DatabaseStatistics(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The getters fill nothing themselves, so they are read after Database.GetStatistics; before
  /// that they return what the native constructor set.
  /// </summary>
  public long GetRead() {
    long ret = dexnetwrapPINVOKE.dex_gdb_DatabaseStatistics_GetRead(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetWrite() {
    long ret = dexnetwrapPINVOKE.dex_gdb_DatabaseStatistics_GetWrite(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetData() {
    long ret = dexnetwrapPINVOKE.dex_gdb_DatabaseStatistics_GetData(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetCache() {
    long ret = dexnetwrapPINVOKE.dex_gdb_DatabaseStatistics_GetCache(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetTemp() {
    long ret = dexnetwrapPINVOKE.dex_gdb_DatabaseStatistics_GetTemp(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetSessions() {
    long ret = dexnetwrapPINVOKE.dex_gdb_DatabaseStatistics_GetSessions(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passing true gives this wrapper ownership, so disposing it frees the native record.
  /// </summary>
  public DatabaseStatistics() : this(dexnetwrapPINVOKE.new_dex_gdb_DatabaseStatistics(), true) {
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  protected bool swigCMemOwn;
}

}
