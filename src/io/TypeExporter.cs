/*
 * Base wrapper for native type exporters. It owns the swigCMemOwn flag that subclasses clear
 * during their own Dispose. It also provides the shared configuration: row writer, graph, type,
 * attributes, frequency, header and listener registration. Run is virtual, so a derived exporter's
 * override runs the matching native export, and each derived class keeps a second handle to the
 * same native object.
 */
namespace com.brarevan.dex.io {

using System;
using System.Runtime.InteropServices;

public class TypeExporter : IDisposable {
  /// <summary>
  /// Handle to the object as seen by the native base class; for derived wrappers it holds the
  /// upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. It is shared with subclasses, so only
  /// the level that clears it first performs the delete.
  /// </summary>
  protected bool swigCMemOwn;

  internal TypeExporter(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TypeExporter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TypeExporter() {
    Dispose();
  }

  /// <summary>
  /// When reached from a subclass, swigCMemOwn is already false, so only the handle is reset. For a
  /// plain TypeExporter that owns its object, the native delete runs exactly once.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_io_TypeExporter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Passes only the listener's native handle; a null listener becomes a zero handle.
  /// </summary>
  public void Register(TypeExporterListener tel) {
    dexnetwrapPINVOKE.dex_io_TypeExporter_Register(swigCPtr, TypeExporterListener.getCPtr(tel));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void Run() {
    dexnetwrapPINVOKE.dex_io_TypeExporter_Run(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRowWriter(RowWriter rw) {
    dexnetwrapPINVOKE.dex_io_TypeExporter_SetRowWriter(swigCPtr, RowWriter.getCPtr(rw));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetGraph(com.brarevan.dex.gdb.Graph g) {
    dexnetwrapPINVOKE.dex_io_TypeExporter_SetGraph(swigCPtr, com.brarevan.dex.gdb.Graph.getCPtr(g));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetType(int t) {
    dexnetwrapPINVOKE.dex_io_TypeExporter_SetType(swigCPtr, t);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetAttributes(com.brarevan.dex.gdb.AttributeList attrs) {
    dexnetwrapPINVOKE.dex_io_TypeExporter_SetAttributes(swigCPtr, com.brarevan.dex.gdb.AttributeList.getCPtr(attrs));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// freq is forwarded unchanged, with no managed range check.
  /// </summary>
  public void SetFrequency(int freq) {
    dexnetwrapPINVOKE.dex_io_TypeExporter_SetFrequency(swigCPtr, freq);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetHeader(bool header) {
    dexnetwrapPINVOKE.dex_io_TypeExporter_SetHeader(swigCPtr, header);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
