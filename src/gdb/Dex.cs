/*
 * Entry point to the native engine. Built from a DexConfig, it creates a new database, opens one
 * at an existing path or restores one from a backup file, and exposes a static Version string.
 * Each database comes back as an owning Database wrapper, or as null when the native call returns
 * a zero pointer. Close is Dispose, and IsClosed checks for the zeroed handle.
 */
namespace com.brarevan.dex.gdb {

using System;
using System.Runtime.InteropServices;

public class Dex : IDisposable {
  private HandleRef swigCPtr;
  internal Dex(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Dex obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Dex() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_gdb_Dex(swigCPtr);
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
	return IntPtr.Zero == swigCPtr.Handle;
  }

  /// <summary>
  /// Static and tied to no instance, so it can be read before any Dex is constructed.
  /// </summary>
  public static string Version {
    get {
      string ret = dexnetwrapPINVOKE.dex_gdb_Dex_Version_get();
      if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The config's handle is passed to the native constructor; a null config is sent as a zero
  /// handle.
  /// </summary>
  public Dex(DexConfig config) : this(dexnetwrapPINVOKE.new_dex_gdb_Dex(DexConfig.getCPtr(config)), true) {
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public Database Create(string path, string alias) {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_Dex_Create(swigCPtr, path, alias);
    // The exception check comes after the wrapper is built, so when a native exception is pending
    // it is thrown and the wrapper is not returned.
    Database ret = (cPtr == IntPtr.Zero) ? null : new Database(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Database Open(string path, bool read) {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_Dex_Open(swigCPtr, path, read);
    Database ret = (cPtr == IntPtr.Zero) ? null : new Database(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Database Restore(string path, string backupFile) {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_Dex_Restore(swigCPtr, path, backupFile);
    Database ret = (cPtr == IntPtr.Zero) ? null : new Database(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  protected bool swigCMemOwn;
}

}
