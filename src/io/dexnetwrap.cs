/*
 * Wraps native listener and event objects so managed code can query loader events and receive
 * exporter and loader notifications through overridable callbacks. Each class holds a handle to a
 * native object and a flag saying whether it owns that object. Each method forwards to a
 * dexnetwrapPINVOKE entry point, then rethrows any exception the native call left pending.
 * Disposing deletes the native object only when the wrapper owns it. When a listener is
 * subclassed, it registers a delegate with native code, so native notifications arrive as
 * NotifyEvent calls wrapped in non-owning event objects.
 */
namespace com.brarevan.dex.io {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// To receive exporter events, subclass this and override NotifyEvent(TypeExporterEvent). The
/// protected constructor creates a new native listener, while the internal one wraps an existing
/// pointer.
/// </summary>
public class TypeExporterListener : IDisposable {
  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object. The HandleRef keeps this wrapper
  /// reachable during each native call that receives it.
  /// </summary>
  internal TypeExporterListener(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument becomes a zero handle, so native code receives a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(TypeExporterListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer reuses Dispose, so an owning wrapper that was never disposed still releases its
  /// native object when collected.
  /// </summary>
  ~TypeExporterListener() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before deletion and the handle is zeroed afterwards, so a second
        // Dispose (or the finalizer) finds a zero handle and deletes nothing. A non-owning wrapper
        // only drops its handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_io_TypeExporterListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void NotifyEvent(TypeExporterEvent tee) {
    dexnetwrapPINVOKE.dex_io_TypeExporterListener_NotifyEvent(swigCPtr, TypeExporterEvent.getCPtr(tee));
    // A native failure is recorded instead of being thrown across the boundary, and this check
    // rethrows it here as a managed exception.
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a native listener owned by this wrapper. If construction left an exception pending, it
  /// is thrown before the callback is connected.
  /// </summary>
  protected TypeExporterListener() : this(dexnetwrapPINVOKE.new_dex_io_TypeExporterListener(), true) {
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // Without an override, swigDelegate0 stays null and null is registered.
    if (SwigDerivedClassHasMethod("NotifyEvent", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateTypeExporterListener_0(SwigDirectorNotifyEvent);
    dexnetwrapPINVOKE.dex_io_TypeExporterListener_director_connect(swigCPtr, swigDelegate0);
  }

  /// <summary>
  /// Looks up the instance method with exactly the given parameter types on the runtime type. For a
  /// subclass MyListener that overrides NotifyEvent, DeclaringType is MyListener, so this returns
  /// true. Without an override, DeclaringType is TypeExporterListener itself, and IsSubclassOf
  /// returns false for the same type.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(TypeExporterListener));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Native code calls this with a raw event pointer. The pointer is wrapped without ownership, so
  /// disposing the wrapper never deletes the native event, and then the virtual NotifyEvent is
  /// called.
  /// </summary>
  private void SwigDirectorNotifyEvent(IntPtr tee) {
    NotifyEvent(new TypeExporterEvent(tee, false));
  }

  public delegate void SwigDelegateTypeExporterListener_0(IntPtr tee);

  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Keeping the registered delegate in a field stops it from being garbage-collected while native
  /// code may still invoke it.
  /// </summary>
  private SwigDelegateTypeExporterListener_0 swigDelegate0;
  private static Type[] swigMethodTypes0 = new Type[] { typeof(TypeExporterEvent) };
}

}
namespace com.brarevan.dex.io {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Read-only view of a native loader event, where each getter forwards to native code and rethrows
/// any pending exception. Events delivered through TypeLoaderListener callbacks do not own their
/// native object.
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

  /// <summary>
  /// This is the only getter that returns a 64-bit long.
  /// </summary>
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
/// Uses the same ownership, disposal and callback wiring as TypeExporterListener, but delivers
/// TypeLoaderEvent notifications.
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
    // Detection needs an exact NotifyEvent(TypeLoaderEvent) signature, so an overload with another
    // parameter type is not registered.
    if (SwigDerivedClassHasMethod("NotifyEvent", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateTypeLoaderListener_0(SwigDirectorNotifyEvent);
    dexnetwrapPINVOKE.dex_io_TypeLoaderListener_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(TypeLoaderListener));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Wraps the native event without taking ownership before dispatching to the virtual NotifyEvent.
  /// </summary>
  private void SwigDirectorNotifyEvent(IntPtr ev) {
    NotifyEvent(new TypeLoaderEvent(ev, false));
  }

  public delegate void SwigDelegateTypeLoaderListener_0(IntPtr ev);

  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private SwigDelegateTypeLoaderListener_0 swigDelegate0;
  private static Type[] swigMethodTypes0 = new Type[] { typeof(TypeLoaderEvent) };
}

}
