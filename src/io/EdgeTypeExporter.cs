/*
 * Wraps a native edge-type exporter that extends TypeExporter with head and tail attribute and
 * position settings. The eight-argument constructor hands the row writer, graph, type, attribute
 * list and four head/tail integers to native code in one call. The parameterless constructor takes
 * none of these, so they are set afterwards through the inherited and head/tail setters. Run then
 * executes the native edge export.
 */
namespace com.brarevan.dex.io {

using System;
using System.Runtime.InteropServices;
using com.brarevan.dex.gdb;

public class EdgeTypeExporter : TypeExporter {
  private HandleRef swigCPtr;

  /// <summary>
  /// Both levels hold a handle: TypeExporter gets the upcast pointer and swigCPtr keeps the
  /// original, so both refer to one native object.
  /// </summary>
  internal EdgeTypeExporter(IntPtr cPtr, bool cMemoryOwn) : base(dexnetwrapPINVOKE.dex_io_EdgeTypeExporter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// The new modifier hides TypeExporter.getCPtr, so code holding an EdgeTypeExporter gets this
  /// class's own handle.
  /// </summary>
  internal static new HandleRef getCPtr(EdgeTypeExporter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EdgeTypeExporter() {
    Dispose();
  }

  /// <summary>
  /// swigCMemOwn is TypeExporter's protected field. Clearing it here before the delete means
  /// base.Dispose only zeroes its handle and does not call delete_dex_io_TypeExporter on the same
  /// object.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_io_EdgeTypeExporter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public EdgeTypeExporter() : this(dexnetwrapPINVOKE.new_dex_io_EdgeTypeExporter__SWIG_0(), true) {
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each wrapper argument passes through its getCPtr, so null ones become zero handles; the native
  /// object built here is owned by this wrapper.
  /// </summary>
  public EdgeTypeExporter(RowWriter rw, Graph g, int t, AttributeList attrs, int hPos, int tPos, int hAttr, int tAttr) : this(dexnetwrapPINVOKE.new_dex_io_EdgeTypeExporter__SWIG_1(RowWriter.getCPtr(rw), Graph.getCPtr(g), t, AttributeList.getCPtr(attrs), hPos, tPos, hAttr, tAttr), true) {
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void Run() {
    dexnetwrapPINVOKE.dex_io_EdgeTypeExporter_Run(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetHeadAttribute(int attr) {
    dexnetwrapPINVOKE.dex_io_EdgeTypeExporter_SetHeadAttribute(swigCPtr, attr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetHeadPosition(int pos) {
    dexnetwrapPINVOKE.dex_io_EdgeTypeExporter_SetHeadPosition(swigCPtr, pos);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetTailAttribute(int attr) {
    dexnetwrapPINVOKE.dex_io_EdgeTypeExporter_SetTailAttribute(swigCPtr, attr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetTailPosition(int pos) {
    dexnetwrapPINVOKE.dex_io_EdgeTypeExporter_SetTailPosition(swigCPtr, pos);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
