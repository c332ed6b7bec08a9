/*
 * Wraps a native node-type loader derived from TypeLoader. It can be built empty, or with the
 * reader, graph, type, attribute list and attribute positions in one native call. It overrides all
 * three run modes, so TypeLoader references dispatch to node-specific native code. Each call
 * checks for a pending native exception and throws it.
 */
namespace com.brarevan.dex.io {

using System;
using System.Runtime.InteropServices;
using com.brarevan.dex.gdb;

public class NodeTypeLoader : TypeLoader {
  private HandleRef swigCPtr;

  /// <summary>
  /// TypeLoader keeps the upcast pointer, while swigCPtr keeps the original one for the
  /// node-specific calls.
  /// </summary>
  internal NodeTypeLoader(IntPtr cPtr, bool cMemoryOwn) : base(dexnetwrapPINVOKE.dex_io_NodeTypeLoader_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static new HandleRef getCPtr(NodeTypeLoader obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~NodeTypeLoader() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared on the shared TypeLoader flag before deleting, so base.Dispose does not
  /// delete the same native object a second time.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_io_NodeTypeLoader(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public NodeTypeLoader() : this(dexnetwrapPINVOKE.new_dex_io_NodeTypeLoader__SWIG_0(), true) {
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public NodeTypeLoader(RowReader rr, Graph g, int t, AttributeList attrs, Int32List attrsPos) : this(dexnetwrapPINVOKE.new_dex_io_NodeTypeLoader__SWIG_1(RowReader.getCPtr(rr), Graph.getCPtr(g), t, AttributeList.getCPtr(attrs), Int32List.getCPtr(attrsPos)), true) {
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void Run() {
    dexnetwrapPINVOKE.dex_io_NodeTypeLoader_Run(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void RunTwoPhases() {
    dexnetwrapPINVOKE.dex_io_NodeTypeLoader_RunTwoPhases(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// partitions reaches native code with no managed check.
  /// </summary>
  public override void RunNPhases(int partitions) {
    dexnetwrapPINVOKE.dex_io_NodeTypeLoader_RunNPhases(swigCPtr, partitions);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
