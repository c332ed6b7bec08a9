/*
 * Base wrapper for native type loaders. It holds the ownership flag and the configuration shared
 * by node and edge loaders: row reader, graph, locale, type, attributes and their positions,
 * timestamp format, frequency, error logging and listener registration. Run, RunTwoPhases and
 * RunNPhases are virtual, so derived loaders substitute their own native entry points. Every
 * method makes one native call through swigCPtr, then throws any exception the native side left
 * pending.
 */
namespace com.brarevan.dex.io {

using System;
using System.Runtime.InteropServices;
using com.brarevan.dex.gdb;

public class TypeLoader : IDisposable {
  /// <summary>
  /// For derived loaders this holds the upcast pointer, while the subclass keeps the original
  /// pointer to the same native object.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Subclasses set this false before their own delete, which stops this class from deleting the
  /// object again.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Stores the ownership flag and then the handle, without validating either. A zero pointer gives
  /// a wrapper whose calls all forward a zero handle.
  /// </summary>
  internal TypeLoader(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TypeLoader obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TypeLoader() {
    Dispose();
  }

  /// <summary>
  /// A subclass Dispose reaches here with the flag already false, so this only zeroes the handle.
  /// GC.SuppressFinalize stops the finalizer from running Dispose again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_io_TypeLoader(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public void SetLogError(string path) {
    dexnetwrapPINVOKE.dex_io_TypeLoader_SetLogError(swigCPtr, path);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetLogOff() {
    dexnetwrapPINVOKE.dex_io_TypeLoader_SetLogOff(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null listener is passed as a zero handle.
  /// </summary>
  public void Register(TypeLoaderListener tel) {
    dexnetwrapPINVOKE.dex_io_TypeLoader_Register(swigCPtr, TypeLoaderListener.getCPtr(tel));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void Run() {
    dexnetwrapPINVOKE.dex_io_TypeLoader_Run(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void RunTwoPhases() {
    dexnetwrapPINVOKE.dex_io_TypeLoader_RunTwoPhases(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// partitions reaches native code unchecked. A zero or negative value raises no managed error,
  /// only whatever pending exception native code records.
  /// </summary>
  public virtual void RunNPhases(int partitions) {
    dexnetwrapPINVOKE.dex_io_TypeLoader_RunNPhases(swigCPtr, partitions);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRowReader(RowReader rr) {
    dexnetwrapPINVOKE.dex_io_TypeLoader_SetRowReader(swigCPtr, RowReader.getCPtr(rr));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetGraph(com.brarevan.dex.gdb.Graph g) {
    dexnetwrapPINVOKE.dex_io_TypeLoader_SetGraph(swigCPtr, com.brarevan.dex.gdb.Graph.getCPtr(g));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetLocale(string localeStr) {
    dexnetwrapPINVOKE.dex_io_TypeLoader_SetLocale(swigCPtr, localeStr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetType(int t) {
    dexnetwrapPINVOKE.dex_io_TypeLoader_SetType(swigCPtr, t);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetAttributes(AttributeList attrs) {
    dexnetwrapPINVOKE.dex_io_TypeLoader_SetAttributes(swigCPtr, AttributeList.getCPtr(attrs));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// attrsPos is passed by handle, separately from the list given to SetAttributes. No managed
  /// check ties the two lists' lengths together.
  /// </summary>
  public void SetAttributePositions(Int32List attrsPos) {
    dexnetwrapPINVOKE.dex_io_TypeLoader_SetAttributePositions(swigCPtr, Int32List.getCPtr(attrsPos));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetTimestampFormat(string timestampFormat) {
    dexnetwrapPINVOKE.dex_io_TypeLoader_SetTimestampFormat(swigCPtr, timestampFormat);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// freq is forwarded unchanged, with no managed range check.
  /// </summary>
  public void SetFrequency(int freq) {
    dexnetwrapPINVOKE.dex_io_TypeLoader_SetFrequency(swigCPtr, freq);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
