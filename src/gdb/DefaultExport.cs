/*
 * Exposes a native export implementation as an ExportManager, with every override going straight
 * to the native DefaultExport functions rather than the ExportManager ones. The object keeps two
 * handles, its own and an upcast one held by the base class, and Dispose releases both in order.
 * Because it is built through the internal base constructor, the base class's callback wiring
 * never runs for it.
 */
namespace com.brarevan.dex.gdb {

using System;
using System.Runtime.InteropServices;

public class DefaultExport : ExportManager {
  /// <summary>
  /// Points at the native DefaultExport, while the base class holds the same object in its
  /// ExportManager form.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// The upcast pointer goes to the base with the same ownership flag, which both classes then
  /// share through the protected swigCMemOwn.
  /// </summary>
  internal DefaultExport(IntPtr cPtr, bool cMemoryOwn) : base(dexnetwrapPINVOKE.dex_gdb_DefaultExport_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DefaultExport obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DefaultExport() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // Clearing the shared flag here means the base Dispose below only zeroes its handle and
          // never deletes the same native object a second time.
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_gdb_DefaultExport(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Called inside the lock after this class's handle is zeroed, so the base handle is released
      // last.
      base.Dispose();
    }
  }

  public DefaultExport() : this(dexnetwrapPINVOKE.new_dex_gdb_DefaultExport(), true) {
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void Prepare(Graph graph) {
    dexnetwrapPINVOKE.dex_gdb_DefaultExport_Prepare(swigCPtr, Graph.getCPtr(graph));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void Release() {
    dexnetwrapPINVOKE.dex_gdb_DefaultExport_Release(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool GetGraph(GraphExport graphExport) {
    bool ret = dexnetwrapPINVOKE.dex_gdb_DefaultExport_GetGraph(swigCPtr, GraphExport.getCPtr(graphExport));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null nodeExport is sent as a zero handle, as with every getCPtr.
  /// </summary>
  public override bool GetNodeType(int type, NodeExport nodeExport) {
    bool ret = dexnetwrapPINVOKE.dex_gdb_DefaultExport_GetNodeType(swigCPtr, type, NodeExport.getCPtr(nodeExport));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool GetEdgeType(int type, EdgeExport edgeExport) {
    bool ret = dexnetwrapPINVOKE.dex_gdb_DefaultExport_GetEdgeType(swigCPtr, type, EdgeExport.getCPtr(edgeExport));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool GetNode(long node, NodeExport nodeExport) {
    bool ret = dexnetwrapPINVOKE.dex_gdb_DefaultExport_GetNode(swigCPtr, node, NodeExport.getCPtr(nodeExport));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool GetEdge(long edge, EdgeExport edgeExport) {
    bool ret = dexnetwrapPINVOKE.dex_gdb_DefaultExport_GetEdge(swigCPtr, edge, EdgeExport.getCPtr(edgeExport));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool EnableType(int type) {
    bool ret = dexnetwrapPINVOKE.dex_gdb_DefaultExport_EnableType(swigCPtr, type);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
