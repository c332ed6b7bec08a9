/*
 * Wraps a native set of long object identifiers. It provides membership operations, operations
 * that take a second set and return a long, and static Combine methods that return a new owned
 * set. Close is Dispose under another name, and IsClosed reports whether the handle has been
 * zeroed, whether by Close, Dispose or the finalizer. Iterator wrappers returned here own their
 * native iterators, and a zero pointer from any factory call becomes null.
 */
using System;
using System.Runtime.InteropServices;

namespace com.brarevan.dex.gdb {

public class Objects : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Objects(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Objects obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Objects() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_gdb_Objects(swigCPtr);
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
    return this.swigCPtr.Handle==IntPtr.Zero;
  }

  /// <summary>
  /// Any argument that is not an Objects, including null, gives false; otherwise the comparison is
  /// made natively by Equals(Objects).
  /// </summary>
  public override bool Equals(Object obj) {
    if (obj is Objects){
      return Equals((Objects)obj);
    }
    return false;
  }

  /// <summary>
  /// Read from the native side on every access rather than cached.
  /// </summary>
  public static long InvalidOID {
    get {
    long ret = dexnetwrapPINVOKE.dex_gdb_Objects_InvalidOID_get();
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  /// <summary>
  /// Returns a new set that owns its native copy; this overload is distinct from Copy(Objects),
  /// which takes a target set and returns a long.
  /// </summary>
  public Objects Copy() {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_Objects_Copy__SWIG_0(swigCPtr);
    Objects ret = (cPtr == IntPtr.Zero) ? null : new Objects(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long Count() {
    long ret = dexnetwrapPINVOKE.dex_gdb_Objects_Count(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Add(long e) {
    bool ret = dexnetwrapPINVOKE.dex_gdb_Objects_Add(swigCPtr, e);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Exists(long e) {
    bool ret = dexnetwrapPINVOKE.dex_gdb_Objects_Exists(swigCPtr, e);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long Any() {
    long ret = dexnetwrapPINVOKE.dex_gdb_Objects_Any(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Remove(long e) {
    bool ret = dexnetwrapPINVOKE.dex_gdb_Objects_Remove(swigCPtr, e);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Clear() {
    dexnetwrapPINVOKE.dex_gdb_Objects_Clear(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null argument passes a zero handle; the long result is returned exactly as the native call
  /// produced it.
  /// </summary>
  public long Union(Objects objs) {
    long ret = dexnetwrapPINVOKE.dex_gdb_Objects_Union(swigCPtr, Objects.getCPtr(objs));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long Intersection(Objects objs) {
    long ret = dexnetwrapPINVOKE.dex_gdb_Objects_Intersection(swigCPtr, Objects.getCPtr(objs));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long Difference(Objects objs) {
    long ret = dexnetwrapPINVOKE.dex_gdb_Objects_Difference(swigCPtr, Objects.getCPtr(objs));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Equals(Objects objs) {
    bool ret = dexnetwrapPINVOKE.dex_gdb_Objects_Equals(swigCPtr, Objects.getCPtr(objs));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Contains(Objects objs) {
    bool ret = dexnetwrapPINVOKE.dex_gdb_Objects_Contains(swigCPtr, Objects.getCPtr(objs));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds a new owned set from the two inputs; either input may be null, which passes a zero
  /// handle.
  /// </summary>
  public static Objects CombineUnion(Objects objs1, Objects objs2) {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_Objects_CombineUnion(Objects.getCPtr(objs1), Objects.getCPtr(objs2));
    Objects ret = (cPtr == IntPtr.Zero) ? null : new Objects(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Objects CombineIntersection(Objects objs1, Objects objs2) {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_Objects_CombineIntersection(Objects.getCPtr(objs1), Objects.getCPtr(objs2));
    Objects ret = (cPtr == IntPtr.Zero) ? null : new Objects(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Objects CombineDifference(Objects objs1, Objects objs2) {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_Objects_CombineDifference(Objects.getCPtr(objs1), Objects.getCPtr(objs2));
    Objects ret = (cPtr == IntPtr.Zero) ? null : new Objects(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses a separate native entry point from the parameterless Copy; the result is a long, not a
  /// new wrapper.
  /// </summary>
  public long Copy(Objects objs) {
    long ret = dexnetwrapPINVOKE.dex_gdb_Objects_Copy__SWIG_1(swigCPtr, Objects.getCPtr(objs));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null exclude set passes a zero handle; samples is forwarded unchanged, and a zero result
  /// pointer yields null.
  /// </summary>
  public Objects Sample(Objects exclude, long samples) {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_Objects_Sample(swigCPtr, Objects.getCPtr(exclude), samples);
    Objects ret = (cPtr == IntPtr.Zero) ? null : new Objects(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ObjectsIterator Iterator() {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_Objects_Iterator(swigCPtr);
    ObjectsIterator ret = (cPtr == IntPtr.Zero) ? null : new ObjectsIterator(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is passed through unchecked; range handling is left to the native side.
  /// </summary>
  public ObjectsIterator IteratorFromIndex(long index) {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_Objects_IteratorFromIndex(swigCPtr, index);
    ObjectsIterator ret = (cPtr == IntPtr.Zero) ? null : new ObjectsIterator(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ObjectsIterator IteratorFromElement(long e) {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_Objects_IteratorFromElement(swigCPtr, e);
    ObjectsIterator ret = (cPtr == IntPtr.Zero) ? null : new ObjectsIterator(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
