/*
 * Base row writer that uses the same callback scheme as RowReader. The protected constructor
 * creates a native writer it owns and registers delegates for Write and Close only when a subclass
 * overrides them, so native writes reach C# code. Write and Close themselves call the native
 * implementation.
 */
namespace com.brarevan.dex.io {
using System;
using System.Runtime.InteropServices;
using com.brarevan.dex.gdb;

/**
 * <summary>
 * Interface for writing records/rows.
 * </summary>
 * <remarks>
 * <para>
 * This is an abstract class, so no instances of RowWriter should be created. Instances of RowWriter should
 * be the specified file format derivation, e.g. CSVWriter, XLSWriter, etc.
 * </para>
 * </remarks>
 */
public class RowWriter : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal RowWriter(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RowWriter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~RowWriter() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_io_RowWriter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <exception cref="com.brarevan.dex.gdb.Exception"></exception>
  public virtual void Write(com.brarevan.dex.gdb.StringList row) {
    dexnetwrapPINVOKE.dex_io_RowWriter_Write(swigCPtr, com.brarevan.dex.gdb.StringList.getCPtr(row));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <exception cref="com.brarevan.dex.gdb.Exception"></exception>
  public virtual void Close() {
    dexnetwrapPINVOKE.dex_io_RowWriter_Close(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Kept in fields for the writer's lifetime so the callbacks handed to native code are not
  /// collected; null when the method is not overridden.
  /// </summary>
  private SwigDelegateRowWriter_0 swigDelegate0;
  private SwigDelegateRowWriter_1 swigDelegate1;

  protected RowWriter() : this(dexnetwrapPINVOKE.new_dex_io_RowWriter(), true) {
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Write", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateRowWriter_0(SwigDirectorWrite);
    if (SwigDerivedClassHasMethod("Close", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateRowWriter_1(SwigDirectorClose);
    dexnetwrapPINVOKE.dex_io_RowWriter_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
  }

  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // The base class's own Write or Close is declared on RowWriter, not on a subclass, so it
    // yields false and no delegate is created.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(RowWriter));
    return hasDerivedMethod;
  }

  private void SwigDirectorWrite(IntPtr row) {
    // The row pointer is wrapped without ownership; the native caller keeps and frees the row.
    Write(new com.brarevan.dex.gdb.StringList(row, false));
  }

  private void SwigDirectorClose() {
    Close();
  }

  /// <summary>
  /// Signatures for exact lookup: Write takes one StringList and Close takes none.
  /// </summary>
  private static System.Type[] swigMethodTypes0 = new System.Type[] { typeof(com.brarevan.dex.gdb.StringList) };
  private static System.Type[] swigMethodTypes1 = new System.Type[] {  };

  /// <summary>
  /// Declared StdCall so the marshalled function pointer uses that calling convention.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.StdCall)]
  public delegate void SwigDelegateRowWriter_0(IntPtr row);
  [UnmanagedFunctionPointer(CallingConvention.StdCall)]
  public delegate void SwigDelegateRowWriter_1();
}

}
