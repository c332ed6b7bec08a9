/*
 * Wraps a native edge-type loader derived from TypeLoader, adding head and tail attribute and
 * position settings. It is built either as an empty native loader or with the reader, graph, type,
 * attributes, attribute positions and four head/tail integers in one native call. Run,
 * RunTwoPhases and RunNPhases override the base versions, so calls through a TypeLoader reference
 * reach the edge-specific native entry points. Each call rethrows any exception the native side
 * left pending.
 */
namespace com.brarevan.dex.io {

using System;
using System.Runtime.InteropServices;
using com.brarevan.dex.gdb;

public class EdgeTypeLoader : TypeLoader {
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast pointer goes to TypeLoader and the original stays in swigCPtr, so both levels refer
  /// to the same native object.
  /// </summary>
  internal EdgeTypeLoader(IntPtr cPtr, bool cMemoryOwn) : base(dexnetwrapPINVOKE.dex_io_EdgeTypeLoader_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static new HandleRef getCPtr(EdgeTypeLoader obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EdgeTypeLoader() {
    Dispose();
  }

  /// <summary>
  /// Because swigCMemOwn belongs to TypeLoader, setting it false before deleting makes the later
  /// base.Dispose skip delete_dex_io_TypeLoader. The lock keeps the finalizer and explicit calls
  /// from overlapping.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_io_EdgeTypeLoader(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public EdgeTypeLoader() : this(dexnetwrapPINVOKE.new_dex_io_EdgeTypeLoader__SWIG_0(), true) {
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// attrs and attrsPos are passed as handles, and getCPtr turns null lists into zero handles.
  /// </summary>
  public EdgeTypeLoader(RowReader rr, Graph g, int t, AttributeList attrs, Int32List attrsPos, int hPos, int tPos, int hAttr, int tAttr) : this(dexnetwrapPINVOKE.new_dex_io_EdgeTypeLoader__SWIG_1(RowReader.getCPtr(rr), Graph.getCPtr(g), t, AttributeList.getCPtr(attrs), Int32List.getCPtr(attrsPos), hPos, tPos, hAttr, tAttr), true) {
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void Run() {
    dexnetwrapPINVOKE.dex_io_EdgeTypeLoader_Run(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void RunTwoPhases() {
    dexnetwrapPINVOKE.dex_io_EdgeTypeLoader_RunTwoPhases(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// partitions is forwarded unchanged; the managed side checks neither zero nor negative values.
  /// </summary>
  public override void RunNPhases(int partitions) {
    dexnetwrapPINVOKE.dex_io_EdgeTypeLoader_RunNPhases(swigCPtr, partitions);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetHeadAttribute(int attr) {
    dexnetwrapPINVOKE.dex_io_EdgeTypeLoader_SetHeadAttribute(swigCPtr, attr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetHeadPosition(int pos) {
    dexnetwrapPINVOKE.dex_io_EdgeTypeLoader_SetHeadPosition(swigCPtr, pos);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetTailAttribute(int attr) {
    dexnetwrapPINVOKE.dex_io_EdgeTypeLoader_SetTailAttribute(swigCPtr, attr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetTailPosition(int pos) {
    dexnetwrapPINVOKE.dex_io_EdgeTypeLoader_SetTailPosition(swigCPtr, pos);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
