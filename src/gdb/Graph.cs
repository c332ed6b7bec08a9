/*
 * Wraps a native graph object in a managed class. Each public method passes the stored handle and
 * its arguments to a matching dexnetwrapPINVOKE entry point, then rethrows any exception left
 * pending before it returns. Native results that come back as pointers are wrapped in new owning
 * objects, or become null when the pointer is zero. Type, attribute and object identifiers travel
 * as plain int and long values, and enums travel as ints. So the only managed state is the handle
 * and the ownership flag that Dispose checks.
 */
using System;

namespace com.brarevan.dex.gdb {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// There is no public constructor, so a Graph is only built through the internal constructor around
/// a pointer obtained elsewhere.
/// </summary>
public class Graph : IDisposable {
  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object; pass false when something else
  /// frees it, or the pointer would be deleted twice. The HandleRef pairs the pointer with this
  /// wrapper, so the wrapper stays reachable during each native call that receives it.
  /// </summary>
  internal Graph(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass a Graph as a native argument; a null Graph becomes a zero handle, so
  /// the native side receives a null pointer instead of the call failing in managed code.
  /// </summary>
  internal static HandleRef getCPtr(Graph obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, since Dispose suppresses finalization; it releases the
  /// native object through the same path.
  /// </summary>
  ~Graph() {
    Dispose();
  }

  /// <summary>
  /// Can be called repeatedly: the first call deletes the native object if owned and zeroes the
  /// handle, and later calls see the zero handle and skip. The ownership flag is cleared before the
  /// delete so no path issues a second delete, and the lock serializes concurrent calls. After
  /// disposal every method passes a zero handle to the native side.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_gdb_Graph(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Finalization is suppressed even when the handle was already zero, so the finalizer never
      // runs after an explicit Dispose.
      GC.SuppressFinalize(this);
    }
  }

