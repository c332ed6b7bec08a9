namespace com.brarevan.dex.io {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Director wrapper for native export listeners. A subclass that overrides NotifyEvent receives the
/// engine's export progress callbacks through the delegate connected in SwigDirectorConnect.
/// </summary>
public class TypeExporterListener : IDisposable {
  internal TypeExporterListener(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef holds this wrapper as its owner, so the finalizer cannot release the handle while
    // a native call is still using it.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TypeExporterListener obj) {
    // A null wrapper is passed to native code as a zero handle.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer only frees the native object if this wrapper still owns it. Wrappers built with
  /// cMemoryOwn false never delete native memory.
  /// </summary>
  ~TypeExporterListener() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete, so a repeated or concurrent Dispose
          // cannot free the same native object twice.
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_io_TypeExporterListener(swigCPtr);
        }
        // The handle is zeroed even when this wrapper did not own it. Later calls then pass a zero
        // handle instead of a pointer that may be stale.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void NotifyEvent(TypeExporterEvent tee) {
    dexnetwrapPINVOKE.dex_io_TypeExporterListener_NotifyEvent(swigCPtr, TypeExporterEvent.getCPtr(tee));
    // The native layer records exceptions instead of unwinding through managed frames. Each call
    // checks for a pending one and rethrows it here.
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only derived classes may construct this, because a listener is useful only when NotifyEvent is
  /// overridden.
  /// </summary>
  protected TypeExporterListener() : this(dexnetwrapPINVOKE.new_dex_io_TypeExporterListener(), true) {
    // The pending-exception check runs before the director is connected, so no callback is
    // attached to a native object whose construction failed.
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // The delegate is created only when a subclass overrides NotifyEvent. Otherwise null is
    // passed, and the native side keeps its own behaviour instead of calling back into this
    // method.
    if (SwigDerivedClassHasMethod("NotifyEvent", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateTypeExporterListener_0(SwigDirectorNotifyEvent);
    // The delegate is also stored in swigDelegate0. That field keeps it reachable for as long as
    // native code may invoke it.
    dexnetwrapPINVOKE.dex_io_TypeExporterListener_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Lookup matches on the exact parameter types in swigMethodTypes0, so an overload with a
    // different signature does not count as an override.
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(TypeExporterListener));
    return hasDerivedMethod;
  }

  private void SwigDirectorNotifyEvent(IntPtr tee) {
    // The event is wrapped with cMemoryOwn false because the native caller owns it. Disposing this
    // wrapper therefore never frees the event.
    NotifyEvent(new TypeExporterEvent(tee, false));
  }

  public delegate void SwigDelegateTypeExporterListener_0(IntPtr tee);

  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private SwigDelegateTypeExporterListener_0 swigDelegate0;
  /// <summary>
  /// The parameter types must match the NotifyEvent signature exactly, or the override check will
  /// not find the method.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(TypeExporterEvent) };
}

}
namespace com.brarevan.dex.io {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Read-only view of one loader progress event. Each getter queries the native object, so values
/// are only valid while the native event is alive.
/// </summary>
public class TypeLoaderEvent : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TypeLoaderEvent(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TypeLoaderEvent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TypeLoaderEvent() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_io_TypeLoaderEvent(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int GetTypeId() {
    int ret = dexnetwrapPINVOKE.dex_io_TypeLoaderEvent_GetTypeId(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetCount() {
    long ret = dexnetwrapPINVOKE.dex_io_TypeLoaderEvent_GetCount(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetPhase() {
    int ret = dexnetwrapPINVOKE.dex_io_TypeLoaderEvent_GetPhase(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetTotalPhases() {
    int ret = dexnetwrapPINVOKE.dex_io_TypeLoaderEvent_GetTotalPhases(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetPartition() {
    int ret = dexnetwrapPINVOKE.dex_io_TypeLoaderEvent_GetPartition(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetTotalPartitions() {
    int ret = dexnetwrapPINVOKE.dex_io_TypeLoaderEvent_GetTotalPartitions(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetTotalPartitionSteps() {
    int ret = dexnetwrapPINVOKE.dex_io_TypeLoaderEvent_GetTotalPartitionSteps(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsLast() {
    bool ret = dexnetwrapPINVOKE.dex_io_TypeLoaderEvent_IsLast(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
namespace com.brarevan.dex.io {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Director wrapper for native loader listeners. It follows the same override detection and
/// callback wiring as TypeExporterListener.
/// </summary>
public class TypeLoaderListener : IDisposable {
  internal TypeLoaderListener(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TypeLoaderListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TypeLoaderListener() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_io_TypeLoaderListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void NotifyEvent(TypeLoaderEvent ev) {
    dexnetwrapPINVOKE.dex_io_TypeLoaderListener_NotifyEvent(swigCPtr, TypeLoaderEvent.getCPtr(ev));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  protected TypeLoaderListener() : this(dexnetwrapPINVOKE.new_dex_io_TypeLoaderListener(), true) {
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // Without an override, a null delegate is connected and no managed callback happens.
    if (SwigDerivedClassHasMethod("NotifyEvent", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateTypeLoaderListener_0(SwigDirectorNotifyEvent);
    dexnetwrapPINVOKE.dex_io_TypeLoaderListener_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(TypeLoaderListener));
    return hasDerivedMethod;
  }

  private void SwigDirectorNotifyEvent(IntPtr ev) {
    // The event is borrowed from the native caller, not owned. It must not be kept beyond this
    // call.
    NotifyEvent(new TypeLoaderEvent(ev, false));
  }

  public delegate void SwigDelegateTypeLoaderListener_0(IntPtr ev);

  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private SwigDelegateTypeLoaderListener_0 swigDelegate0;
  /// <summary>
  /// This must match the parameter list of NotifyEvent(TypeLoaderEvent) for the override check to
  /// succeed.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(TypeLoaderEvent) };
}

}
namespace com.brarevan.dex.script {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Runs schema scripts through the native parser. It can also write a schema script generated from
/// an existing database.
/// </summary>
public class ScriptParser : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ScriptParser(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ScriptParser obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ScriptParser() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_script_ScriptParser(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Command-line entry point. It takes one or two arguments: the script path, then an optional
  /// flag choosing whether to execute the script as well as parse it.
  /// </summary>
  public static void Main(string[] args) {
    if(args.Length == 0 || args.Length > 2)
      throw new ApplicationException("Wrong number or arguments");
     
    // Execution defaults to true. A second argument that bool.Parse rejects is an error.
    bool execute = true;
    if(args.Length == 2)
    {
      try
      {
       	// bool.Parse accepts "true" or "false" in any letter case, with surrounding whitespace.
       	execute = bool.Parse(args[1]);	
      }
      catch(Exception e)
      {	        
        throw new ApplicationException("Wrong execute argument (true or false): " + args[1], e);
      }
    }

    ScriptParser sp = new ScriptParser();
    if(!sp.Parse(args[0], execute, ""))
      Environment.ExitCode = 1;
  }

  public ScriptParser() : this(dexnetwrapPINVOKE.new_dex_script_ScriptParser(), true) {
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetOutputLog(string path) {
    dexnetwrapPINVOKE.dex_script_ScriptParser_SetOutputLog(swigCPtr, path);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetErrorLog(string path) {
    dexnetwrapPINVOKE.dex_script_ScriptParser_SetErrorLog(swigCPtr, path);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Parse(string path, bool execute, string localeStr) {
    bool ret = dexnetwrapPINVOKE.dex_script_ScriptParser_Parse(swigCPtr, path, execute, localeStr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static method: it needs a database handle but no parser instance.
  /// </summary>
  public static void GenerateSchemaScript(string path, com.brarevan.dex.gdb.Database db) {
    dexnetwrapPINVOKE.dex_script_ScriptParser_GenerateSchemaScript(path, com.brarevan.dex.gdb.Database.getCPtr(db));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
namespace com.brarevan.dex.algorithms {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Result of a connectivity run, giving component ids, node sets and sizes. It also serves as a
/// standalone reader over a materialized attribute.
/// </summary>
public class ConnectedComponents : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ConnectedComponents(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ConnectedComponents obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ConnectedComponents() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_algorithms_ConnectedComponents(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Close is an alias for Dispose. Either one leaves IsClosed returning true.
  /// </summary>
  public void Close() {
    Dispose();
  }

  public bool IsClosed() {
    // This also returns true for a wrapper created around a zero pointer.
    return (IntPtr.Zero == swigCPtr.Handle);
  }

  /// <summary>
  /// Opens the component data stored under the named materialized attribute for the given session.
  /// </summary>
  public ConnectedComponents(com.brarevan.dex.gdb.Session s, string materializedattribute) : this(dexnetwrapPINVOKE.new_dex_algorithms_ConnectedComponents(com.brarevan.dex.gdb.Session.getCPtr(s), materializedattribute), true) {
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public long GetConnectedComponent(long idNode) {
    long ret = dexnetwrapPINVOKE.dex_algorithms_ConnectedComponents_GetConnectedComponent(swigCPtr, idNode);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetCount() {
    long ret = dexnetwrapPINVOKE.dex_algorithms_ConnectedComponents_GetCount(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public com.brarevan.dex.gdb.Objects GetNodes(long idConnectedComponent) {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_algorithms_ConnectedComponents_GetNodes(swigCPtr, idConnectedComponent);
    // The returned Objects owns its native handle, so the caller should dispose it. A zero pointer
    // from native code yields null.
    com.brarevan.dex.gdb.Objects ret = (cPtr == IntPtr.Zero) ? null : new com.brarevan.dex.gdb.Objects(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve(); 
    return ret;
  }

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
/// Base for connectivity algorithms. Configure node types and exclusions, then Run, then read the
/// result with GetConnectedComponents.
/// </summary>
public class Connectivity : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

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
  /// Each call wraps a new owning ConnectedComponents, which the caller must dispose. A zero native
  /// pointer gives null.
  /// </summary>
  public ConnectedComponents GetConnectedComponents() {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_algorithms_Connectivity_GetConnectedComponents(swigCPtr);
    ConnectedComponents ret = (cPtr == IntPtr.Zero) ? null : new ConnectedComponents(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void Run() {
    dexnetwrapPINVOKE.dex_algorithms_Connectivity_Run(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Names the attribute that stores component membership, so a later ConnectedComponents can
  /// reopen it by that name.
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
/// Computes the neighbourhood of one start node, limited by the selected node and edge types, the
/// exclusions and the hop limit.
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

  public void AddEdgeType(int t, com.brarevan.dex.gdb.EdgesDirection d) {
    // The enum is passed as its int value, so EdgesDirection values must match the native
    // numbering.
    dexnetwrapPINVOKE.dex_algorithms_Context_AddEdgeType(swigCPtr, t, (int)d);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddAllEdgeTypes(com.brarevan.dex.gdb.EdgesDirection d) {
    dexnetwrapPINVOKE.dex_algorithms_Context_AddAllEdgeTypes(swigCPtr, (int)d);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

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
  /// Returns an owning Objects, or null when the native result pointer is zero. The caller must
  /// dispose the result.
  /// </summary>
  public com.brarevan.dex.gdb.Objects Compute() {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_algorithms_Context_Compute__SWIG_0(swigCPtr);
    com.brarevan.dex.gdb.Objects ret = (cPtr == IntPtr.Zero) ? null : new com.brarevan.dex.gdb.Objects(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The include flag is passed to the native side together with the hop limit.
  /// </summary>
  public void SetMaximumHops(int maxhops, bool include) {
    dexnetwrapPINVOKE.dex_algorithms_Context_SetMaximumHops(swigCPtr, maxhops, include);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public Context(com.brarevan.dex.gdb.Session s, long node) : this(dexnetwrapPINVOKE.new_dex_algorithms_Context(com.brarevan.dex.gdb.Session.getCPtr(s), node), true) {
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// One-shot form that takes all settings as arguments. It needs no Context instance and leaves no
  /// state behind.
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
/// Base for shortest-path algorithms. Its settings are made through the Add and Exclude methods and
/// SetMaximumHops, and the search is done by Run.
/// </summary>
public class ShortestPath : IDisposable {
  private HandleRef swigCPtr;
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

  public void SetMaximumHops(int maxhops) {
    dexnetwrapPINVOKE.dex_algorithms_ShortestPath_SetMaximumHops(swigCPtr, maxhops);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The direction is sent as its int value, so the enum order must match the native side.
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

  public virtual void Run() {
    dexnetwrapPINVOKE.dex_algorithms_ShortestPath_Run(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
