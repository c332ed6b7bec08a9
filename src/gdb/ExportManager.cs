/*
 * Base class for export logic that native code can call back into: a managed subclass overrides
 * any of eight virtual methods, and the native side reaches those overrides through delegates. The
 * public constructor creates the native object and then wires the callbacks. SwigDirectorConnect
 * uses reflection to find which methods the runtime type overrides and hands the native object one
 * delegate per method, or null for a method that is not overridden. Each delegate targets a
 * private forwarder that wraps the raw pointers in non-owning wrappers and calls the virtual
 * method.
 */
namespace com.brarevan.dex.gdb {

using System;
using System.Runtime.InteropServices;

public class ExportManager : IDisposable {
  private HandleRef swigCPtr;
  internal ExportManager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ExportManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ExportManager() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_gdb_ExportManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Without an override, the call goes to the native base version; a subclass override is reached
  /// from native code through swigDelegate0.
  /// </summary>
  public virtual void Prepare(Graph graph) {
    dexnetwrapPINVOKE.dex_gdb_ExportManager_Prepare(swigCPtr, Graph.getCPtr(graph));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void Release() {
    dexnetwrapPINVOKE.dex_gdb_ExportManager_Release(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool GetGraph(GraphExport graphExport) {
    bool ret = dexnetwrapPINVOKE.dex_gdb_ExportManager_GetGraph(swigCPtr, GraphExport.getCPtr(graphExport));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool GetNodeType(int type, NodeExport nodeExport) {
    bool ret = dexnetwrapPINVOKE.dex_gdb_ExportManager_GetNodeType(swigCPtr, type, NodeExport.getCPtr(nodeExport));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool GetEdgeType(int type, EdgeExport edgeExport) {
    bool ret = dexnetwrapPINVOKE.dex_gdb_ExportManager_GetEdgeType(swigCPtr, type, EdgeExport.getCPtr(edgeExport));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool GetNode(long node, NodeExport nodeExport) {
    bool ret = dexnetwrapPINVOKE.dex_gdb_ExportManager_GetNode(swigCPtr, node, NodeExport.getCPtr(nodeExport));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool GetEdge(long edge, EdgeExport edgeExport) {
    bool ret = dexnetwrapPINVOKE.dex_gdb_ExportManager_GetEdge(swigCPtr, edge, EdgeExport.getCPtr(edgeExport));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool EnableType(int type) {
    bool ret = dexnetwrapPINVOKE.dex_gdb_ExportManager_EnableType(swigCPtr, type);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ExportManager() : this(dexnetwrapPINVOKE.new_dex_gdb_ExportManager(), true) {
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    // This runs after the pending-exception check, so callbacks are wired only once native
    // creation has succeeded.
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // Each delegate is created only when its method is overridden; e.g. a subclass that overrides
    // just GetNode leaves every field null except swigDelegate5.
    if (SwigDerivedClassHasMethod("Prepare", swigMethodTypes0)) swigDelegate0 = new SwigDelegateExportManager_0(SwigDirectorPrepare);
    if (SwigDerivedClassHasMethod("Release", swigMethodTypes1)) swigDelegate1 = new SwigDelegateExportManager_1(SwigDirectorRelease);
    if (SwigDerivedClassHasMethod("GetGraph", swigMethodTypes2)) swigDelegate2 = new SwigDelegateExportManager_2(SwigDirectorGetGraph);
    if (SwigDerivedClassHasMethod("GetNodeType", swigMethodTypes3)) swigDelegate3 = new SwigDelegateExportManager_3(SwigDirectorGetNodeType);
    if (SwigDerivedClassHasMethod("GetEdgeType", swigMethodTypes4)) swigDelegate4 = new SwigDelegateExportManager_4(SwigDirectorGetEdgeType);
    if (SwigDerivedClassHasMethod("GetNode", swigMethodTypes5)) swigDelegate5 = new SwigDelegateExportManager_5(SwigDirectorGetNode);
    if (SwigDerivedClassHasMethod("GetEdge", swigMethodTypes6)) swigDelegate6 = new SwigDelegateExportManager_6(SwigDirectorGetEdge);
    if (SwigDerivedClassHasMethod("EnableType", swigMethodTypes7)) swigDelegate7 = new SwigDelegateExportManager_7(SwigDirectorEnableType);
    // All eight delegates are passed in one call in index order, null where the method was not
    // overridden.
    dexnetwrapPINVOKE.dex_gdb_ExportManager_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7);
  }

  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
    // The exact parameter types from swigMethodTypesN select one overload, and both public and
    // non-public instance methods are searched.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // For a method that is not overridden, the declaring type is ExportManager itself, and
    // IsSubclassOf returns false when a type is compared with itself; an override declared in any
    // subclass gives true.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(ExportManager));
    return hasDerivedMethod;
  }

  private void SwigDirectorPrepare(IntPtr graph) {
    // A zero pointer becomes null here, so an override of Prepare must accept a null graph.
    Prepare((graph == IntPtr.Zero) ? null : new Graph(graph, false));
  }

  private void SwigDirectorRelease() {
    Release();
  }

  private bool SwigDirectorGetGraph(IntPtr graphExport) {
    // The wrapper is built with ownership false, so disposing or finalizing it never deletes the
    // native object the native caller still holds.
    return GetGraph(new GraphExport(graphExport, false));
  }

  private bool SwigDirectorGetNodeType(int type, IntPtr nodeExport) {
    return GetNodeType(type, new NodeExport(nodeExport, false));
  }

  private bool SwigDirectorGetEdgeType(int type, IntPtr edgeExport) {
    return GetEdgeType(type, new EdgeExport(edgeExport, false));
  }

  private bool SwigDirectorGetNode(long node, IntPtr nodeExport) {
    return GetNode(node, new NodeExport(nodeExport, false));
  }

  private bool SwigDirectorGetEdge(long edge, IntPtr edgeExport) {
    return GetEdge(edge, new EdgeExport(edgeExport, false));
  }

  /// <summary>
  /// EnableType takes no pointer argument, so the value passes through unchanged.
  /// </summary>
  private bool SwigDirectorEnableType(int type) {
    return EnableType(type);
  }

  /// <summary>
  /// The delegate signatures match the forwarders, and pointer arguments arrive as raw IntPtr
  /// values rather than wrappers.
  /// </summary>
  public delegate void SwigDelegateExportManager_0(IntPtr graph);
  public delegate void SwigDelegateExportManager_1();
  public delegate bool SwigDelegateExportManager_2(IntPtr graphExport);
  public delegate bool SwigDelegateExportManager_3(int type, IntPtr nodeExport);
  public delegate bool SwigDelegateExportManager_4(int type, IntPtr edgeExport);
  public delegate bool SwigDelegateExportManager_5(long node, IntPtr nodeExport);
  public delegate bool SwigDelegateExportManager_6(long edge, IntPtr edgeExport);
  public delegate bool SwigDelegateExportManager_7(int type);

  /// <summary>
  /// Kept in fields so each delegate stays reachable, and its native-callable pointer stays valid,
  /// for as long as this object does.
  /// </summary>
  private SwigDelegateExportManager_0 swigDelegate0;
  private SwigDelegateExportManager_1 swigDelegate1;
  private SwigDelegateExportManager_2 swigDelegate2;
  private SwigDelegateExportManager_3 swigDelegate3;
  private SwigDelegateExportManager_4 swigDelegate4;
  private SwigDelegateExportManager_5 swigDelegate5;
  private SwigDelegateExportManager_6 swigDelegate6;
  private SwigDelegateExportManager_7 swigDelegate7;

  /// <summary>
  /// These are the parameter type lists used by SwigDerivedClassHasMethod; index N matches delegate
  /// N and the method it checks, e.g. index 5 is (long, NodeExport) for GetNode.
  /// </summary>
  private static System.Type[] swigMethodTypes0 = new System.Type[] { typeof(Graph) };
  private static System.Type[] swigMethodTypes1 = new System.Type[] {  };
  private static System.Type[] swigMethodTypes2 = new System.Type[] { typeof(GraphExport) };
  private static System.Type[] swigMethodTypes3 = new System.Type[] { typeof(int), typeof(NodeExport) };
  private static System.Type[] swigMethodTypes4 = new System.Type[] { typeof(int), typeof(EdgeExport) };
  private static System.Type[] swigMethodTypes5 = new System.Type[] { typeof(long), typeof(NodeExport) };
  private static System.Type[] swigMethodTypes6 = new System.Type[] { typeof(long), typeof(EdgeExport) };
  private static System.Type[] swigMethodTypes7 = new System.Type[] { typeof(int) };
  /// <summary>
  /// Shared with subclasses, which clear it in their own Dispose before calling the base Dispose.
  /// </summary>
  protected bool swigCMemOwn;
}

}
