/*
 * Wraps native graph-algorithm objects in disposable .NET classes: connected components,
 * connectivity runs, queries from one start node, single-pair shortest paths, and breadth- or
 * depth-first traversals. Each wrapper holds a native pointer in a HandleRef and an ownership
 * flag. Each call goes to a matching dexnetwrapPINVOKE entry point, and right after it returns the
 * wrapper rethrows any exception the native side left pending. A derived class passes an upcast
 * pointer to its base and keeps the original pointer for its own entry points. Disposal runs from
 * the most derived level upward, and the first level that deletes clears the shared ownership
 * flag, so the native object is freed at most once.
 */
namespace com.brarevan.dex.algorithms {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Read-only view of a component labelling held on the native side.
/// Connectivity.GetConnectedComponents returns one with ownership, or the public constructor builds
/// one from a session and an attribute name.
/// </summary>
public class ConnectedComponents : IDisposable {
  /// <summary>
  /// Pointer to the wrapped native object. Dispose replaces it with a zero handle, and IsClosed
  /// tests for that zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. It is set once in the constructor and
  /// cleared before the delete call, so a second Dispose, or the finalizer after an explicit
  /// Dispose, never deletes the object again.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Internal, so only this assembly can adopt a raw pointer. With cMemoryOwn false the wrapper
  /// borrows the object and only forgets the pointer when disposed. HandleRef keeps this wrapper
  /// reachable for the length of every native call that receives the handle.
  /// </summary>
  internal ConnectedComponents(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers hand this object to native code. A null argument becomes a zero handle
  /// instead of a NullReferenceException, so the native side receives a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(ConnectedComponents obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path for a wrapper that was never disposed explicitly. After an explicit Dispose,
  /// SuppressFinalize has already taken the object off the finalization queue, so this does not
  /// run.
  /// </summary>
  ~ConnectedComponents() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock on the instance serializes concurrent Dispose calls, so the ownership check and the
    // delete happen together. A repeat call finds the handle already zero and only calls
    // SuppressFinalize again.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete so that no later path through this method
          // deletes the same pointer a second time.
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_algorithms_ConnectedComponents(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the object, so a borrowed pointer
        // is forgotten too and IsClosed becomes true.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Same as Dispose, and just as safe to call more than once.
  /// </summary>
  public void Close() {
    Dispose();
  }

  /// <summary>
  /// True after Dispose or Close. It is also true for a wrapper built around a zero pointer, for
  /// example when the native constructor returned nothing.
  /// </summary>
  public bool IsClosed() {
    return (IntPtr.Zero == swigCPtr.Handle);
  }

  /// <summary>
  /// Calls the native constructor first and then the internal constructor with ownership true. If
  /// the native side records an error, the exception is thrown after the wrapper already exists; it
  /// holds whatever pointer came back, and the finalizer later handles it like any other instance.
  /// </summary>
  public ConnectedComponents(com.brarevan.dex.gdb.Session s, string materializedattribute) : this(dexnetwrapPINVOKE.new_dex_algorithms_ConnectedComponents(com.brarevan.dex.gdb.Session.getCPtr(s), materializedattribute), true) {
    // The native side records a failure as a pending exception instead of unwinding through the
    // call. This check turns it into a .NET throw inside the method that made the call.
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards the node identifier unchanged. The result is a long, the same type that GetNodes and
  /// GetSize take as a component identifier.
  /// </summary>
  public long GetConnectedComponent(long idNode) {
    long ret = dexnetwrapPINVOKE.dex_algorithms_ConnectedComponents_GetConnectedComponent(swigCPtr, idNode);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Nothing is cached on the .NET side, so every call asks the native object again.
  /// </summary>
  public long GetCount() {
    long ret = dexnetwrapPINVOKE.dex_algorithms_ConnectedComponents_GetCount(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer gives null, not an empty wrapper, so callers must check for null. A non-zero
  /// pointer is wrapped with ownership true, so disposing the returned Objects frees its native
  /// set.
  /// </summary>
  public com.brarevan.dex.gdb.Objects GetNodes(long idConnectedComponent) {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_algorithms_ConnectedComponents_GetNodes(swigCPtr, idConnectedComponent);
    com.brarevan.dex.gdb.Objects ret = (cPtr == IntPtr.Zero) ? null : new com.brarevan.dex.gdb.Objects(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve(); 
    return ret;
  }

  /// <summary>
  /// Forwards the component identifier unchanged and returns the native count as a long. The
  /// wrapper does not check the range.
  /// </summary>
  public long GetSize(long idConnectedComponent) {
    long ret = dexnetwrapPINVOKE.dex_algorithms_ConnectedComponents_GetSize(swigCPtr, idConnectedComponent);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
namespace com.brarevan.dex.algorithms {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Base for connectivity runs. Node-type and exclusion settings go to the native object, Run
/// computes, and GetConnectedComponents returns the outcome. It has only an internal constructor,
/// so StrongConnectivityGabow and WeakConnectivityDFS create the instances. Several members are
/// virtual so those classes can send Run to their own entry points.
/// </summary>
public class Connectivity : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Shared with derived classes. Their Dispose overrides clear it after deleting through their own
  /// entry point, so this level's Dispose then skips its delete.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// For derived classes this receives the upcast pointer, not the one the derived class keeps.
  /// </summary>
  internal Connectivity(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Connectivity obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Connectivity() {
    Dispose();
  }

  /// <summary>
  /// Derived overrides call this last, after they have cleared swigCMemOwn, so when it runs here
  /// for a derived instance it only zeroes the base handle.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_algorithms_Connectivity(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public void Close() {
    Dispose();
  }

  public bool IsClosed() {
    return (IntPtr.Zero == swigCPtr.Handle);
  }

  /// <summary>
  /// AddNodeType, AddAllNodeTypes, ExcludeNodes and ExcludeEdges only forward to the native object.
  /// The wrapper keeps no copy of the selection, so the native object alone holds it.
  /// </summary>
  public virtual void AddNodeType(int t) {
    dexnetwrapPINVOKE.dex_algorithms_Connectivity_AddNodeType(swigCPtr, t);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void AddAllNodeTypes() {
    dexnetwrapPINVOKE.dex_algorithms_Connectivity_AddAllNodeTypes(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void ExcludeNodes(com.brarevan.dex.gdb.Objects nodes) {
    dexnetwrapPINVOKE.dex_algorithms_Connectivity_ExcludeNodes(swigCPtr, com.brarevan.dex.gdb.Objects.getCPtr(nodes));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void ExcludeEdges(com.brarevan.dex.gdb.Objects edges) {
    dexnetwrapPINVOKE.dex_algorithms_Connectivity_ExcludeEdges(swigCPtr, com.brarevan.dex.gdb.Objects.getCPtr(edges));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each call wraps the returned pointer in a new ConnectedComponents that owns it, so every
  /// result needs its own Dispose. A zero pointer gives null.
  /// </summary>
  public ConnectedComponents GetConnectedComponents() {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_algorithms_Connectivity_GetConnectedComponents(swigCPtr);
    ConnectedComponents ret = (cPtr == IntPtr.Zero) ? null : new ConnectedComponents(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual. On a StrongConnectivityGabow or WeakConnectivityDFS instance the override calls that
  /// class's native Run with its own pointer instead of this one.
  /// </summary>
  public virtual void Run() {
    dexnetwrapPINVOKE.dex_algorithms_Connectivity_Run(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Not virtual, so it always uses this level's pointer; for a derived instance that is the upcast
  /// one. The name is forwarded as a string with no check.
  /// </summary>
  public void SetMaterializedAttribute(string attributeName) {
    dexnetwrapPINVOKE.dex_algorithms_Connectivity_SetMaterializedAttribute(swigCPtr, attributeName);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
namespace com.brarevan.dex.algorithms {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Query that starts from one node. It is built from a session and a node id, configured with edge
/// types and directions, node types, exclusions and a hop limit, and Compute returns an owned
/// Objects. A static Compute overload takes every setting in one call and needs no instance. None
/// of its methods are virtual.
/// </summary>
public class Context : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Context(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Context obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Context() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_algorithms_Context(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public void Close() {
    Dispose();
  }

  public bool IsClosed() {
    return (IntPtr.Zero == swigCPtr.Handle);
  }

  /// <summary>
  /// The direction enum reaches native code as its int value. The same conversion is used wherever
  /// an EdgesDirection is passed in this namespace.
  /// </summary>
  public void AddEdgeType(int t, com.brarevan.dex.gdb.EdgesDirection d) {
    dexnetwrapPINVOKE.dex_algorithms_Context_AddEdgeType(swigCPtr, t, (int)d);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddAllEdgeTypes(com.brarevan.dex.gdb.EdgesDirection d) {
    dexnetwrapPINVOKE.dex_algorithms_Context_AddAllEdgeTypes(swigCPtr, (int)d);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards the type id unchanged. Like the other setters here it changes only the native object,
  /// so the effect appears at the next Compute.
  /// </summary>
  public void AddNodeType(int t) {
    dexnetwrapPINVOKE.dex_algorithms_Context_AddNodeType(swigCPtr, t);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddAllNodeTypes() {
    dexnetwrapPINVOKE.dex_algorithms_Context_AddAllNodeTypes(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void ExcludeNodes(com.brarevan.dex.gdb.Objects nodes) {
    dexnetwrapPINVOKE.dex_algorithms_Context_ExcludeNodes(swigCPtr, com.brarevan.dex.gdb.Objects.getCPtr(nodes));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void ExcludeEdges(com.brarevan.dex.gdb.Objects edges) {
    dexnetwrapPINVOKE.dex_algorithms_Context_ExcludeEdges(swigCPtr, com.brarevan.dex.gdb.Objects.getCPtr(edges));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each call returns a new owning Objects around the native result, or null for a zero pointer.
  /// Disposing one result does not affect this Context.
  /// </summary>
  public com.brarevan.dex.gdb.Objects Compute() {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_algorithms_Context_Compute__SWIG_0(swigCPtr);
    com.brarevan.dex.gdb.Objects ret = (cPtr == IntPtr.Zero) ? null : new com.brarevan.dex.gdb.Objects(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both values are forwarded unchanged, and the wrapper does no range check on maxhops.
  /// </summary>
  public void SetMaximumHops(int maxhops, bool include) {
    dexnetwrapPINVOKE.dex_algorithms_Context_SetMaximumHops(swigCPtr, maxhops, include);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The start node is fixed at construction, and no member changes it afterwards.
  /// </summary>
  public Context(com.brarevan.dex.gdb.Session s, long node) : this(dexnetwrapPINVOKE.new_dex_algorithms_Context(com.brarevan.dex.gdb.Session.getCPtr(s), node), true) {
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The node and edge types come from the two TypeList arguments instead of Add calls, and every
  /// argument is forwarded in one native call. The result is owned by the caller, and a zero
  /// pointer gives null.
  /// </summary>
  public static com.brarevan.dex.gdb.Objects Compute(com.brarevan.dex.gdb.Session s, long node, com.brarevan.dex.gdb.TypeList nodeTypes, com.brarevan.dex.gdb.TypeList edgeTypes, com.brarevan.dex.gdb.EdgesDirection dir, int maxhops, bool include) {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_algorithms_Context_Compute__SWIG_1(com.brarevan.dex.gdb.Session.getCPtr(s), node, com.brarevan.dex.gdb.TypeList.getCPtr(nodeTypes), com.brarevan.dex.gdb.TypeList.getCPtr(edgeTypes), (int)dir, maxhops, include);
    com.brarevan.dex.gdb.Objects ret = (cPtr == IntPtr.Zero) ? null : new com.brarevan.dex.gdb.Objects(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
namespace com.brarevan.dex.algorithms {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Base for path searches. It holds the edge-type, node-type, exclusion and hop-limit settings and
/// a virtual Run. It has only an internal constructor, so the BFS and Dijkstra classes create the
/// instances, and both of them override Run.
/// </summary>
public class ShortestPath : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Cleared by whichever Dispose level deletes the native object first, so this level's Dispose
  /// only zeroes its handle for a derived instance.
  /// </summary>
  protected bool swigCMemOwn;

  internal ShortestPath(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ShortestPath obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ShortestPath() {
    Dispose();
  }

  /// <summary>
  /// For a derived instance this runs last in the Dispose chain and finds swigCMemOwn already
  /// false.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_algorithms_ShortestPath(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public void Close() {
    Dispose();
  }

  public bool IsClosed() {
    return (IntPtr.Zero == swigCPtr.Handle);
  }

  /// <summary>
  /// Not virtual, unlike the other setters in this class, so it always goes through this level's
  /// pointer.
  /// </summary>
  public void SetMaximumHops(int maxhops) {
    dexnetwrapPINVOKE.dex_algorithms_ShortestPath_SetMaximumHops(swigCPtr, maxhops);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The direction becomes an int, and the type id is forwarded unchanged.
  /// </summary>
  public virtual void AddEdgeType(int t, com.brarevan.dex.gdb.EdgesDirection d) {
    dexnetwrapPINVOKE.dex_algorithms_ShortestPath_AddEdgeType(swigCPtr, t, (int)d);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void AddAllEdgeTypes(com.brarevan.dex.gdb.EdgesDirection d) {
    dexnetwrapPINVOKE.dex_algorithms_ShortestPath_AddAllEdgeTypes(swigCPtr, (int)d);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void AddNodeType(int t) {
    dexnetwrapPINVOKE.dex_algorithms_ShortestPath_AddNodeType(swigCPtr, t);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void AddAllNodeTypes() {
    dexnetwrapPINVOKE.dex_algorithms_ShortestPath_AddAllNodeTypes(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void ExcludeNodes(com.brarevan.dex.gdb.Objects nodes) {
    dexnetwrapPINVOKE.dex_algorithms_ShortestPath_ExcludeNodes(swigCPtr, com.brarevan.dex.gdb.Objects.getCPtr(nodes));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void ExcludeEdges(com.brarevan.dex.gdb.Objects edges) {
    dexnetwrapPINVOKE.dex_algorithms_ShortestPath_ExcludeEdges(swigCPtr, com.brarevan.dex.gdb.Objects.getCPtr(edges));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both the BFS and Dijkstra classes override this, so a call through a ShortestPath reference
  /// still reaches the derived native Run.
  /// </summary>
  public virtual void Run() {
    dexnetwrapPINVOKE.dex_algorithms_ShortestPath_Run(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
namespace com.brarevan.dex.algorithms {

 /// <summary>
 /// Adds path results to ShortestPath: the path as nodes or edges, its cost, and whether a path
 /// exists. Only an internal constructor exists, so instances come from the BFS and Dijkstra
 /// subclasses, which override every result getter except Exists.
 /// </summary>
 public class SinglePairShortestPath : ShortestPath {
  /// <summary>
  /// The base class keeps its own private handle. Each level keeps the pointer in the form its own
  /// native functions expect.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by the upcast entry point, and this class keeps the
  /// unconverted one. Both handles refer to the same native object, and ownership is recorded only
  /// in the inherited swigCMemOwn.
  /// </summary>
  internal SinglePairShortestPath(global::System.IntPtr cPtr, bool cMemoryOwn) : base(dexnetwrapPINVOKE.dex_algorithms_SinglePairShortestPath_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SinglePairShortestPath obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~SinglePairShortestPath() {
    Dispose();
  }

  /// <summary>
  /// When owned, it deletes through this class's own entry point and clears swigCMemOwn. Unlike the
  /// base versions, it zeroes the handle even when it was already zero. The nested lock on the same
  /// instance inside base.Dispose is allowed because Monitor locks are re-entrant.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if((swigCPtr.Handle != global::System.IntPtr.Zero) && swigCMemOwn) {
        swigCMemOwn = false;
        dexnetwrapPINVOKE.delete_dex_algorithms_SinglePairShortestPath(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
      // Runs after the flag is cleared, so the base only zeroes its own handle. IsClosed reads
      // that base handle, so it becomes true only after this call.
      base.Dispose();
    }
  }

  public virtual global::com.brarevan.dex.gdb.OIDList GetPathAsNodes() {
    global::System.IntPtr cPtr = dexnetwrapPINVOKE.dex_algorithms_SinglePairShortestPath_GetPathAsNodes(swigCPtr);
    // Wrapped with ownership false, so disposing the returned OIDList never deletes the native
    // list. A zero pointer gives null.
    global::com.brarevan.dex.gdb.OIDList ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::com.brarevan.dex.gdb.OIDList(cPtr, false);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual global::com.brarevan.dex.gdb.OIDList GetPathAsEdges() {
    global::System.IntPtr cPtr = dexnetwrapPINVOKE.dex_algorithms_SinglePairShortestPath_GetPathAsEdges(swigCPtr);
    global::com.brarevan.dex.gdb.OIDList ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::com.brarevan.dex.gdb.OIDList(cPtr, false);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual. The BFS and Dijkstra subclasses replace it with their own native getter and pointer.
  /// </summary>
  public virtual double GetCost() {
    double ret = dexnetwrapPINVOKE.dex_algorithms_SinglePairShortestPath_GetCost(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Neither the BFS nor the Dijkstra subclass overrides it, so it always uses this level's entry
  /// point and pointer.
  /// </summary>
  public virtual bool Exists() {
    bool ret = dexnetwrapPINVOKE.dex_algorithms_SinglePairShortestPath_Exists(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
namespace com.brarevan.dex.algorithms {

 /// <summary>
 /// Breadth-first single-pair search between a source and a destination node id. Run and the path
 /// getters use this class's entry points and pointer, while the settings inherited from
 /// ShortestPath go through the base pointer to the same native object.
 /// </summary>
 public class SinglePairShortestPathBFS : SinglePairShortestPath {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The upcasts are chained: this constructor converts to the SinglePairShortestPath form, and
  /// that constructor converts again to the ShortestPath form, so each of the three levels keeps
  /// its own handle to one object.
  /// </summary>
  internal SinglePairShortestPathBFS(global::System.IntPtr cPtr, bool cMemoryOwn) : base(dexnetwrapPINVOKE.dex_algorithms_SinglePairShortestPathBFS_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SinglePairShortestPathBFS obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~SinglePairShortestPathBFS() {
    Dispose();
  }

  /// <summary>
  /// Three-level disposal. This override deletes if owned and clears swigCMemOwn, and each base
  /// Dispose then finds the flag false and only zeroes its own handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if((swigCPtr.Handle != global::System.IntPtr.Zero) && swigCMemOwn) {
        swigCMemOwn = false;
        dexnetwrapPINVOKE.delete_dex_algorithms_SinglePairShortestPathBFS(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override void Run() {
    dexnetwrapPINVOKE.dex_algorithms_SinglePairShortestPathBFS_Run(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public override global::com.brarevan.dex.gdb.OIDList GetPathAsNodes() {
    global::System.IntPtr cPtr = dexnetwrapPINVOKE.dex_algorithms_SinglePairShortestPathBFS_GetPathAsNodes(swigCPtr);
    // Same ownership rule as the base getter: the OIDList does not own its native list, and a zero
    // pointer gives null.
    global::com.brarevan.dex.gdb.OIDList ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::com.brarevan.dex.gdb.OIDList(cPtr, false);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override global::com.brarevan.dex.gdb.OIDList GetPathAsEdges() {
    global::System.IntPtr cPtr = dexnetwrapPINVOKE.dex_algorithms_SinglePairShortestPathBFS_GetPathAsEdges(swigCPtr);
    global::com.brarevan.dex.gdb.OIDList ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::com.brarevan.dex.gdb.OIDList(cPtr, false);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double GetCost() {
    double ret = dexnetwrapPINVOKE.dex_algorithms_SinglePairShortestPathBFS_GetCost(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// src and dst are forwarded unchanged as node ids, and this wrapper owns the new native object.
  /// </summary>
  public SinglePairShortestPathBFS(com.brarevan.dex.gdb.Session s, long src, long dst) : this(dexnetwrapPINVOKE.new_dex_algorithms_SinglePairShortestPathBFS(com.brarevan.dex.gdb.Session.getCPtr(s), src, dst), true) {
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
namespace com.brarevan.dex.algorithms {

 /// <summary>
 /// Dijkstra single-pair search between a source and a destination node id. Beyond the BFS features
 /// it can add edge types with a weight attribute and set the cost used for unweighted edges. Run
 /// and the path getters use this class's own entry points and pointer.
 /// </summary>
 public class SinglePairShortestPathDijkstra : SinglePairShortestPath {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The same two-step upcast chain as the BFS class, ending at the ShortestPath form.
  /// </summary>
  internal SinglePairShortestPathDijkstra(global::System.IntPtr cPtr, bool cMemoryOwn) : base(dexnetwrapPINVOKE.dex_algorithms_SinglePairShortestPathDijkstra_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SinglePairShortestPathDijkstra obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~SinglePairShortestPathDijkstra() {
    Dispose();
  }

  /// <summary>
  /// Same three-level disposal as the BFS class: the first level that deletes clears swigCMemOwn
  /// for the rest.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if((swigCPtr.Handle != global::System.IntPtr.Zero) && swigCMemOwn) {
        swigCMemOwn = false;
        dexnetwrapPINVOKE.delete_dex_algorithms_SinglePairShortestPathDijkstra(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override void Run() {
    dexnetwrapPINVOKE.dex_algorithms_SinglePairShortestPathDijkstra_Run(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public override global::com.brarevan.dex.gdb.OIDList GetPathAsNodes() {
    global::System.IntPtr cPtr = dexnetwrapPINVOKE.dex_algorithms_SinglePairShortestPathDijkstra_GetPathAsNodes(swigCPtr);
    global::com.brarevan.dex.gdb.OIDList ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::com.brarevan.dex.gdb.OIDList(cPtr, false);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override global::com.brarevan.dex.gdb.OIDList GetPathAsEdges() {
    global::System.IntPtr cPtr = dexnetwrapPINVOKE.dex_algorithms_SinglePairShortestPathDijkstra_GetPathAsEdges(swigCPtr);
    global::com.brarevan.dex.gdb.OIDList ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::com.brarevan.dex.gdb.OIDList(cPtr, false);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double GetCost() {
    double ret = dexnetwrapPINVOKE.dex_algorithms_SinglePairShortestPathDijkstra_GetCost(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like the BFS constructor, it forwards both node ids unchanged and takes ownership of the new
  /// native object.
  /// </summary>
  public SinglePairShortestPathDijkstra(com.brarevan.dex.gdb.Session s, long src, long dst) : this(dexnetwrapPINVOKE.new_dex_algorithms_SinglePairShortestPathDijkstra(com.brarevan.dex.gdb.Session.getCPtr(s), src, dst), true) {
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The attribute id is an int passed along with the edge type and the direction as an int. The
  /// wrapper checks none of them.
  /// </summary>
  public virtual void AddWeightedEdgeType(int t, com.brarevan.dex.gdb.EdgesDirection d, int attr) {
    dexnetwrapPINVOKE.dex_algorithms_SinglePairShortestPathDijkstra_AddWeightedEdgeType(swigCPtr, t, (int)d, attr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The double is forwarded unchanged. Nothing here rejects negative, NaN or infinite values.
  /// </summary>
  public virtual void SetUnweightedEdgeCost(double weight) {
    dexnetwrapPINVOKE.dex_algorithms_SinglePairShortestPathDijkstra_SetUnweightedEdgeCost(swigCPtr, weight);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
namespace com.brarevan.dex.algorithms {

 /// <summary>
 /// Adds edge-type selection with a direction to Connectivity; WeakConnectivity's version takes
 /// only a type. Only StrongConnectivityGabow creates instances.
 /// </summary>
 public class StrongConnectivity : Connectivity {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// Stores the unconverted pointer for its own entry points and passes the upcast one to
  /// Connectivity.
  /// </summary>
  internal StrongConnectivity(global::System.IntPtr cPtr, bool cMemoryOwn) : base(dexnetwrapPINVOKE.dex_algorithms_StrongConnectivity_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(StrongConnectivity obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~StrongConnectivity() {
    Dispose();
  }

  /// <summary>
  /// Called through base.Dispose from StrongConnectivityGabow with swigCMemOwn already cleared, so
  /// in that chain it only zeroes its handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if((swigCPtr.Handle != global::System.IntPtr.Zero) && swigCMemOwn) {
        swigCMemOwn = false;
        dexnetwrapPINVOKE.delete_dex_algorithms_StrongConnectivity(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Declared virtual, not override: Connectivity has no edge-type setter, so this starts a new
  /// virtual member at this level.
  /// </summary>
  public virtual void AddEdgeType(int t, com.brarevan.dex.gdb.EdgesDirection d) {
    dexnetwrapPINVOKE.dex_algorithms_StrongConnectivity_AddEdgeType(swigCPtr, t, (int)d);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void AddAllEdgeTypes(com.brarevan.dex.gdb.EdgesDirection d) {
    dexnetwrapPINVOKE.dex_algorithms_StrongConnectivity_AddAllEdgeTypes(swigCPtr, (int)d);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
namespace com.brarevan.dex.algorithms {

 /// <summary>
 /// Strong-connectivity run bound to a session. Its Run goes to its own native entry point, and
 /// every other member is inherited.
 /// </summary>
 public class StrongConnectivityGabow : StrongConnectivity {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The start of a three-level upcast chain: this class, StrongConnectivity, then Connectivity,
  /// each holding its own handle to one native object.
  /// </summary>
  internal StrongConnectivityGabow(global::System.IntPtr cPtr, bool cMemoryOwn) : base(dexnetwrapPINVOKE.dex_algorithms_StrongConnectivityGabow_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(StrongConnectivityGabow obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~StrongConnectivityGabow() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if((swigCPtr.Handle != global::System.IntPtr.Zero) && swigCMemOwn) {
        swigCMemOwn = false;
        dexnetwrapPINVOKE.delete_dex_algorithms_StrongConnectivityGabow(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Takes ownership of the native object made from the session. No other setup happens here, so
  /// edge and node selections have to be added before Run.
  /// </summary>
  public StrongConnectivityGabow(com.brarevan.dex.gdb.Session s) : this(dexnetwrapPINVOKE.new_dex_algorithms_StrongConnectivityGabow(com.brarevan.dex.gdb.Session.getCPtr(s)), true) {
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overrides Connectivity.Run, so Run called through a Connectivity reference reaches this entry
  /// point.
  /// </summary>
  public override void Run() {
    dexnetwrapPINVOKE.dex_algorithms_StrongConnectivityGabow_Run(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
namespace com.brarevan.dex.algorithms {

 /// <summary>
 /// Base for step-by-step walks. Edge, node and exclusion settings and a hop limit go to the native
 /// object, and HasNext, Next and GetCurrentDepth read the walk state back. The wrapper keeps no
 /// position of its own. Only an internal constructor exists, so TraversalBFS and TraversalDFS
 /// create the instances.
 /// </summary>
 public class Traversal : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Traversal(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(Traversal obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~Traversal() {
    Dispose();
  }

  /// <summary>
  /// Tests the pointer and the ownership flag in one condition and zeroes the handle
  /// unconditionally, so a borrowed, an owned and an already closed wrapper all end in the same
  /// state.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if((swigCPtr.Handle != global::System.IntPtr.Zero) && swigCMemOwn) {
        swigCMemOwn = false;
        dexnetwrapPINVOKE.delete_dex_algorithms_Traversal(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
    }
  }

  public void Close() {
    Dispose();
  }

  public bool IsClosed() {
    return global::System.IntPtr.Zero == swigCPtr.Handle;
  }

  public virtual void AddEdgeType(int t, com.brarevan.dex.gdb.EdgesDirection d) {
    dexnetwrapPINVOKE.dex_algorithms_Traversal_AddEdgeType(swigCPtr, t, (int)d);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void AddAllEdgeTypes(com.brarevan.dex.gdb.EdgesDirection d) {
    dexnetwrapPINVOKE.dex_algorithms_Traversal_AddAllEdgeTypes(swigCPtr, (int)d);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void AddNodeType(int t) {
    dexnetwrapPINVOKE.dex_algorithms_Traversal_AddNodeType(swigCPtr, t);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void AddAllNodeTypes() {
    dexnetwrapPINVOKE.dex_algorithms_Traversal_AddAllNodeTypes(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void ExcludeNodes(com.brarevan.dex.gdb.Objects nodes) {
    dexnetwrapPINVOKE.dex_algorithms_Traversal_ExcludeNodes(swigCPtr, com.brarevan.dex.gdb.Objects.getCPtr(nodes));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void ExcludeEdges(com.brarevan.dex.gdb.Objects edges) {
    dexnetwrapPINVOKE.dex_algorithms_Traversal_ExcludeEdges(swigCPtr, com.brarevan.dex.gdb.Objects.getCPtr(edges));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overridden in both TraversalBFS and TraversalDFS, which call their own native entry points.
  /// The returned long comes straight from the native side.
  /// </summary>
  public virtual long Next() {
    long ret = dexnetwrapPINVOKE.dex_algorithms_Traversal_Next(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool HasNext() {
    bool ret = dexnetwrapPINVOKE.dex_algorithms_Traversal_HasNext(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native depth as an int. Like Next and HasNext, it is overridden in both
  /// subclasses.
  /// </summary>
  public virtual int GetCurrentDepth() {
    int ret = dexnetwrapPINVOKE.dex_algorithms_Traversal_GetCurrentDepth(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Not overridden in either subclass, so the limit always goes through the Traversal-level
  /// pointer to the shared native object.
  /// </summary>
  public virtual void SetMaximumHops(int maxhops) {
    dexnetwrapPINVOKE.dex_algorithms_Traversal_SetMaximumHops(swigCPtr, maxhops);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
namespace com.brarevan.dex.algorithms {

 /// <summary>
 /// Breadth-first walk from one start node. The settings are inherited from Traversal, and Next,
 /// HasNext and GetCurrentDepth go through this class's entry points and pointer.
 /// </summary>
 public class TraversalBFS : Traversal {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal TraversalBFS(global::System.IntPtr cPtr, bool cMemoryOwn) : base(dexnetwrapPINVOKE.dex_algorithms_TraversalBFS_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(TraversalBFS obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~TraversalBFS() {
    Dispose();
  }

  /// <summary>
  /// Deletes through this class's entry point when owned, then lets Traversal.Dispose zero the base
  /// handle without deleting again.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if((swigCPtr.Handle != global::System.IntPtr.Zero) && swigCMemOwn) {
        swigCMemOwn = false;
        dexnetwrapPINVOKE.delete_dex_algorithms_TraversalBFS(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override long Next() {
    long ret = dexnetwrapPINVOKE.dex_algorithms_TraversalBFS_Next(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool HasNext() {
    bool ret = dexnetwrapPINVOKE.dex_algorithms_TraversalBFS_HasNext(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetCurrentDepth() {
    int ret = dexnetwrapPINVOKE.dex_algorithms_TraversalBFS_GetCurrentDepth(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The start node is forwarded unchanged, and this wrapper owns the new native walk.
  /// </summary>
  public TraversalBFS(com.brarevan.dex.gdb.Session s, long node) : this(dexnetwrapPINVOKE.new_dex_algorithms_TraversalBFS(com.brarevan.dex.gdb.Session.getCPtr(s), node), true) {
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
namespace com.brarevan.dex.algorithms {

 /// <summary>
 /// Depth-first walk from one start node. It follows the same layout as TraversalBFS, but its
 /// stepping methods call the DFS entry points.
 /// </summary>
 public class TraversalDFS : Traversal {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal TraversalDFS(global::System.IntPtr cPtr, bool cMemoryOwn) : base(dexnetwrapPINVOKE.dex_algorithms_TraversalDFS_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(TraversalDFS obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~TraversalDFS() {
    Dispose();
  }

  /// <summary>
  /// Same two-level disposal as TraversalBFS: the delete happens here, and the base only zeroes its
  /// handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if((swigCPtr.Handle != global::System.IntPtr.Zero) && swigCMemOwn) {
        swigCMemOwn = false;
        dexnetwrapPINVOKE.delete_dex_algorithms_TraversalDFS(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override long Next() {
    long ret = dexnetwrapPINVOKE.dex_algorithms_TraversalDFS_Next(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool HasNext() {
    bool ret = dexnetwrapPINVOKE.dex_algorithms_TraversalDFS_HasNext(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetCurrentDepth() {
    int ret = dexnetwrapPINVOKE.dex_algorithms_TraversalDFS_GetCurrentDepth(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The start node is forwarded unchanged, and this wrapper owns the new native walk.
  /// </summary>
  public TraversalDFS(com.brarevan.dex.gdb.Session s, long node) : this(dexnetwrapPINVOKE.new_dex_algorithms_TraversalDFS(com.brarevan.dex.gdb.Session.getCPtr(s), node), true) {
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
namespace com.brarevan.dex.algorithms {

 /// <summary>
 /// Adds edge-type selection without a direction to Connectivity: AddEdgeType and AddAllEdgeTypes
 /// take no direction. Only WeakConnectivityDFS creates instances.
 /// </summary>
 public class WeakConnectivity : Connectivity {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal WeakConnectivity(global::System.IntPtr cPtr, bool cMemoryOwn) : base(dexnetwrapPINVOKE.dex_algorithms_WeakConnectivity_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(WeakConnectivity obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~WeakConnectivity() {
    Dispose();
  }

  /// <summary>
  /// In the WeakConnectivityDFS chain swigCMemOwn is already false when this runs, so it only
  /// zeroes its handle and passes on to Connectivity.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if((swigCPtr.Handle != global::System.IntPtr.Zero) && swigCMemOwn) {
        swigCMemOwn = false;
        dexnetwrapPINVOKE.delete_dex_algorithms_WeakConnectivity(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Declared virtual with a single type argument; it is unrelated to StrongConnectivity's overload
  /// that also takes a direction.
  /// </summary>
  public virtual void AddEdgeType(int t) {
    dexnetwrapPINVOKE.dex_algorithms_WeakConnectivity_AddEdgeType(swigCPtr, t);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void AddAllEdgeTypes() {
    dexnetwrapPINVOKE.dex_algorithms_WeakConnectivity_AddAllEdgeTypes(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
namespace com.brarevan.dex.algorithms {

 /// <summary>
 /// Weak-connectivity run bound to a session. Its Run goes to its own native entry point, and the
 /// edge and node selections are inherited.
 /// </summary>
 public class WeakConnectivityDFS : WeakConnectivity {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The upcast chain runs from this class to WeakConnectivity to Connectivity, with one handle per
  /// level for the same native object.
  /// </summary>
  internal WeakConnectivityDFS(global::System.IntPtr cPtr, bool cMemoryOwn) : base(dexnetwrapPINVOKE.dex_algorithms_WeakConnectivityDFS_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(WeakConnectivityDFS obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~WeakConnectivityDFS() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if((swigCPtr.Handle != global::System.IntPtr.Zero) && swigCMemOwn) {
        swigCMemOwn = false;
        dexnetwrapPINVOKE.delete_dex_algorithms_WeakConnectivityDFS(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Takes ownership of the native object made from the session, with no selections set yet.
  /// </summary>
  public WeakConnectivityDFS(com.brarevan.dex.gdb.Session s) : this(dexnetwrapPINVOKE.new_dex_algorithms_WeakConnectivityDFS(com.brarevan.dex.gdb.Session.getCPtr(s)), true) {
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overrides Connectivity.Run, so after this returns, GetConnectedComponents, called through the
  /// Connectivity pointer, reads the same native object.
  /// </summary>
  public override void Run() {
    dexnetwrapPINVOKE.dex_algorithms_WeakConnectivityDFS_Run(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
