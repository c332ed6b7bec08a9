/*
 * Wraps a native node-type exporter derived from TypeExporter, with no settings beyond those it
 * inherits. One constructor creates an empty native exporter, and the other binds the row writer,
 * graph, type and attribute list in a single native call. Run overrides the base, so virtual calls
 * reach the node-specific export.
 */
namespace com.brarevan.dex.io {

using System;
using System.Runtime.InteropServices;
using com.brarevan.dex.gdb;

public class NodeTypeExporter : TypeExporter {
  private HandleRef swigCPtr;

  internal NodeTypeExporter(IntPtr cPtr, bool cMemoryOwn) : base(dexnetwrapPINVOKE.dex_io_NodeTypeExporter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static new HandleRef getCPtr(NodeTypeExporter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~NodeTypeExporter() {
    Dispose();
  }

  /// <summary>
  /// Clearing the inherited swigCMemOwn before the delete makes base.Dispose release only its
  /// handle, so the native object is deleted once.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_io_NodeTypeExporter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public NodeTypeExporter() : this(dexnetwrapPINVOKE.new_dex_io_NodeTypeExporter__SWIG_0(), true) {
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null writer, graph or attribute list is passed as a zero handle.
  /// </summary>
  public NodeTypeExporter(RowWriter rw, Graph g, int t, AttributeList attrs) : this(dexnetwrapPINVOKE.new_dex_io_NodeTypeExporter__SWIG_1(RowWriter.getCPtr(rw), Graph.getCPtr(g), t, AttributeList.getCPtr(attrs)), true) {
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void Run() {
    dexnetwrapPINVOKE.dex_io_NodeTypeExporter_Run(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