  public int NewNodeType(string name) {
    // Every method has this shape: call the native entry point, then, if an exception is pending,
    // retrieve and throw it instead of returning the value.
    int ret = dexnetwrapPINVOKE.dex_gdb_Graph_NewNodeType(swigCPtr, name);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long NewNode(int type) {
    // Node identifiers are long while type identifiers are int; the same widths hold in every
    // method that takes a node, edge or object.
    long ret = dexnetwrapPINVOKE.dex_gdb_Graph_NewNode(swigCPtr, type);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int NewEdgeType(string name, bool directed, bool neighbors) {
    // The two flags are forwarded in this order as plain booleans; swapping directed and neighbors
    // at a call site would still compile.
    int ret = dexnetwrapPINVOKE.dex_gdb_Graph_NewEdgeType(swigCPtr, name, directed, neighbors);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int NewRestrictedEdgeType(string name, int tail, int head, bool neighbors) {
    // tail and head are int type identifiers here, unlike NewEdge, where they are long object
    // identifiers.
    int ret = dexnetwrapPINVOKE.dex_gdb_Graph_NewRestrictedEdgeType(swigCPtr, name, tail, head, neighbors);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long NewEdge(int type, long tail, long head) {
    // The overloads map to separate native entry points: __SWIG_0 for this form with tail and head
    // given directly, __SWIG_1 for the form below that names them through attribute values.
    long ret = dexnetwrapPINVOKE.dex_gdb_Graph_NewEdge__SWIG_0(swigCPtr, type, tail, head);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long NewEdge(int type, int tailAttr, Value tailV, int headAttr, Value headV) {
    // Each Value goes through Value.getCPtr, so a null Value reaches the native side as a zero
    // pointer; this method neither keeps nor disposes the Value objects.
    long ret = dexnetwrapPINVOKE.dex_gdb_Graph_NewEdge__SWIG_1(swigCPtr, type, tailAttr, Value.getCPtr(tailV), headAttr, Value.getCPtr(headV));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long CountNodes() {
    long ret = dexnetwrapPINVOKE.dex_gdb_Graph_CountNodes(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long CountEdges() {
    long ret = dexnetwrapPINVOKE.dex_gdb_Graph_CountEdges(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public EdgeData GetEdgeData(long edge) {
    // The wrapper is created with ownership true, so the caller owns the returned EdgeData and
    // should dispose it; a zero pointer yields null. The wrapper is built before the exception
    // check, so when an exception is thrown it is dropped without being returned.
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_Graph_GetEdgeData(swigCPtr, edge);
    EdgeData ret = (cPtr == IntPtr.Zero) ? null : new EdgeData(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetEdgePeer(long edge, long node) {
    long ret = dexnetwrapPINVOKE.dex_gdb_Graph_GetEdgePeer(swigCPtr, edge, node);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Drop(long oid) {
    // A single long identifier goes to __SWIG_0; the Objects overload below goes to __SWIG_1.
    dexnetwrapPINVOKE.dex_gdb_Graph_Drop__SWIG_0(swigCPtr, oid);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Drop(Objects objs) {
    // A null objs reaches the native call as a zero pointer through Objects.getCPtr.
    dexnetwrapPINVOKE.dex_gdb_Graph_Drop__SWIG_1(swigCPtr, Objects.getCPtr(objs));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetObjectType(long oid) {
    int ret = dexnetwrapPINVOKE.dex_gdb_Graph_GetObjectType(swigCPtr, oid);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int NewAttribute(int type, string name, DataType dt, AttributeKind kind) {
    // DataType and AttributeKind are cast to int, so their numeric values must match what the
    // native side expects; renumbering an enum member silently changes the request.
    int ret = dexnetwrapPINVOKE.dex_gdb_Graph_NewAttribute__SWIG_0(swigCPtr, type, name, (int)dt, (int)kind);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int NewAttribute(int type, string name, DataType dt, AttributeKind kind, Value defaultValue) {
    // The default Value selects a separate native overload instead of being passed as a null
    // pointer to the first one.
    int ret = dexnetwrapPINVOKE.dex_gdb_Graph_NewAttribute__SWIG_1(swigCPtr, type, name, (int)dt, (int)kind, Value.getCPtr(defaultValue));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int NewSessionAttribute(int type, DataType dt, AttributeKind kind) {
    // Unlike NewAttribute, no name is passed; the enums are again sent as their int values.
    int ret = dexnetwrapPINVOKE.dex_gdb_Graph_NewSessionAttribute__SWIG_0(swigCPtr, type, (int)dt, (int)kind);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int NewSessionAttribute(int type, DataType dt, AttributeKind kind, Value defaultValue) {
    int ret = dexnetwrapPINVOKE.dex_gdb_Graph_NewSessionAttribute__SWIG_1(swigCPtr, type, (int)dt, (int)kind, Value.getCPtr(defaultValue));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAttributeDefaultValue(int attr, Value v) {
    dexnetwrapPINVOKE.dex_gdb_Graph_SetAttributeDefaultValue(swigCPtr, attr, Value.getCPtr(v));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void IndexAttribute(int attr, AttributeKind kind) {
    // kind travels as its int value, as in NewAttribute.
    dexnetwrapPINVOKE.dex_gdb_Graph_IndexAttribute(swigCPtr, attr, (int)kind);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void GetAttribute(long oid, int attr, Value v) {
    // Returns nothing, so any result reaches the caller only through the supplied v, which the
    // caller creates and keeps. The overload below allocates a new owned Value on each call
    // instead.
    dexnetwrapPINVOKE.dex_gdb_Graph_GetAttribute__SWIG_0(swigCPtr, oid, attr, Value.getCPtr(v));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public Value GetAttribute(long oid, int attr) {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_Graph_GetAttribute__SWIG_1(swigCPtr, oid, attr);
    // Null for a zero pointer; otherwise a new Value owned by the caller.
    Value ret = (cPtr == IntPtr.Zero) ? null : new Value(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TextStream GetAttributeText(long oid, int attr) {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_Graph_GetAttributeText(swigCPtr, oid, attr);
    // Wrapped with ownership true, so the returned TextStream is responsible for its native
    // object.
    TextStream ret = (cPtr == IntPtr.Zero) ? null : new TextStream(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAttributeText(long oid, int attr, TextStream tstream) {
    dexnetwrapPINVOKE.dex_gdb_Graph_SetAttributeText(swigCPtr, oid, attr, TextStream.getCPtr(tstream));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetAttribute(long oid, int attr, Value v) {
    dexnetwrapPINVOKE.dex_gdb_Graph_SetAttribute(swigCPtr, oid, attr, Value.getCPtr(v));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public AttributeStatistics GetAttributeStatistics(int attr, bool basic) {
    // basic is forwarded unchanged; the statistics object is owned by the caller, or null for a
    // zero pointer.
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_Graph_GetAttributeStatistics(swigCPtr, attr, basic);
    AttributeStatistics ret = (cPtr == IntPtr.Zero) ? null : new AttributeStatistics(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetAttributeIntervalCount(int attr, Value lower, bool includeLower, Value higher, bool includeHigher) {
    // Both bounds and their inclusion flags are forwarded as given; a null bound becomes a zero
    // pointer.
    long ret = dexnetwrapPINVOKE.dex_gdb_Graph_GetAttributeIntervalCount(swigCPtr, attr, Value.getCPtr(lower), includeLower, Value.getCPtr(higher), includeHigher);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int FindType(string name) {
    int ret = dexnetwrapPINVOKE.dex_gdb_Graph_FindType(swigCPtr, name);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Type here resolves to this namespace's Type class, as the (IntPtr, bool) constructor shows,
  /// not System.Type. The int parameter makes this an overload beside object.GetType() rather than
  /// a replacement.
  /// </summary>
  public Type GetType(int type) {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_Graph_GetType(swigCPtr, type);
    Type ret = (cPtr == IntPtr.Zero) ? null : new Type(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void RemoveType(int type) {
    dexnetwrapPINVOKE.dex_gdb_Graph_RemoveType(swigCPtr, type);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public int FindAttribute(int type, string name) {
    int ret = dexnetwrapPINVOKE.dex_gdb_Graph_FindAttribute(swigCPtr, type, name);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Attribute is this namespace's class, not System.Attribute; this third GetAttribute overload
  /// takes only an attribute identifier and maps to __SWIG_2.
  /// </summary>
  public Attribute GetAttribute(int attr) {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_Graph_GetAttribute__SWIG_2(swigCPtr, attr);
    Attribute ret = (cPtr == IntPtr.Zero) ? null : new Attribute(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void RemoveAttribute(int attr) {
    dexnetwrapPINVOKE.dex_gdb_Graph_RemoveAttribute(swigCPtr, attr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public long FindObject(int attr, Value v) {
    long ret = dexnetwrapPINVOKE.dex_gdb_Graph_FindObject(swigCPtr, attr, Value.getCPtr(v));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Objects Select(int type) {
    // The three Select overloads map to __SWIG_0, _1 and _2 by parameter list; each returns a
    // caller-owned Objects, or null for a zero pointer.
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_Graph_Select__SWIG_0(swigCPtr, type);
    Objects ret = (cPtr == IntPtr.Zero) ? null : new Objects(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Objects Select(int attr, Condition cond, Value v) {
    // cond is sent as its int value, so the Condition numbering must match the native side.
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_Graph_Select__SWIG_1(swigCPtr, attr, (int)cond, Value.getCPtr(v));
    Objects ret = (cPtr == IntPtr.Zero) ? null : new Objects(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Objects Select(int attr, Condition cond, Value lower, Value higher) {
    // lower and higher are passed in that order with a single cond.
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_Graph_Select__SWIG_2(swigCPtr, attr, (int)cond, Value.getCPtr(lower), Value.getCPtr(higher));
    Objects ret = (cPtr == IntPtr.Zero) ? null : new Objects(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Objects Explode(long oid, int etype, EdgesDirection dir) {
    // dir travels as an int; the single-object and Objects forms use different native entry
    // points.
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_Graph_Explode__SWIG_0(swigCPtr, oid, etype, (int)dir);
    Objects ret = (cPtr == IntPtr.Zero) ? null : new Objects(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Objects Explode(Objects objs, int etype, EdgesDirection dir) {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_Graph_Explode__SWIG_1(swigCPtr, Objects.getCPtr(objs), etype, (int)dir);
    Objects ret = (cPtr == IntPtr.Zero) ? null : new Objects(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long Degree(long oid, int etype, EdgesDirection dir) {
    long ret = dexnetwrapPINVOKE.dex_gdb_Graph_Degree(swigCPtr, oid, etype, (int)dir);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Objects Neighbors(long oid, int etype, EdgesDirection dir) {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_Graph_Neighbors__SWIG_0(swigCPtr, oid, etype, (int)dir);
    Objects ret = (cPtr == IntPtr.Zero) ? null : new Objects(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Objects Neighbors(Objects objs, int etype, EdgesDirection dir) {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_Graph_Neighbors__SWIG_1(swigCPtr, Objects.getCPtr(objs), etype, (int)dir);
    Objects ret = (cPtr == IntPtr.Zero) ? null : new Objects(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Objects Edges(int etype, long tail, long head) {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_Graph_Edges(swigCPtr, etype, tail, head);
    Objects ret = (cPtr == IntPtr.Zero) ? null : new Objects(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long FindEdge(int etype, long tail, long head) {
    long ret = dexnetwrapPINVOKE.dex_gdb_Graph_FindEdge(swigCPtr, etype, tail, head);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Objects Tails(Objects edges) {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_Graph_Tails(swigCPtr, Objects.getCPtr(edges));
    Objects ret = (cPtr == IntPtr.Zero) ? null : new Objects(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Objects Heads(Objects edges) {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_Graph_Heads(swigCPtr, Objects.getCPtr(edges));
    Objects ret = (cPtr == IntPtr.Zero) ? null : new Objects(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void TailsAndHeads(Objects edges, Objects tails, Objects heads) {
    // Returns nothing, so the results can come back only through the tails and heads objects the
    // caller passes in; null ones become zero pointers.
    dexnetwrapPINVOKE.dex_gdb_Graph_TailsAndHeads(swigCPtr, Objects.getCPtr(edges), Objects.getCPtr(tails), Objects.getCPtr(heads));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public TypeList FindNodeTypes() {
    // Each of the three type-list methods returns a new caller-owned TypeList, or null for a zero
    // pointer.
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_Graph_FindNodeTypes(swigCPtr);
    TypeList ret = (cPtr == IntPtr.Zero) ? null : new TypeList(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TypeList FindEdgeTypes() {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_Graph_FindEdgeTypes(swigCPtr);
    TypeList ret = (cPtr == IntPtr.Zero) ? null : new TypeList(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TypeList FindTypes() {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_Graph_FindTypes(swigCPtr);
    TypeList ret = (cPtr == IntPtr.Zero) ? null : new TypeList(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AttributeList FindAttributes(int type) {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_Graph_FindAttributes(swigCPtr, type);
    AttributeList ret = (cPtr == IntPtr.Zero) ? null : new AttributeList(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AttributeList GetAttributes(long oid) {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_Graph_GetAttributes(swigCPtr, oid);
    AttributeList ret = (cPtr == IntPtr.Zero) ? null : new AttributeList(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Values GetValues(int attr) {
    IntPtr cPtr = dexnetwrapPINVOKE.dex_gdb_Graph_GetValues(swigCPtr, attr);
    Values ret = (cPtr == IntPtr.Zero) ? null : new Values(cPtr, true);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void DumpData(string file) {
    // The path is passed through as a string; nothing is opened or checked on the managed side.
    dexnetwrapPINVOKE.dex_gdb_Graph_DumpData(swigCPtr, file);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void DumpStorage(string file) {
    dexnetwrapPINVOKE.dex_gdb_Graph_DumpStorage(swigCPtr, file);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Export(string file, ExportType type, ExportManager e) {
    // type is sent as its int value; the ExportManager is passed by handle and is not disposed
    // here.
    dexnetwrapPINVOKE.dex_gdb_Graph_Export(swigCPtr, file, (int)type, ExportManager.getCPtr(e));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Backup(string file) {
    dexnetwrapPINVOKE.dex_gdb_Graph_Backup(swigCPtr, file);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Zeroed by Dispose; every native call receives it, so calls made after disposal get a zero
  /// pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object; Dispose clears it before deleting.
  /// </summary>
  protected bool swigCMemOwn;
}

}
