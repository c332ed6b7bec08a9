/*
 * Wraps a native node-export settings object and exposes its label, shape, colours, size, fit flag
 * and font size as get/set pairs. Each accessor passes the handle to a dexnetwrapPINVOKE entry
 * point, then throws any exception the native call left pending. The Color helpers convert between
 * System.Drawing.Color and the packed 32-bit ARGB integer used by the RGB accessors, so both forms
 * read and write the same stored value. An instance built with the public constructor owns its
 * native object and frees it once, in Dispose or in the finalizer.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;

namespace com.brarevan.dex.gdb {

public class NodeExport : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper, so the garbage collector keeps the wrapper alive for
  /// the length of each P/Invoke call that receives it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is cleared before the delete so a
  /// repeated Dispose can never delete twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer; cMemoryOwn decides whether Dispose frees it or only drops
  /// the reference.
  /// </summary>
  internal NodeExport(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
  /// throwing NullReferenceException here.
  /// </summary>
  internal static HandleRef getCPtr(NodeExport obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~NodeExport() {
    Dispose();
  }

  /// <summary>
  /// The lock serializes concurrent Dispose calls. The handle is reset to zero even when this
  /// wrapper does not own the native object, so any later accessor passes a null pointer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_gdb_NodeExport(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// FromArgb takes the alpha from the top byte: 0xFF0000FF becomes opaque blue, while 0x000000FF
  /// (no alpha bits) becomes fully transparent blue.
  /// </summary>
  public Color GetColor()
    {
      return Color.FromArgb(GetColorRGB());
    }

  /// <summary>
  /// ToArgb packs alpha, red, green and blue into one int; Color.Red becomes 0xFFFF0000, which is
  /// -65536 as a signed int.
  /// </summary>
  public void SetColor(Color c)
    {
      SetColorRGB(c.ToArgb());
    }

  /// <summary>
  /// Same packed-ARGB conversion as GetColor, applied to the label colour.
  /// </summary>
  public Color GetLabelColor()
    {
      return Color.FromArgb(GetLabelColorRGB());
    }

  public void SetLabelColor(Color c)
    {
      SetLabelColorRGB(c.ToArgb());
    }

  /// <summary>
  /// Creates a new native object and takes ownership of it; the pending-exception check runs after
  /// the chained constructor has stored the pointer.
  /// </summary>
  public NodeExport() : this(dexnetwrapPINVOKE.new_dex_gdb_NodeExport(), true) {
    // Native errors are recorded rather than thrown across the interop boundary; Retrieve returns
    // the recorded exception so it can be rethrown on the managed side.
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetDefaults() {
    dexnetwrapPINVOKE.dex_gdb_NodeExport_SetDefaults(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetLabel() {
    string ret = dexnetwrapPINVOKE.dex_gdb_NodeExport_GetLabel(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLabel(string l) {
    dexnetwrapPINVOKE.dex_gdb_NodeExport_SetLabel(swigCPtr, l);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public NodeShape GetShape() {
    // The native int is cast straight to NodeShape, so a value with no named member still yields
    // an enum value, with no exception.
    NodeShape ret = (NodeShape)dexnetwrapPINVOKE.dex_gdb_NodeExport_GetShape(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetShape(NodeShape s) {
    dexnetwrapPINVOKE.dex_gdb_NodeExport_SetShape(swigCPtr, (int)s);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Raw packed ARGB value; it is the same value that GetColor converts to a Color.
  /// </summary>
  public int GetColorRGB() {
    int ret = dexnetwrapPINVOKE.dex_gdb_NodeExport_GetColorRGB(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetColorRGB(int c) {
    dexnetwrapPINVOKE.dex_gdb_NodeExport_SetColorRGB(swigCPtr, c);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetLabelColorRGB() {
    int ret = dexnetwrapPINVOKE.dex_gdb_NodeExport_GetLabelColorRGB(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLabelColorRGB(int c) {
    dexnetwrapPINVOKE.dex_gdb_NodeExport_SetLabelColorRGB(swigCPtr, c);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetHeight() {
    int ret = dexnetwrapPINVOKE.dex_gdb_NodeExport_GetHeight(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetHeight(int h) {
    dexnetwrapPINVOKE.dex_gdb_NodeExport_SetHeight(swigCPtr, h);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetWidth() {
    int ret = dexnetwrapPINVOKE.dex_gdb_NodeExport_GetWidth(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetWidth(int w) {
    dexnetwrapPINVOKE.dex_gdb_NodeExport_SetWidth(swigCPtr, w);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsFit() {
    bool ret = dexnetwrapPINVOKE.dex_gdb_NodeExport_IsFit(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFit(bool f) {
    dexnetwrapPINVOKE.dex_gdb_NodeExport_SetFit(swigCPtr, f);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetFontSize() {
    int ret = dexnetwrapPINVOKE.dex_gdb_NodeExport_GetFontSize(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFontSize(int s) {
    dexnetwrapPINVOKE.dex_gdb_NodeExport_SetFontSize(swigCPtr, s);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
