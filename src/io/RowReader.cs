/*
 * Base row reader whose native object can call back into C# subclasses. The protected constructor
 * creates a native reader it owns and then registers delegates for Reset, Read, GetRow and Close.
 * It registers only those that the runtime type overrides, so native calls reach the managed
 * override. The internal constructor instead adopts an existing pointer and registers nothing. The
 * public virtual methods call the native implementation directly.
 */
namespace com.brarevan.dex.io {
using System;
using System.Runtime.InteropServices;
using com.brarevan.dex.gdb;

/**
 * <summary>
 * Interface for reading records/rows.
 * </summary>
 * <remarks>
 * <para>
 * This is an abstract class, so no instances of RowReader should be created. Instances of RowReader should
 * be the specified file format derivation, e.g. CSVReader, XLSReader, etc.
 * </para>
 * </remarks>
 */
public class RowReader : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Path used by wrappers such as CSVReader, which pass an upcast pointer; no callbacks are
  /// connected here.
  /// </summary>
  internal RowReader(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RowReader obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~RowReader() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_io_RowReader(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <exception cref="com.brarevan.dex.gdb.Exception"></exception>
  public virtual bool Reset() {
    bool ret = dexnetwrapPINVOKE.dex_io_RowReader_Reset(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <exception cref="com.brarevan.dex.gdb.Exception"></exception>
  public virtual bool Read(com.brarevan.dex.gdb.StringList row) {
    bool ret = dexnetwrapPINVOKE.dex_io_RowReader_Read(swigCPtr, com.brarevan.dex.gdb.StringList.getCPtr(row));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <exception cref="com.brarevan.dex.gdb.Exception"></exception>
  public virtual int GetRow() {
    int ret = dexnetwrapPINVOKE.dex_io_RowReader_GetRow(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <exception cref="com.brarevan.dex.gdb.Exception"></exception>
  public virtual void Close() {
    dexnetwrapPINVOKE.dex_io_RowReader_Close(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Held in fields so the delegates, whose function pointers the native side keeps, live as long
  /// as this wrapper; a null field means that method was not overridden and is passed to native
  /// code as null.
  /// </summary>
  private SwigDelegateRowReader_0 swigDelegate0;
  private SwigDelegateRowReader_1 swigDelegate1;
  private SwigDelegateRowReader_2 swigDelegate2;
  private SwigDelegateRowReader_3 swigDelegate3;

  protected RowReader() : this(dexnetwrapPINVOKE.new_dex_io_RowReader(), true) {
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    // Connecting has to follow construction because it passes swigCPtr to the native side.
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Reset", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateRowReader_0(SwigDirectorReset);
    if (SwigDerivedClassHasMethod("Read", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateRowReader_1(SwigDirectorRead);
    if (SwigDerivedClassHasMethod("GetRow", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateRowReader_2(SwigDirectorGetRow);
    if (SwigDerivedClassHasMethod("Close", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateRowReader_3(SwigDirectorClose);
    dexnetwrapPINVOKE.dex_io_RowReader_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3);
  }

  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
    // Looks up the method with exactly the given parameter types on the runtime type, public or
    // not, and counts it as overridden only when its declaring type derives from RowReader;
    // RowReader's own methods yield false because a type is not a subclass of itself.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(RowReader));
    return hasDerivedMethod;
  }

  private bool SwigDirectorReset() {
    return Reset();
  }

  private bool SwigDirectorRead(IntPtr row) {
    // Wraps the native row without ownership, so an override can fill it while disposing the
    // wrapper does not delete the row the native caller still uses.
    return Read(new com.brarevan.dex.gdb.StringList(row, false));
  }

  private int SwigDirectorGetRow() {
    return GetRow();
  }

  private void SwigDirectorClose() {
    Close();
  }

  /// <summary>
  /// Parameter lists that pick the exact overload for each lookup; only Read takes a StringList.
  /// </summary>
  private static System.Type[] swigMethodTypes0 = new System.Type[] {  };
  private static System.Type[] swigMethodTypes1 = new System.Type[] { typeof(com.brarevan.dex.gdb.StringList) };
  private static System.Type[] swigMethodTypes2 = new System.Type[] {  };
  private static System.Type[] swigMethodTypes3 = new System.Type[] {  };

  [UnmanagedFunctionPointer(CallingConvention.StdCall)]
  public delegate bool SwigDelegateRowReader_0();
  [UnmanagedFunctionPointer(CallingConvention.StdCall)]
  public delegate bool SwigDelegateRowReader_1(IntPtr row);
  [UnmanagedFunctionPointer(CallingConvention.StdCall)]
  public delegate int SwigDelegateRowReader_2();
  [UnmanagedFunctionPointer(CallingConvention.StdCall)]
  public delegate void SwigDelegateRowReader_3();
}

}
