/*
 * Declares the managed entry points of the native library dexnetwrap and registers managed
 * callbacks with that library. Three nested helper classes keep delegates in static fields and
 * pass them to native registration entries from their static constructors. SWIGExceptionHelper
 * registers eleven one-string callbacks and three two-string callbacks, and each builds a .NET
 * exception. SWIGStringHelper and SWIGWStringHelper register text-conversion callbacks. The
 * exception callbacks never throw; they store the exception in SWIGPendingException, a per-thread
 * slot that a caller reads and clears with Retrieve after the native call returns. The remaining
 * members are static externs bound by EntryPoint, mostly taking native objects as HandleRef and
 * returning pointers as raw IntPtr, with text marshaled as UTF-16.
 */
using System;
using System.Runtime.InteropServices;

namespace com.brarevan {

/// <summary>
/// Static holder with no instance state. Its three static field initialisers create the helper
/// instances in textual order, so the exception callbacks are registered before the two string
/// callbacks. A first call to any member triggers that initialisation, and this includes the extern
/// methods, because they are static methods of this type. If registration fails there, the failure
/// surfaces as TypeInitializationException, and every later use of the class fails as well.
/// </summary>
class dexnetwrapPINVOKE {

  /// <summary>
  /// Turns native error reports into .NET exceptions. Each static handler below becomes a function
  /// pointer that native code can call. The handler records an exception instead of throwing it, so
  /// nothing unwinds through native frames while they are on the stack. The managed code that made
  /// the native call is left to check SWIGPendingException and throw.
  /// </summary>
  protected class SWIGExceptionHelper {
    /// <summary>
    /// Shape of the one-argument callbacks. The marshaler converts the incoming native text into a
    /// managed string before the handler body runs. No CharSet or MarshalAs is given, so the
    /// default delegate string marshaling applies.
    /// </summary>
    public delegate void SWIGExceptionDelegate(string message);
    /// <summary>
    /// Two-string shape used by the argument-family handlers. The second string is the parameter
    /// name, which those handlers pass on to the ArgumentException constructors.
    /// </summary>
    public delegate void SWIGExceptionArgumentDelegate(string message, string paramName);

    /// <summary>
    /// Each delegate sits in a static field so it stays reachable for the life of the process. The
    /// native side keeps only a function pointer, and a collected delegate would leave that pointer
    /// dangling for the next error report. Static field initialisers run before the static
    /// constructor body, so all fourteen fields are already set when registration reads them.
    /// </summary>
    static SWIGExceptionDelegate applicationDelegate = new SWIGExceptionDelegate(SetPendingApplicationException);
    static SWIGExceptionDelegate arithmeticDelegate = new SWIGExceptionDelegate(SetPendingArithmeticException);
    static SWIGExceptionDelegate divideByZeroDelegate = new SWIGExceptionDelegate(SetPendingDivideByZeroException);
    static SWIGExceptionDelegate indexOutOfRangeDelegate = new SWIGExceptionDelegate(SetPendingIndexOutOfRangeException);
    static SWIGExceptionDelegate invalidCastDelegate = new SWIGExceptionDelegate(SetPendingInvalidCastException);
    static SWIGExceptionDelegate invalidOperationDelegate = new SWIGExceptionDelegate(SetPendingInvalidOperationException);
    static SWIGExceptionDelegate ioDelegate = new SWIGExceptionDelegate(SetPendingIOException);
    static SWIGExceptionDelegate nullReferenceDelegate = new SWIGExceptionDelegate(SetPendingNullReferenceException);
    static SWIGExceptionDelegate outOfMemoryDelegate = new SWIGExceptionDelegate(SetPendingOutOfMemoryException);
    static SWIGExceptionDelegate overflowDelegate = new SWIGExceptionDelegate(SetPendingOverflowException);
    static SWIGExceptionDelegate systemExceptionDelegate = new SWIGExceptionDelegate(SetPendingSystemException);

    /// <summary>
    /// These three use the two-string shape and go through the separate argument registration, not
    /// the eleven-slot one.
    /// </summary>
    static SWIGExceptionArgumentDelegate argumentDelegate = new SWIGExceptionArgumentDelegate(SetPendingArgumentException);
    static SWIGExceptionArgumentDelegate argumentNullDelegate = new SWIGExceptionArgumentDelegate(SetPendingArgumentNullException);
    static SWIGExceptionArgumentDelegate argumentOutOfRangeDelegate = new SWIGExceptionArgumentDelegate(SetPendingArgumentOutOfRangeException);

    /// <summary>
    /// Binds by the EntryPoint string, not by the C# name. The eleven delegates are positional:
    /// native code receives them as function pointers in exactly this order. Reordering these
    /// parameters, or the arguments in the static constructor, compiles cleanly but changes which
    /// exception type a given native error produces.
    /// </summary>
    [DllImport("dexnetwrap", EntryPoint="SWIGRegisterExceptionCallbacks_dexnetwrap")]
    public static extern void SWIGRegisterExceptionCallbacks_dexnetwrap(
      SWIGExceptionDelegate applicationDelegate,
      SWIGExceptionDelegate arithmeticDelegate,
      SWIGExceptionDelegate divideByZeroDelegate, 
      SWIGExceptionDelegate indexOutOfRangeDelegate, 
      SWIGExceptionDelegate invalidCastDelegate,
      SWIGExceptionDelegate invalidOperationDelegate,
      SWIGExceptionDelegate ioDelegate,
      SWIGExceptionDelegate nullReferenceDelegate,
      SWIGExceptionDelegate outOfMemoryDelegate, 
      SWIGExceptionDelegate overflowDelegate, 
      SWIGExceptionDelegate systemExceptionDelegate);

    /// <summary>
    /// The managed name places Argument after Callbacks, while the EntryPoint places it before.
    /// Only the EntryPoint string has to match the library's export, so the C# name may change
    /// freely but the EntryPoint may not. A missing export raises EntryPointNotFoundException at
    /// the first call, which happens inside the static constructor.
    /// </summary>
    [DllImport("dexnetwrap", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_dexnetwrap")]
    public static extern void SWIGRegisterExceptionCallbacksArgument_dexnetwrap(
      SWIGExceptionArgumentDelegate argumentDelegate,
      SWIGExceptionArgumentDelegate argumentNullDelegate,
      SWIGExceptionArgumentDelegate argumentOutOfRangeDelegate);

    /// <summary>
    /// Each one-string handler calls Retrieve first, which empties the slot, and passes the result
    /// as the inner exception. Repeated reports before anyone throws therefore form a chain with
    /// the newest outermost. Example: an IOException report "a" followed by an overflow report "b"
    /// leaves OverflowException("b") whose InnerException is IOException("a"). With nothing
    /// pending, InnerException is null.
    /// </summary>
    static void SetPendingApplicationException(string message) {
      SWIGPendingException.Set(new global::System.ApplicationException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingArithmeticException(string message) {
      SWIGPendingException.Set(new global::System.ArithmeticException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingDivideByZeroException(string message) {
      SWIGPendingException.Set(new global::System.DivideByZeroException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingIndexOutOfRangeException(string message) {
      SWIGPendingException.Set(new global::System.IndexOutOfRangeException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingInvalidCastException(string message) {
      SWIGPendingException.Set(new global::System.InvalidCastException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingInvalidOperationException(string message) {
      SWIGPendingException.Set(new global::System.InvalidOperationException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingIOException(string message) {
      // IOException lives in System.IO, so it is fully qualified there. It is chained exactly like
      // the System exceptions around it.
      SWIGPendingException.Set(new global::System.IO.IOException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingNullReferenceException(string message) {
      SWIGPendingException.Set(new global::System.NullReferenceException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingOutOfMemoryException(string message) {
      SWIGPendingException.Set(new global::System.OutOfMemoryException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingOverflowException(string message) {
      SWIGPendingException.Set(new global::System.OverflowException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingSystemException(string message) {
      // SystemException is the most general type in the one-string family, and it still keeps any
      // earlier pending exception as its InnerException.
      SWIGPendingException.Set(new global::System.SystemException(message, SWIGPendingException.Retrieve()));
    }

    /// <summary>
    /// ArgumentException is the only type in the argument family whose constructor takes a message,
    /// a parameter name and an inner exception together. It therefore chains the earlier pending
    /// exception the same way the one-string handlers do.
    /// </summary>
    static void SetPendingArgumentException(string message, string paramName) {
      SWIGPendingException.Set(new global::System.ArgumentException(message, paramName, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// ArgumentNullException has no constructor that takes both a parameter name and an inner
    /// exception. The earlier pending exception is therefore flattened into text, and the exception
    /// object itself is dropped. The constructor below takes the parameter name first and the
    /// message second, the reverse of ArgumentException.
    /// </summary>
    static void SetPendingArgumentNullException(string message, string paramName) {
      Exception e = SWIGPendingException.Retrieve();
      // Only the Message of the earlier exception survives, not its type or stack trace. Example:
      // message "bad" with a pending exception whose Message is "io" becomes "bad Inner Exception:
      // io". With nothing pending, the message is left unchanged.
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new global::System.ArgumentNullException(paramName, message));
    }
    /// <summary>
    /// Same flattening as the null-argument handler. ArgumentOutOfRangeException(paramName,
    /// message) keeps the parameter name but not the earlier exception object, so only its text is
    /// carried forward.
    /// </summary>
    static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new global::System.ArgumentOutOfRangeException(paramName, message));
    }

    /// <summary>
    /// Runs once per application domain, on first use of SWIGExceptionHelper. The eleven-slot
    /// registration goes first and the argument registration second. The static fields, not
    /// temporaries, are passed, so the delegates behind the function pointers stay reachable after
    /// the call.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_dexnetwrap(
        applicationDelegate,
        arithmeticDelegate, 
        divideByZeroDelegate, 
        indexOutOfRangeDelegate, 
        invalidCastDelegate, 
        invalidOperationDelegate, 
        ioDelegate, 
        nullReferenceDelegate, 
        outOfMemoryDelegate, 
        overflowDelegate,
        systemExceptionDelegate);

      // Second registration, for the three two-string handlers. If this export is missing, the
      // first registration has already happened, but the type initialiser still fails as a whole.
      SWIGRegisterExceptionCallbacksArgument_dexnetwrap(
        argumentDelegate,
        argumentNullDelegate,
        argumentOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// Constructing an instance is what triggers SWIGExceptionHelper's static constructor; the
  /// instance itself holds no state. As the first static field of this class, it registers the
  /// exception callbacks ahead of the two string helpers below.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// Holds the exception a native call reported, per thread, until the wrapper that made the call
  /// throws it.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// ThreadStatic gives each thread its own slot, so a report made during one thread's native
    /// call never appears in another thread's pending state. A report is seen only if the callback
    /// runs on the same thread that later checks. The null initialiser runs only on the thread that
    /// initialises the type; other threads start from the default, which is also null.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;

    /// <summary>
    /// Peeks without clearing, so a caller can test after each native call and pay for Retrieve and
    /// a throw only when something is waiting.
    /// </summary>
    public static bool Pending {
      get {
        return pendingException != null;
      }
    }

    /// <summary>
    /// Overwrites unconditionally. Preserving an earlier exception is the callers' job: the
    /// handlers above call Retrieve first, so the old value is captured before this replaces it.
    /// </summary>
    public static void Set(Exception e) {
      pendingException = e;
    }

    /// <summary>
    /// Read-and-clear. The first call after a report returns the exception, and every later call
    /// returns null until the next report, so each pending exception is handed out at most once. If
    /// a caller never retrieves it, the exception stays parked, and the next report on this thread
    /// wraps it as an inner exception.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = pendingException;
      pendingException = null;
      return e;
    }
  }

  /// <summary>
  /// Lets native code obtain a managed string from its own text through a registered callback.
  /// Registration happens in the static constructor, which is triggered by the field below that
  /// instantiates this class.
  /// </summary>
  public class SWIGStringHelper {

    /// <summary>
    /// Neither the parameter nor the return carries MarshalAs, so both cross with default delegate
    /// string marshaling, in both directions.
    /// </summary>
    public delegate string SWIGStringDelegate(string message);
    /// <summary>
    /// Static for the same reason as the exception delegates: native code keeps only a function
    /// pointer to it.
    /// </summary>
    static SWIGStringDelegate stringDelegate = new SWIGStringDelegate(CreateString);

    /// <summary>
    /// The EntryPoint string is the binding; the delegate crosses as a function pointer valid while
    /// the static field above holds it.
    /// </summary>
    [DllImport("dexnetwrap", EntryPoint="SWIGRegisterStringCallback_dexnetwrap")]
    public static extern void SWIGRegisterStringCallback_dexnetwrap(SWIGStringDelegate stringDelegate);

    /// <summary>
    /// Returns its argument unchanged. All the work is the marshaler's conversion of the incoming
    /// native text and of the outgoing return value. A null pointer from native arrives as null and
    /// goes back as null.
    /// </summary>
    static string CreateString(string cString) {
      return cString;
    }

    /// <summary>
    /// Registers the single string callback, once, when swigStringHelper below is initialised.
    /// </summary>
    static SWIGStringHelper() {
      SWIGRegisterStringCallback_dexnetwrap(stringDelegate);
    }
  }
  /// <summary>
  /// Second static field of the outer class, so string-callback registration follows the exception
  /// callbacks and precedes the wide-string one.
  /// </summary>
  protected static SWIGStringHelper swigStringHelper = new SWIGStringHelper();

  /// <summary>
  /// Counterpart of SWIGStringHelper for UTF-16 text. Its callback receives a raw pointer and
  /// decodes it explicitly rather than relying on delegate string marshaling.
  /// </summary>
  public class SWIGWStringHelper {

    /// <summary>
    /// With an IntPtr parameter, the marshaler passes the pointer through untouched and leaves the
    /// decoding to CreateWString.
    /// </summary>
    public delegate string SWIGWStringDelegate(IntPtr message);
    static SWIGWStringDelegate wstringDelegate = new SWIGWStringDelegate(CreateWString);

    [DllImport("dexnetwrap", EntryPoint="SWIGRegisterWStringCallback_dexnetwrap")]
    public static extern void SWIGRegisterWStringCallback_dexnetwrap(SWIGWStringDelegate wstringDelegate);

    /// <summary>
    /// PtrToStringUni reads two-byte UTF-16 units up to the first zero unit, so text containing an
    /// embedded zero is cut short there. A zero pointer yields null. The native memory is only read
    /// here, never freed.
    /// </summary>
    static string CreateWString(IntPtr cString) {
      return System.Runtime.InteropServices.Marshal.PtrToStringUni(cString);
    }

    /// <summary>
    /// Registers the wide-string callback, the last of the three registrations made during the
    /// outer class's static initialisation.
    /// </summary>
    static SWIGWStringHelper() {
      SWIGRegisterWStringCallback_dexnetwrap(wstringDelegate);
    }
  }
  /// <summary>
  /// Third and last helper field; its initialiser completes the callback set-up.
  /// </summary>
  protected static SWIGWStringHelper swigWStringHelper = new SWIGWStringHelper();

  /// <summary>
  /// An explicit static constructor makes the static fields above initialise when the class is
  /// first used, so the callbacks are registered before any extern below is called.
  /// </summary>
  static dexnetwrapPINVOKE() {
  }

  /// <summary>
  /// First constructor-style entry: it returns the new native object as a bare IntPtr. An IntPtr
  /// carries no managed owner, so the receiver must pair it with one before passing it to entries
  /// taking HandleRef, and finally to delete_dex_gdb_PlatformStatistics.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_gdb_PlatformStatistics")]
  public static extern IntPtr new_dex_gdb_PlatformStatistics();

  /// <summary>
  /// HandleRef pairs the native pointer with a managed owner and keeps that owner reachable until
  /// the call returns, so the owner's finaliser cannot release the native object mid-call. The C#
  /// int is always 32 bits, so the native side must return a 32-bit integer.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_PlatformStatistics_GetNumCPUs")]
  public static extern int dex_gdb_PlatformStatistics_GetNumCPUs(HandleRef jarg1);

  /// <summary>
  /// The C# long is always 64 bits on every platform, so the native side must return a 64-bit
  /// integer even in a 32-bit process.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_PlatformStatistics_GetRealTime")]
  public static extern long dex_gdb_PlatformStatistics_GetRealTime(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_PlatformStatistics_GetUserTime")]
  public static extern long dex_gdb_PlatformStatistics_GetUserTime(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_PlatformStatistics_GetSystemTime")]
  public static extern long dex_gdb_PlatformStatistics_GetSystemTime(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_PlatformStatistics_GetTotalMem")]
  public static extern long dex_gdb_PlatformStatistics_GetTotalMem(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_PlatformStatistics_GetAvailableMem")]
  public static extern long dex_gdb_PlatformStatistics_GetAvailableMem(HandleRef jarg1);

  /// <summary>
  /// Hands the pointer back through a HandleRef. Nothing here clears the pointer stored in that
  /// HandleRef, so the caller must stop using it once this returns.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_gdb_PlatformStatistics")]
  public static extern void delete_dex_gdb_PlatformStatistics(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Platform_GetStatistics")]
  public static extern void dex_gdb_Platform_GetStatistics(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_gdb_Platform")]
  public static extern IntPtr new_dex_gdb_Platform();

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_gdb_Platform")]
  public static extern void delete_dex_gdb_Platform(HandleRef jarg1);

  /// <summary>
  /// No instance handle, only a string. With LPWStr, native code receives a zero-terminated UTF-16
  /// buffer that is valid only for the duration of the call, so it must copy any text it keeps. A
  /// null managed string arrives as a null pointer.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexProperties_Load", CharSet=CharSet.Unicode)]
  public static extern void dex_gdb_DexProperties_Load([MarshalAs(UnmanagedType.LPWStr)] string jarg1);

  /// <summary>
  /// For an LPWStr return, the marshaler copies the UTF-16 text up to the first zero unit into a
  /// new managed string. It then frees the native buffer with the COM task allocator, the
  /// counterpart of Marshal.FreeCoTaskMem, so native code must allocate the result that way. A null
  /// return becomes a null string. The two string arguments are positional and of the same type.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexProperties_Get", CharSet=CharSet.Unicode)]
  [return : MarshalAs(UnmanagedType.LPWStr)]
  public static extern string dex_gdb_DexProperties_Get([MarshalAs(UnmanagedType.LPWStr)] string jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2);

  /// <summary>
  /// The int second argument crosses by value as 32 bits; only the key string needs marshaling.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexProperties_GetInteger", CharSet=CharSet.Unicode)]
  public static extern int dex_gdb_DexProperties_GetInteger([MarshalAs(UnmanagedType.LPWStr)] string jarg1, int jarg2);

  /// <summary>
  /// Without MarshalAs, bool crosses as a four-byte Win32 BOOL in both directions: false as 0 and
  /// true as 1. On return, any nonzero value reads as true; for example, 2 becomes true. The native
  /// side must use a four-byte integer type here, not a one-byte C++ bool.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexProperties_GetBoolean", CharSet=CharSet.Unicode)]
  public static extern bool dex_gdb_DexProperties_GetBoolean([MarshalAs(UnmanagedType.LPWStr)] string jarg1, bool jarg2);

  /// <summary>
  /// Both the default and the result are 64-bit; no unit conversion happens in managed code.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexProperties_GetTimeUnit", CharSet=CharSet.Unicode)]
  public static extern long dex_gdb_DexProperties_GetTimeUnit([MarshalAs(UnmanagedType.LPWStr)] string jarg1, long jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_gdb_DexProperties")]
  public static extern void delete_dex_gdb_DexProperties(HandleRef jarg1);

  /// <summary>
  /// Returns the configuration object as a raw pointer. The DexConfig getters and setters below all
  /// take it back as their first HandleRef argument.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_gdb_DexConfig")]
  public static extern IntPtr new_dex_gdb_DexConfig();

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_GetExtentSize")]
  public static extern int dex_gdb_DexConfig_GetExtentSize(HandleRef jarg1);

  /// <summary>
  /// Setters return void. If native code reports a problem through the registered callbacks during
  /// this call, the exception waits in SWIGPendingException. The extern itself returns normally, so
  /// a caller that never checks Pending carries on without noticing.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_SetExtentSize")]
  public static extern void dex_gdb_DexConfig_SetExtentSize(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_GetExtentPages")]
  public static extern int dex_gdb_DexConfig_GetExtentPages(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_SetExtentPages")]
  public static extern void dex_gdb_DexConfig_SetExtentPages(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The size settings cross as 32-bit ints. The Time, Synchronization and MasterHistory settings
  /// further down cross as 64-bit longs, so their getter and setter signatures differ only in that
  /// value type.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_GetPoolFrameSize")]
  public static extern int dex_gdb_DexConfig_GetPoolFrameSize(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_SetPoolFrameSize")]
  public static extern void dex_gdb_DexConfig_SetPoolFrameSize(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_GetPoolPersistentMinSize")]
  public static extern int dex_gdb_DexConfig_GetPoolPersistentMinSize(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_SetPoolPersistentMinSize")]
  public static extern void dex_gdb_DexConfig_SetPoolPersistentMinSize(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_GetPoolPersistentMaxSize")]
  public static extern int dex_gdb_DexConfig_GetPoolPersistentMaxSize(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_SetPoolPersistentMaxSize")]
  public static extern void dex_gdb_DexConfig_SetPoolPersistentMaxSize(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_GetPoolTemporaryMinSize")]
  public static extern int dex_gdb_DexConfig_GetPoolTemporaryMinSize(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_SetPoolTemporaryMinSize")]
  public static extern void dex_gdb_DexConfig_SetPoolTemporaryMinSize(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_GetPoolTemporaryMaxSize")]
  public static extern int dex_gdb_DexConfig_GetPoolTemporaryMaxSize(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_SetPoolTemporaryMaxSize")]
  public static extern void dex_gdb_DexConfig_SetPoolTemporaryMaxSize(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_GetCacheMaxSize")]
  public static extern int dex_gdb_DexConfig_GetCacheMaxSize(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_SetCacheMaxSize")]
  public static extern void dex_gdb_DexConfig_SetCacheMaxSize(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Uses the same LPWStr return path as dex_gdb_DexProperties_Get: the text is copied into a
  /// managed string, then the native buffer is freed with the COM task allocator.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_GetLicense", CharSet=CharSet.Unicode)]
  [return : MarshalAs(UnmanagedType.LPWStr)]
  public static extern string dex_gdb_DexConfig_GetLicense(HandleRef jarg1);

  /// <summary>
  /// The text argument follows the handle. A null managed string reaches native code as a null
  /// pointer, not as an empty string.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_SetLicense", CharSet=CharSet.Unicode)]
  public static extern void dex_gdb_DexConfig_SetLicense(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_GetLogFile", CharSet=CharSet.Unicode)]
  [return : MarshalAs(UnmanagedType.LPWStr)]
  public static extern string dex_gdb_DexConfig_GetLogFile(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_SetLogFile", CharSet=CharSet.Unicode)]
  public static extern void dex_gdb_DexConfig_SetLogFile(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2);

  /// <summary>
  /// Crosses as a plain 32-bit int; nothing here maps it to an enum or checks its range.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_GetLogLevel")]
  public static extern int dex_gdb_DexConfig_GetLogLevel(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_SetLogLevel")]
  public static extern void dex_gdb_DexConfig_SetLogLevel(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Four-byte BOOL return, as for every bool in this class that has no MarshalAs.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_GetCacheStatisticsEnabled")]
  public static extern bool dex_gdb_DexConfig_GetCacheStatisticsEnabled(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_SetCacheStatisticsEnabled")]
  public static extern void dex_gdb_DexConfig_SetCacheStatisticsEnabled(HandleRef jarg1, bool jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_GetCacheStatisticsFile", CharSet=CharSet.Unicode)]
  [return : MarshalAs(UnmanagedType.LPWStr)]
  public static extern string dex_gdb_DexConfig_GetCacheStatisticsFile(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_SetCacheStatisticsFile", CharSet=CharSet.Unicode)]
  public static extern void dex_gdb_DexConfig_SetCacheStatisticsFile(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2);

  /// <summary>
  /// Crosses as a 64-bit long with no unit conversion in managed code; the meaning of the number is
  /// set natively.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_GetCacheStatisticsSnapshotTime")]
  public static extern long dex_gdb_DexConfig_GetCacheStatisticsSnapshotTime(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_SetCacheStatisticsSnapshotTime")]
  public static extern void dex_gdb_DexConfig_SetCacheStatisticsSnapshotTime(HandleRef jarg1, long jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_GetRecoveryEnabled")]
  public static extern bool dex_gdb_DexConfig_GetRecoveryEnabled(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_SetRecoveryEnabled")]
  public static extern void dex_gdb_DexConfig_SetRecoveryEnabled(HandleRef jarg1, bool jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_GetRecoveryLogFile", CharSet=CharSet.Unicode)]
  [return : MarshalAs(UnmanagedType.LPWStr)]
  public static extern string dex_gdb_DexConfig_GetRecoveryLogFile(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_SetRecoveryLogFile", CharSet=CharSet.Unicode)]
  public static extern void dex_gdb_DexConfig_SetRecoveryLogFile(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_GetRecoveryCacheMaxSize")]
  public static extern int dex_gdb_DexConfig_GetRecoveryCacheMaxSize(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_SetRecoveryCacheMaxSize")]
  public static extern void dex_gdb_DexConfig_SetRecoveryCacheMaxSize(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_GetRecoveryCheckpointTime")]
  public static extern long dex_gdb_DexConfig_GetRecoveryCheckpointTime(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_SetRecoveryCheckpointTime")]
  public static extern void dex_gdb_DexConfig_SetRecoveryCheckpointTime(HandleRef jarg1, long jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_GetHighAvailabilityEnabled")]
  public static extern bool dex_gdb_DexConfig_GetHighAvailabilityEnabled(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_SetHighAvailabilityEnabled")]
  public static extern void dex_gdb_DexConfig_SetHighAvailabilityEnabled(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// This setting crosses as text and gets no parsing or validation on the managed side before the
  /// call.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_GetHighAvailabilityIP", CharSet=CharSet.Unicode)]
  [return : MarshalAs(UnmanagedType.LPWStr)]
  public static extern string dex_gdb_DexConfig_GetHighAvailabilityIP(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_SetHighAvailabilityIP", CharSet=CharSet.Unicode)]
  public static extern void dex_gdb_DexConfig_SetHighAvailabilityIP(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_GetHighAvailabilityCoordinators", CharSet=CharSet.Unicode)]
  [return : MarshalAs(UnmanagedType.LPWStr)]
  public static extern string dex_gdb_DexConfig_GetHighAvailabilityCoordinators(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_SetHighAvailabilityCoordinators", CharSet=CharSet.Unicode)]
  public static extern void dex_gdb_DexConfig_SetHighAvailabilityCoordinators(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_GetHighAvailabilitySynchronization")]
  public static extern long dex_gdb_DexConfig_GetHighAvailabilitySynchronization(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_SetHighAvailabilitySynchronization")]
  public static extern void dex_gdb_DexConfig_SetHighAvailabilitySynchronization(HandleRef jarg1, long jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_GetHighAvailabilityMasterHistory")]
  public static extern long dex_gdb_DexConfig_GetHighAvailabilityMasterHistory(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DexConfig_SetHighAvailabilityMasterHistory")]
  public static extern void dex_gdb_DexConfig_SetHighAvailabilityMasterHistory(HandleRef jarg1, long jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_gdb_DexConfig")]
  public static extern void delete_dex_gdb_DexConfig(HandleRef jarg1);

  /// <summary>
  /// Static getter with no arguments. Each call crosses into native code and builds a fresh managed
  /// string, so a caller that needs the value repeatedly should keep the result.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Dex_Version_get", CharSet=CharSet.Unicode)]
  [return : MarshalAs(UnmanagedType.LPWStr)]
  public static extern string dex_gdb_Dex_Version_get();

  /// <summary>
  /// Takes the configuration by HandleRef, which keeps its managed owner reachable only until this
  /// call returns. If native code keeps that pointer afterwards, the caller must keep the owner
  /// alive itself for as long as the returned object is in use.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_gdb_Dex")]
  public static extern IntPtr new_dex_gdb_Dex(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_gdb_Dex")]
  public static extern void delete_dex_gdb_Dex(HandleRef jarg1);

  /// <summary>
  /// Two strings are marshaled independently before a raw pointer is returned. Passing them in the
  /// wrong order compiles and runs without complaint.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Dex_Create", CharSet=CharSet.Unicode)]
  public static extern IntPtr dex_gdb_Dex_Create(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2, [MarshalAs(UnmanagedType.LPWStr)] string jarg3);

  /// <summary>
  /// The trailing bool crosses as a four-byte BOOL after the path string.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Dex_Open", CharSet=CharSet.Unicode)]
  public static extern IntPtr dex_gdb_Dex_Open(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2, bool jarg3);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Dex_Restore", CharSet=CharSet.Unicode)]
  public static extern IntPtr dex_gdb_Dex_Restore(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2, [MarshalAs(UnmanagedType.LPWStr)] string jarg3);

  /// <summary>
  /// Each statistics getter returns one 64-bit value from the object behind the handle. Reading
  /// several takes several separate native transitions; nothing here groups them.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DatabaseStatistics_GetRead")]
  public static extern long dex_gdb_DatabaseStatistics_GetRead(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DatabaseStatistics_GetWrite")]
  public static extern long dex_gdb_DatabaseStatistics_GetWrite(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DatabaseStatistics_GetData")]
  public static extern long dex_gdb_DatabaseStatistics_GetData(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DatabaseStatistics_GetCache")]
  public static extern long dex_gdb_DatabaseStatistics_GetCache(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DatabaseStatistics_GetTemp")]
  public static extern long dex_gdb_DatabaseStatistics_GetTemp(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DatabaseStatistics_GetSessions")]
  public static extern long dex_gdb_DatabaseStatistics_GetSessions(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_gdb_DatabaseStatistics")]
  public static extern IntPtr new_dex_gdb_DatabaseStatistics();

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_gdb_DatabaseStatistics")]
  public static extern void delete_dex_gdb_DatabaseStatistics(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_gdb_Database")]
  public static extern void delete_dex_gdb_Database(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Database_GetAlias", CharSet=CharSet.Unicode)]
  [return : MarshalAs(UnmanagedType.LPWStr)]
  public static extern string dex_gdb_Database_GetAlias(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Database_GetPath", CharSet=CharSet.Unicode)]
  [return : MarshalAs(UnmanagedType.LPWStr)]
  public static extern string dex_gdb_Database_GetPath(HandleRef jarg1);

  /// <summary>
  /// Returns a raw pointer derived from the database handle. The database's managed owner is kept
  /// reachable only for the duration of this call.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Database_NewSession")]
  public static extern IntPtr dex_gdb_Database_NewSession(HandleRef jarg1);

  /// <summary>
  /// Has no return value and takes two handles, so any result can come back only through native
  /// memory reached from those handles.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Database_GetStatistics")]
  public static extern void dex_gdb_Database_GetStatistics(HandleRef jarg1, HandleRef jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_gdb_Session")]
  public static extern void delete_dex_gdb_Session(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Session_GetGraph")]
  public static extern IntPtr dex_gdb_Session_GetGraph(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Session_NewObjects")]
  public static extern IntPtr dex_gdb_Session_NewObjects(HandleRef jarg1);

  /// <summary>
  /// Begin and Commit take only the session handle and return void. Managed code enforces no
  /// ordering between them; any misuse is reported only through the pending-exception path.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Session_Begin")]
  public static extern void dex_gdb_Session_Begin(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Session_Commit")]
  public static extern void dex_gdb_Session_Commit(HandleRef jarg1);

  /// <summary>
  /// Reads a native constant on every call, with nothing cached here, so hot paths should store the
  /// value once.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Type_InvalidType_get")]
  public static extern int dex_gdb_Type_InvalidType_get();

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Type_GlobalType_get")]
  public static extern int dex_gdb_Type_GlobalType_get();

  /// <summary>
  /// Type identifiers cross as 32-bit ints, while object identifiers elsewhere in this class cross
  /// as 64-bit longs. Passing one where the other is expected fails to compile only where the
  /// parameter types differ.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Type_GetId")]
  public static extern int dex_gdb_Type_GetId(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Type_GetObjectType")]
  public static extern int dex_gdb_Type_GetObjectType(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Type_GetName", CharSet=CharSet.Unicode)]
  [return : MarshalAs(UnmanagedType.LPWStr)]
  public static extern string dex_gdb_Type_GetName(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Type_GetNumObjects")]
  public static extern long dex_gdb_Type_GetNumObjects(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Type_GetIsDirected")]
  public static extern bool dex_gdb_Type_GetIsDirected(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Type_GetIsRestricted")]
  public static extern bool dex_gdb_Type_GetIsRestricted(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Type_GetAreNeighborsIndexed")]
  public static extern bool dex_gdb_Type_GetAreNeighborsIndexed(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Type_GetRestrictedFrom")]
  public static extern int dex_gdb_Type_GetRestrictedFrom(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Type_GetRestrictedTo")]
  public static extern int dex_gdb_Type_GetRestrictedTo(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_gdb_Type")]
  public static extern void delete_dex_gdb_Type(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_TypeList_Count")]
  public static extern int dex_gdb_TypeList_Count(HandleRef jarg1);

  /// <summary>
  /// Returns a raw iterator pointer. It has its own release entry, delete_dex_gdb_TypeListIterator,
  /// separate from the list's delete.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_TypeList_PrivateIterator")]
  public static extern IntPtr dex_gdb_TypeList_PrivateIterator(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_gdb_TypeList")]
  public static extern IntPtr new_dex_gdb_TypeList();

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_TypeList_Add")]
  public static extern void dex_gdb_TypeList_Add(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_TypeList_Clear")]
  public static extern void dex_gdb_TypeList_Clear(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_gdb_TypeList")]
  public static extern void delete_dex_gdb_TypeList(HandleRef jarg1);

  /// <summary>
  /// Next and HasNext are separate native calls, so a loop pays two transitions per element. What
  /// Next returns once the list is exhausted is decided natively.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_TypeListIterator_Next")]
  public static extern int dex_gdb_TypeListIterator_Next(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_TypeListIterator_HasNext")]
  public static extern bool dex_gdb_TypeListIterator_HasNext(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_gdb_TypeListIterator")]
  public static extern void delete_dex_gdb_TypeListIterator(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Attribute_InvalidAttribute_get")]
  public static extern int dex_gdb_Attribute_InvalidAttribute_get();

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Attribute_GetId")]
  public static extern int dex_gdb_Attribute_GetId(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Attribute_GetTypeId")]
  public static extern int dex_gdb_Attribute_GetTypeId(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Attribute_GetName", CharSet=CharSet.Unicode)]
  [return : MarshalAs(UnmanagedType.LPWStr)]
  public static extern string dex_gdb_Attribute_GetName(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Attribute_GetDataType")]
  public static extern int dex_gdb_Attribute_GetDataType(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Attribute_GetSize")]
  public static extern long dex_gdb_Attribute_GetSize(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Attribute_GetCount")]
  public static extern long dex_gdb_Attribute_GetCount(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Attribute_GetKind")]
  public static extern int dex_gdb_Attribute_GetKind(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Attribute_IsSessionAttribute")]
  public static extern bool dex_gdb_Attribute_IsSessionAttribute(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_gdb_Attribute")]
  public static extern void delete_dex_gdb_Attribute(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_AttributeList_Count")]
  public static extern int dex_gdb_AttributeList_Count(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_AttributeList_PrivateIterator")]
  public static extern IntPtr dex_gdb_AttributeList_PrivateIterator(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_gdb_AttributeList")]
  public static extern IntPtr new_dex_gdb_AttributeList();

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_AttributeList_Add")]
  public static extern void dex_gdb_AttributeList_Add(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_AttributeList_Clear")]
  public static extern void dex_gdb_AttributeList_Clear(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_gdb_AttributeList")]
  public static extern void delete_dex_gdb_AttributeList(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_AttributeListIterator_Next")]
  public static extern int dex_gdb_AttributeListIterator_Next(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_AttributeListIterator_HasNext")]
  public static extern bool dex_gdb_AttributeListIterator_HasNext(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_gdb_AttributeListIterator")]
  public static extern void delete_dex_gdb_AttributeListIterator(HandleRef jarg1);

  /// <summary>
  /// Same list shape as TypeList and AttributeList, except that Add and the iterator's Next carry
  /// 64-bit longs instead of 32-bit ints.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_OIDList_Count")]
  public static extern int dex_gdb_OIDList_Count(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_OIDList_PrivateIterator")]
  public static extern IntPtr dex_gdb_OIDList_PrivateIterator(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_gdb_OIDList")]
  public static extern IntPtr new_dex_gdb_OIDList();

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_OIDList_Add")]
  public static extern void dex_gdb_OIDList_Add(HandleRef jarg1, long jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_OIDList_Clear")]
  public static extern void dex_gdb_OIDList_Clear(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_gdb_OIDList")]
  public static extern void delete_dex_gdb_OIDList(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_OIDListIterator_Next")]
  public static extern long dex_gdb_OIDListIterator_Next(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_OIDListIterator_HasNext")]
  public static extern bool dex_gdb_OIDListIterator_HasNext(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_gdb_OIDListIterator")]
  public static extern void delete_dex_gdb_OIDListIterator(HandleRef jarg1);

  /// <summary>
  /// Counts come back as 64-bit longs, string lengths as 32-bit ints, and averages and spread as
  /// doubles.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_AttributeStatistics_GetTotal")]
  public static extern long dex_gdb_AttributeStatistics_GetTotal(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_AttributeStatistics_GetNull")]
  public static extern long dex_gdb_AttributeStatistics_GetNull(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_AttributeStatistics_GetDistinct")]
  public static extern long dex_gdb_AttributeStatistics_GetDistinct(HandleRef jarg1);

  /// <summary>
  /// Minimum, maximum and mode come back as raw IntPtr rather than as numbers. The caller receives
  /// a native object to wrap, not a value to read directly.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_AttributeStatistics_GetMin")]
  public static extern IntPtr dex_gdb_AttributeStatistics_GetMin(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_AttributeStatistics_GetMax")]
  public static extern IntPtr dex_gdb_AttributeStatistics_GetMax(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_AttributeStatistics_GetMaxLengthString")]
  public static extern int dex_gdb_AttributeStatistics_GetMaxLengthString(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_AttributeStatistics_GetMinLengthString")]
  public static extern int dex_gdb_AttributeStatistics_GetMinLengthString(HandleRef jarg1);

  /// <summary>
  /// Doubles cross by value as 64-bit IEEE values, with no managed-side conversion.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_AttributeStatistics_GetAvgLengthString")]
  public static extern double dex_gdb_AttributeStatistics_GetAvgLengthString(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_AttributeStatistics_GetMode")]
  public static extern IntPtr dex_gdb_AttributeStatistics_GetMode(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_AttributeStatistics_GetModeCount")]
  public static extern long dex_gdb_AttributeStatistics_GetModeCount(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_AttributeStatistics_GetMean")]
  public static extern double dex_gdb_AttributeStatistics_GetMean(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_AttributeStatistics_GetVariance")]
  public static extern double dex_gdb_AttributeStatistics_GetVariance(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_AttributeStatistics_GetMedian")]
  public static extern double dex_gdb_AttributeStatistics_GetMedian(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_gdb_AttributeStatistics")]
  public static extern void delete_dex_gdb_AttributeStatistics(HandleRef jarg1);

  /// <summary>
  /// Edge, tail and head each come back as 64-bit identifiers.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_EdgeData_GetEdge")]
  public static extern long dex_gdb_EdgeData_GetEdge(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_EdgeData_GetTail")]
  public static extern long dex_gdb_EdgeData_GetTail(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_EdgeData_GetHead")]
  public static extern long dex_gdb_EdgeData_GetHead(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_gdb_EdgeData")]
  public static extern void delete_dex_gdb_EdgeData(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_StringList_Count")]
  public static extern int dex_gdb_StringList_Count(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_StringList_PrivateIterator")]
  public static extern IntPtr dex_gdb_StringList_PrivateIterator(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_gdb_StringList")]
  public static extern IntPtr new_dex_gdb_StringList();

  /// <summary>
  /// Adds one string per call. The LPWStr buffer is valid only during the call, so native code must
  /// copy the text to keep it.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_StringList_Add", CharSet=CharSet.Unicode)]
  public static extern void dex_gdb_StringList_Add(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_StringList_Clear")]
  public static extern void dex_gdb_StringList_Clear(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_gdb_StringList")]
  public static extern void delete_dex_gdb_StringList(HandleRef jarg1);

  /// <summary>
  /// Each call allocates a new managed string and frees the native copy with the COM task
  /// allocator, so native code must hand over a freshly allocated buffer every time.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_StringListIterator_Next", CharSet=CharSet.Unicode)]
  [return : MarshalAs(UnmanagedType.LPWStr)]
  public static extern string dex_gdb_StringListIterator_Next(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_StringListIterator_HasNext")]
  public static extern bool dex_gdb_StringListIterator_HasNext(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_gdb_StringListIterator")]
  public static extern void delete_dex_gdb_StringListIterator(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_BooleanList_Count")]
  public static extern int dex_gdb_BooleanList_Count(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_BooleanList_PrivateIterator")]
  public static extern IntPtr dex_gdb_BooleanList_PrivateIterator(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_gdb_BooleanList")]
  public static extern IntPtr new_dex_gdb_BooleanList();

  /// <summary>
  /// Elements cross as four-byte BOOLs, in both Add and the iterator's Next.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_BooleanList_Add")]
  public static extern void dex_gdb_BooleanList_Add(HandleRef jarg1, bool jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_BooleanList_Clear")]
  public static extern void dex_gdb_BooleanList_Clear(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_gdb_BooleanList")]
  public static extern void delete_dex_gdb_BooleanList(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_BooleanListIterator_Next")]
  public static extern bool dex_gdb_BooleanListIterator_Next(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_BooleanListIterator_HasNext")]
  public static extern bool dex_gdb_BooleanListIterator_HasNext(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_gdb_BooleanListIterator")]
  public static extern void delete_dex_gdb_BooleanListIterator(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Int32List_Count")]
  public static extern int dex_gdb_Int32List_Count(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Int32List_PrivateIterator")]
  public static extern IntPtr dex_gdb_Int32List_PrivateIterator(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_gdb_Int32List")]
  public static extern IntPtr new_dex_gdb_Int32List();

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Int32List_Add")]
  public static extern void dex_gdb_Int32List_Add(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Int32List_Clear")]
  public static extern void dex_gdb_Int32List_Clear(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_gdb_Int32List")]
  public static extern void delete_dex_gdb_Int32List(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Int32ListIterator_Next")]
  public static extern int dex_gdb_Int32ListIterator_Next(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Int32ListIterator_HasNext")]
  public static extern bool dex_gdb_Int32ListIterator_HasNext(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_gdb_Int32ListIterator")]
  public static extern void delete_dex_gdb_Int32ListIterator(HandleRef jarg1);

  /// <summary>
  /// Graph entries begin here. Each takes the graph as its first HandleRef, so the graph's owner
  /// stays reachable for the duration of every call.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_gdb_Graph")]
  public static extern void delete_dex_gdb_Graph(HandleRef jarg1);

  /// <summary>
  /// Creating a type returns it as a 32-bit int.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_NewNodeType", CharSet=CharSet.Unicode)]
  public static extern int dex_gdb_Graph_NewNodeType(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2);

  /// <summary>
  /// Takes a 32-bit type id and returns a 64-bit object id.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_NewNode")]
  public static extern long dex_gdb_Graph_NewNode(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The two trailing bools are positional and of the same type. Swapping them compiles and changes
  /// the meaning without any warning.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_NewEdgeType", CharSet=CharSet.Unicode)]
  public static extern int dex_gdb_Graph_NewEdgeType(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2, bool jarg3, bool jarg4);

  /// <summary>
  /// Two int ids and then a bool. As with the bools of NewEdgeType, the two ints can be swapped
  /// without a compile error.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_NewRestrictedEdgeType", CharSet=CharSet.Unicode)]
  public static extern int dex_gdb_Graph_NewRestrictedEdgeType(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2, int jarg3, int jarg4, bool jarg5);

  /// <summary>
  /// Overloads appear as separate exports with __SWIG_0 and __SWIG_1 suffixes, since C exports
  /// cannot share a name. This one takes an int and two 64-bit ids whose order the compiler cannot
  /// check.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_NewEdge__SWIG_0")]
  public static extern long dex_gdb_Graph_NewEdge__SWIG_0(HandleRef jarg1, int jarg2, long jarg3, long jarg4);

  /// <summary>
  /// The other NewEdge export takes a leading int, then an int and a HandleRef for each side, in
  /// the order int, int, HandleRef, int, HandleRef.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_NewEdge__SWIG_1")]
  public static extern long dex_gdb_Graph_NewEdge__SWIG_1(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4, int jarg5, HandleRef jarg6);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_CountNodes")]
  public static extern long dex_gdb_Graph_CountNodes(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_CountEdges")]
  public static extern long dex_gdb_Graph_CountEdges(HandleRef jarg1);

  /// <summary>
  /// Returns a raw pointer. The dex_gdb_EdgeData getters and delete_dex_gdb_EdgeData take it back
  /// as a HandleRef.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_GetEdgeData")]
  public static extern IntPtr dex_gdb_Graph_GetEdgeData(HandleRef jarg1, long jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_GetEdgePeer")]
  public static extern long dex_gdb_Graph_GetEdgePeer(HandleRef jarg1, long jarg2, long jarg3);

  /// <summary>
  /// Drop has two exports: one takes a single 64-bit id, and the other takes a HandleRef in that
  /// position.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_Drop__SWIG_0")]
  public static extern void dex_gdb_Graph_Drop__SWIG_0(HandleRef jarg1, long jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_Drop__SWIG_1")]
  public static extern void dex_gdb_Graph_Drop__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_GetObjectType")]
  public static extern int dex_gdb_Graph_GetObjectType(HandleRef jarg1, long jarg2);

  /// <summary>
  /// The two NewAttribute exports differ only in the trailing HandleRef of __SWIG_1. The name is
  /// the only marshaled argument; the ints cross by value in order.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_NewAttribute__SWIG_0", CharSet=CharSet.Unicode)]
  public static extern int dex_gdb_Graph_NewAttribute__SWIG_0(HandleRef jarg1, int jarg2, [MarshalAs(UnmanagedType.LPWStr)] string jarg3, int jarg4, int jarg5);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_NewAttribute__SWIG_1", CharSet=CharSet.Unicode)]
  public static extern int dex_gdb_Graph_NewAttribute__SWIG_1(HandleRef jarg1, int jarg2, [MarshalAs(UnmanagedType.LPWStr)] string jarg3, int jarg4, int jarg5, HandleRef jarg6);

  /// <summary>
  /// Unlike NewAttribute, the session variant takes no string at all, only ints and, in __SWIG_1,
  /// one HandleRef.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_NewSessionAttribute__SWIG_0")]
  public static extern int dex_gdb_Graph_NewSessionAttribute__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, int jarg4);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_NewSessionAttribute__SWIG_1")]
  public static extern int dex_gdb_Graph_NewSessionAttribute__SWIG_1(HandleRef jarg1, int jarg2, int jarg3, int jarg4, HandleRef jarg5);

  /// <summary>
  /// Takes the value as a HandleRef, which keeps the value's owner reachable only for the duration
  /// of the call.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_SetAttributeDefaultValue")]
  public static extern void dex_gdb_Graph_SetAttributeDefaultValue(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_IndexAttribute")]
  public static extern void dex_gdb_Graph_IndexAttribute(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// __SWIG_0 returns void and takes a fourth HandleRef that native code can write into. __SWIG_1,
  /// below, returns a raw pointer instead, which the caller must wrap.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_GetAttribute__SWIG_0")]
  public static extern void dex_gdb_Graph_GetAttribute__SWIG_0(HandleRef jarg1, long jarg2, int jarg3, HandleRef jarg4);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_GetAttribute__SWIG_1")]
  public static extern IntPtr dex_gdb_Graph_GetAttribute__SWIG_1(HandleRef jarg1, long jarg2, int jarg3);

  /// <summary>
  /// Text comes back as a raw pointer rather than a marshaled string, so the marshaler does no
  /// decoding here.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_GetAttributeText")]
  public static extern IntPtr dex_gdb_Graph_GetAttributeText(HandleRef jarg1, long jarg2, int jarg3);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_SetAttributeText")]
  public static extern void dex_gdb_Graph_SetAttributeText(HandleRef jarg1, long jarg2, int jarg3, HandleRef jarg4);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_SetAttribute")]
  public static extern void dex_gdb_Graph_SetAttribute(HandleRef jarg1, long jarg2, int jarg3, HandleRef jarg4);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_GetAttributeStatistics")]
  public static extern IntPtr dex_gdb_Graph_GetAttributeStatistics(HandleRef jarg1, int jarg2, bool jarg3);

  /// <summary>
  /// Two HandleRef-and-bool pairs follow the int. Swapping members within a pair fails to compile,
  /// but swapping the two pairs compiles.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_GetAttributeIntervalCount")]
  public static extern long dex_gdb_Graph_GetAttributeIntervalCount(HandleRef jarg1, int jarg2, HandleRef jarg3, bool jarg4, HandleRef jarg5, bool jarg6);

  /// <summary>
  /// Looks up by name; a null managed string becomes a null pointer.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_FindType", CharSet=CharSet.Unicode)]
  public static extern int dex_gdb_Graph_FindType(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_GetType")]
  public static extern IntPtr dex_gdb_Graph_GetType(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_RemoveType")]
  public static extern void dex_gdb_Graph_RemoveType(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_FindAttribute", CharSet=CharSet.Unicode)]
  public static extern int dex_gdb_Graph_FindAttribute(HandleRef jarg1, int jarg2, [MarshalAs(UnmanagedType.LPWStr)] string jarg3);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_GetAttribute__SWIG_2")]
  public static extern IntPtr dex_gdb_Graph_GetAttribute__SWIG_2(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_RemoveAttribute")]
  public static extern void dex_gdb_Graph_RemoveAttribute(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes an int and a HandleRef and returns a 64-bit id.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_FindObject")]
  public static extern long dex_gdb_Graph_FindObject(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Select has three exports with growing argument lists. The first takes the handle and an int,
  /// the second adds an int and one HandleRef, and the third adds a second HandleRef. Each returns
  /// a raw pointer to wrap.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_Select__SWIG_0")]
  public static extern IntPtr dex_gdb_Graph_Select__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_Select__SWIG_1")]
  public static extern IntPtr dex_gdb_Graph_Select__SWIG_1(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_Select__SWIG_2")]
  public static extern IntPtr dex_gdb_Graph_Select__SWIG_2(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4, HandleRef jarg5);

  /// <summary>
  /// Explode and Neighbors each have a form taking a single 64-bit id and a form taking a
  /// HandleRef. Their two trailing ints are positional.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_Explode__SWIG_0")]
  public static extern IntPtr dex_gdb_Graph_Explode__SWIG_0(HandleRef jarg1, long jarg2, int jarg3, int jarg4);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_Explode__SWIG_1")]
  public static extern IntPtr dex_gdb_Graph_Explode__SWIG_1(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4);

  /// <summary>
  /// Takes a 64-bit id and two positional ints and returns a 64-bit value.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_Degree")]
  public static extern long dex_gdb_Graph_Degree(HandleRef jarg1, long jarg2, int jarg3, int jarg4);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_Neighbors__SWIG_0")]
  public static extern IntPtr dex_gdb_Graph_Neighbors__SWIG_0(HandleRef jarg1, long jarg2, int jarg3, int jarg4);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_Neighbors__SWIG_1")]
  public static extern IntPtr dex_gdb_Graph_Neighbors__SWIG_1(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4);

  /// <summary>
  /// Edges and FindEdge share the argument shape int, long, long, and the two longs can be swapped
  /// silently.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_Edges")]
  public static extern IntPtr dex_gdb_Graph_Edges(HandleRef jarg1, int jarg2, long jarg3, long jarg4);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_FindEdge")]
  public static extern long dex_gdb_Graph_FindEdge(HandleRef jarg1, int jarg2, long jarg3, long jarg4);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_Tails")]
  public static extern IntPtr dex_gdb_Graph_Tails(HandleRef jarg1, HandleRef jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_Heads")]
  public static extern IntPtr dex_gdb_Graph_Heads(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Returns void and takes four handles, so results can come back only through native memory
  /// behind those handles.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_TailsAndHeads")]
  public static extern void dex_gdb_Graph_TailsAndHeads(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  /// <summary>
  /// Each Find*Types entry returns a raw pointer of the kind the TypeList entries above take as
  /// their handle.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_FindNodeTypes")]
  public static extern IntPtr dex_gdb_Graph_FindNodeTypes(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_FindEdgeTypes")]
  public static extern IntPtr dex_gdb_Graph_FindEdgeTypes(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_FindTypes")]
  public static extern IntPtr dex_gdb_Graph_FindTypes(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_FindAttributes")]
  public static extern IntPtr dex_gdb_Graph_FindAttributes(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_GetAttributes")]
  public static extern IntPtr dex_gdb_Graph_GetAttributes(HandleRef jarg1, long jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_GetValues")]
  public static extern IntPtr dex_gdb_Graph_GetValues(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Dump, export and backup entries take a path as LPWStr, passed as given with no managed-side
  /// checks.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_DumpData", CharSet=CharSet.Unicode)]
  public static extern void dex_gdb_Graph_DumpData(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_DumpStorage", CharSet=CharSet.Unicode)]
  public static extern void dex_gdb_Graph_DumpStorage(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2);

  /// <summary>
  /// The path comes first, then a 32-bit int, then a HandleRef.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_Export", CharSet=CharSet.Unicode)]
  public static extern void dex_gdb_Graph_Export(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2, int jarg3, HandleRef jarg4);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Graph_Backup", CharSet=CharSet.Unicode)]
  public static extern void dex_gdb_Graph_Backup(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2);

  /// <summary>
  /// A native constant read on every call, like the other _get entries.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Objects_InvalidOID_get")]
  public static extern long dex_gdb_Objects_InvalidOID_get();

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_gdb_Objects")]
  public static extern void delete_dex_gdb_Objects(HandleRef jarg1);

  /// <summary>
  /// The two Copy exports have unrelated shapes. __SWIG_0 takes one handle and returns a pointer.
  /// __SWIG_1 takes two handles and returns a 64-bit value.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Objects_Copy__SWIG_0")]
  public static extern IntPtr dex_gdb_Objects_Copy__SWIG_0(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Objects_Count")]
  public static extern long dex_gdb_Objects_Count(HandleRef jarg1);

  /// <summary>
  /// Add, Exists and Remove return four-byte BOOLs.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Objects_Add")]
  public static extern bool dex_gdb_Objects_Add(HandleRef jarg1, long jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Objects_Exists")]
  public static extern bool dex_gdb_Objects_Exists(HandleRef jarg1, long jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Objects_Any")]
  public static extern long dex_gdb_Objects_Any(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Objects_Remove")]
  public static extern bool dex_gdb_Objects_Remove(HandleRef jarg1, long jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Objects_Clear")]
  public static extern void dex_gdb_Objects_Clear(HandleRef jarg1);

  /// <summary>
  /// Union, Intersection and Difference take two handles and return a 64-bit value. The Combine
  /// forms take the same arguments but return a raw pointer.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Objects_Union")]
  public static extern long dex_gdb_Objects_Union(HandleRef jarg1, HandleRef jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Objects_Intersection")]
  public static extern long dex_gdb_Objects_Intersection(HandleRef jarg1, HandleRef jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Objects_Difference")]
  public static extern long dex_gdb_Objects_Difference(HandleRef jarg1, HandleRef jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Objects_Equals")]
  public static extern bool dex_gdb_Objects_Equals(HandleRef jarg1, HandleRef jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Objects_Contains")]
  public static extern bool dex_gdb_Objects_Contains(HandleRef jarg1, HandleRef jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Objects_CombineUnion")]
  public static extern IntPtr dex_gdb_Objects_CombineUnion(HandleRef jarg1, HandleRef jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Objects_CombineIntersection")]
  public static extern IntPtr dex_gdb_Objects_CombineIntersection(HandleRef jarg1, HandleRef jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Objects_CombineDifference")]
  public static extern IntPtr dex_gdb_Objects_CombineDifference(HandleRef jarg1, HandleRef jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Objects_Copy__SWIG_1")]
  public static extern long dex_gdb_Objects_Copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Two handles and a 64-bit value go in; a raw pointer comes out.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Objects_Sample")]
  public static extern IntPtr dex_gdb_Objects_Sample(HandleRef jarg1, HandleRef jarg2, long jarg3);

  /// <summary>
  /// The iterator entries return raw pointers whose matching release entry is
  /// delete_dex_gdb_ObjectsIterator.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Objects_Iterator")]
  public static extern IntPtr dex_gdb_Objects_Iterator(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Objects_IteratorFromIndex")]
  public static extern IntPtr dex_gdb_Objects_IteratorFromIndex(HandleRef jarg1, long jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Objects_IteratorFromElement")]
  public static extern IntPtr dex_gdb_Objects_IteratorFromElement(HandleRef jarg1, long jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_gdb_ObjectsIterator")]
  public static extern void delete_dex_gdb_ObjectsIterator(HandleRef jarg1);

  /// <summary>
  /// HasNext returns a BOOL and Next a 64-bit id, so each element costs two native transitions.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_ObjectsIterator_HasNext")]
  public static extern bool dex_gdb_ObjectsIterator_HasNext(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_ObjectsIterator_Next")]
  public static extern long dex_gdb_ObjectsIterator_Next(HandleRef jarg1);

  /// <summary>
  /// Value has two constructors: __SWIG_0 takes nothing, and __SWIG_1 takes another Value's
  /// HandleRef.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_gdb_Value__SWIG_0")]
  public static extern IntPtr new_dex_gdb_Value__SWIG_0();

  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_gdb_Value__SWIG_1")]
  public static extern IntPtr new_dex_gdb_Value__SWIG_1(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_gdb_Value")]
  public static extern void delete_dex_gdb_Value(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Value_IsNull")]
  public static extern bool dex_gdb_Value_IsNull(HandleRef jarg1);

  /// <summary>
  /// The Set*Void entries return nothing. The Void suffix is part of the export name and must match
  /// exactly.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Value_SetNullVoid")]
  public static extern void dex_gdb_Value_SetNullVoid(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Value_GetDataType")]
  public static extern int dex_gdb_Value_GetDataType(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Value_GetBoolean")]
  public static extern bool dex_gdb_Value_GetBoolean(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Value_GetInteger")]
  public static extern int dex_gdb_Value_GetInteger(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Value_GetLong")]
  public static extern long dex_gdb_Value_GetLong(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Value_GetDouble")]
  public static extern double dex_gdb_Value_GetDouble(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Value_GetTimestamp")]
  public static extern long dex_gdb_Value_GetTimestamp(HandleRef jarg1);

  /// <summary>
  /// String values come back through the LPWStr return path, which copies the text and frees the
  /// native buffer with the COM task allocator.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Value_GetString", CharSet=CharSet.Unicode)]
  [return : MarshalAs(UnmanagedType.LPWStr)]
  public static extern string dex_gdb_Value_GetString(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Value_GetOID")]
  public static extern long dex_gdb_Value_GetOID(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Value_SetBooleanVoid")]
  public static extern void dex_gdb_Value_SetBooleanVoid(HandleRef jarg1, bool jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Value_SetIntegerVoid")]
  public static extern void dex_gdb_Value_SetIntegerVoid(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Value_SetLongVoid")]
  public static extern void dex_gdb_Value_SetLongVoid(HandleRef jarg1, long jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Value_SetDoubleVoid")]
  public static extern void dex_gdb_Value_SetDoubleVoid(HandleRef jarg1, double jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Value_SetTimestampVoid__SWIG_0")]
  public static extern void dex_gdb_Value_SetTimestampVoid__SWIG_0(HandleRef jarg1, long jarg2);

  /// <summary>
  /// Seven 32-bit ints follow the handle, all positional, so the compiler cannot catch a swap among
  /// them.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Value_SetTimestampVoid__SWIG_1")]
  public static extern void dex_gdb_Value_SetTimestampVoid__SWIG_1(HandleRef jarg1, int jarg2, int jarg3, int jarg4, int jarg5, int jarg6, int jarg7, int jarg8);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Value_SetStringVoid", CharSet=CharSet.Unicode)]
  public static extern void dex_gdb_Value_SetStringVoid(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Value_SetOIDVoid")]
  public static extern void dex_gdb_Value_SetOIDVoid(HandleRef jarg1, long jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Value_SetVoid")]
  public static extern void dex_gdb_Value_SetVoid(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Compare returns a plain 32-bit int and Equals a four-byte BOOL; neither is interpreted in
  /// managed code.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Value_Compare")]
  public static extern int dex_gdb_Value_Compare(HandleRef jarg1, HandleRef jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Value_Equals")]
  public static extern bool dex_gdb_Value_Equals(HandleRef jarg1, HandleRef jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Value_MaxLengthString_get")]
  public static extern int dex_gdb_Value_MaxLengthString_get();

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_gdb_Values")]
  public static extern void delete_dex_gdb_Values(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Values_Count")]
  public static extern long dex_gdb_Values_Count(HandleRef jarg1);

  /// <summary>
  /// Takes an int along with the handle and returns a raw iterator pointer.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_Values_Iterator")]
  public static extern IntPtr dex_gdb_Values_Iterator(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_gdb_ValuesIterator")]
  public static extern void delete_dex_gdb_ValuesIterator(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_ValuesIterator_HasNext")]
  public static extern bool dex_gdb_ValuesIterator_HasNext(HandleRef jarg1);

  /// <summary>
  /// Each Next returns a raw pointer, not a marshaled value.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_ValuesIterator_Next")]
  public static extern IntPtr dex_gdb_ValuesIterator_Next(HandleRef jarg1);

  /// <summary>
  /// The only argument is a bool, crossing as a four-byte BOOL.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_gdb_TextStream")]
  public static extern IntPtr new_dex_gdb_TextStream(bool jarg1);

  /// <summary>
  /// With CharSet.Unicode, char is two bytes and blittable, so the marshaler pins the array and
  /// passes a pointer to element 0, and native writes land directly in it. The array's length never
  /// crosses, so the int argument is the only size native code sees and must not exceed the array's
  /// length. A null array becomes a null pointer.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_TextStream_Read", CharSet=CharSet.Unicode)]
  public static extern int dex_gdb_TextStream_Read(HandleRef jarg1, [Out, MarshalAs(UnmanagedType.LPArray)] char[] jarg2, int jarg3);

  /// <summary>
  /// Marked [In] only: native code reads the chars and nothing is copied back. The int is again the
  /// only size that crosses.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_TextStream_Write", CharSet=CharSet.Unicode)]
  public static extern void dex_gdb_TextStream_Write(HandleRef jarg1, [In, MarshalAs(UnmanagedType.LPArray)] char[] jarg2, int jarg3);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_TextStream_Close")]
  public static extern void dex_gdb_TextStream_Close(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_gdb_TextStream")]
  public static extern void delete_dex_gdb_TextStream(HandleRef jarg1);

  /// <summary>
  /// IsNull is a native call, not a managed null check on a wrapper.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_TextStream_IsNull")]
  public static extern bool dex_gdb_TextStream_IsNull(HandleRef jarg1);

  /// <summary>
  /// Takes the session by HandleRef, which keeps its owner reachable only for this call. If native
  /// code keeps the pointer, the caller must keep the session alive.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_TextStream_SetSession")]
  public static extern void dex_gdb_TextStream_SetSession(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Export settings objects each have new, delete, SetDefaults and Get/Set pairs taking the
  /// object's HandleRef first.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_gdb_GraphExport")]
  public static extern IntPtr new_dex_gdb_GraphExport();

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_gdb_GraphExport")]
  public static extern void delete_dex_gdb_GraphExport(HandleRef jarg1);

  /// <summary>
  /// SetDefaults takes only the handle and returns nothing.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_GraphExport_SetDefaults")]
  public static extern void dex_gdb_GraphExport_SetDefaults(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_GraphExport_GetLabel", CharSet=CharSet.Unicode)]
  [return : MarshalAs(UnmanagedType.LPWStr)]
  public static extern string dex_gdb_GraphExport_GetLabel(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_GraphExport_SetLabel", CharSet=CharSet.Unicode)]
  public static extern void dex_gdb_GraphExport_SetLabel(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_gdb_NodeExport")]
  public static extern IntPtr new_dex_gdb_NodeExport();

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_gdb_NodeExport")]
  public static extern void delete_dex_gdb_NodeExport(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_NodeExport_SetDefaults")]
  public static extern void dex_gdb_NodeExport_SetDefaults(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_NodeExport_GetLabel", CharSet=CharSet.Unicode)]
  [return : MarshalAs(UnmanagedType.LPWStr)]
  public static extern string dex_gdb_NodeExport_GetLabel(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_NodeExport_SetLabel", CharSet=CharSet.Unicode)]
  public static extern void dex_gdb_NodeExport_SetLabel(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_NodeExport_GetShape")]
  public static extern int dex_gdb_NodeExport_GetShape(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_NodeExport_SetShape")]
  public static extern void dex_gdb_NodeExport_SetShape(HandleRef jarg1, int jarg2);

  /// <summary>
  /// A colour crosses as a single 32-bit int; how its bits split into channels is decided natively.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_NodeExport_GetColorRGB")]
  public static extern int dex_gdb_NodeExport_GetColorRGB(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_NodeExport_SetColorRGB")]
  public static extern void dex_gdb_NodeExport_SetColorRGB(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_NodeExport_GetLabelColorRGB")]
  public static extern int dex_gdb_NodeExport_GetLabelColorRGB(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_NodeExport_SetLabelColorRGB")]
  public static extern void dex_gdb_NodeExport_SetLabelColorRGB(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_NodeExport_GetHeight")]
  public static extern int dex_gdb_NodeExport_GetHeight(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_NodeExport_SetHeight")]
  public static extern void dex_gdb_NodeExport_SetHeight(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_NodeExport_GetWidth")]
  public static extern int dex_gdb_NodeExport_GetWidth(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_NodeExport_SetWidth")]
  public static extern void dex_gdb_NodeExport_SetWidth(HandleRef jarg1, int jarg2);

  /// <summary>
  /// IsFit and SetFit use four-byte BOOLs.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_NodeExport_IsFit")]
  public static extern bool dex_gdb_NodeExport_IsFit(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_NodeExport_SetFit")]
  public static extern void dex_gdb_NodeExport_SetFit(HandleRef jarg1, bool jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_NodeExport_GetFontSize")]
  public static extern int dex_gdb_NodeExport_GetFontSize(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_NodeExport_SetFontSize")]
  public static extern void dex_gdb_NodeExport_SetFontSize(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_gdb_EdgeExport")]
  public static extern IntPtr new_dex_gdb_EdgeExport();

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_gdb_EdgeExport")]
  public static extern void delete_dex_gdb_EdgeExport(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_EdgeExport_SetDefaults")]
  public static extern void dex_gdb_EdgeExport_SetDefaults(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_EdgeExport_GetLabel", CharSet=CharSet.Unicode)]
  [return : MarshalAs(UnmanagedType.LPWStr)]
  public static extern string dex_gdb_EdgeExport_GetLabel(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_EdgeExport_SetLabel", CharSet=CharSet.Unicode)]
  public static extern void dex_gdb_EdgeExport_SetLabel(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_EdgeExport_AsDirected")]
  public static extern bool dex_gdb_EdgeExport_AsDirected(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_EdgeExport_SetAsDirected")]
  public static extern void dex_gdb_EdgeExport_SetAsDirected(HandleRef jarg1, bool jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_EdgeExport_GetColorRGB")]
  public static extern int dex_gdb_EdgeExport_GetColorRGB(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_EdgeExport_SetColorRGB")]
  public static extern void dex_gdb_EdgeExport_SetColorRGB(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_EdgeExport_GetLabelColorRGB")]
  public static extern int dex_gdb_EdgeExport_GetLabelColorRGB(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_EdgeExport_SetLabelColorRGB")]
  public static extern void dex_gdb_EdgeExport_SetLabelColorRGB(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_EdgeExport_GetWidth")]
  public static extern int dex_gdb_EdgeExport_GetWidth(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_EdgeExport_SetWidth")]
  public static extern void dex_gdb_EdgeExport_SetWidth(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_EdgeExport_GetFontSize")]
  public static extern int dex_gdb_EdgeExport_GetFontSize(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_EdgeExport_SetFontSize")]
  public static extern void dex_gdb_EdgeExport_SetFontSize(HandleRef jarg1, int jarg2);

  /// <summary>
  /// ExportManager has this delete entry here, and its new entry and director_connect further down.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_gdb_ExportManager")]
  public static extern void delete_dex_gdb_ExportManager(HandleRef jarg1);

  /// <summary>
  /// Prepare takes a second HandleRef, while Release takes only the manager.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_ExportManager_Prepare")]
  public static extern void dex_gdb_ExportManager_Prepare(HandleRef jarg1, HandleRef jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_ExportManager_Release")]
  public static extern void dex_gdb_ExportManager_Release(HandleRef jarg1);

  /// <summary>
  /// The Get* entries return a BOOL and end with a HandleRef; where an int or long id is present,
  /// it comes before that HandleRef.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_ExportManager_GetGraph")]
  public static extern bool dex_gdb_ExportManager_GetGraph(HandleRef jarg1, HandleRef jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_ExportManager_GetNodeType")]
  public static extern bool dex_gdb_ExportManager_GetNodeType(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_ExportManager_GetEdgeType")]
  public static extern bool dex_gdb_ExportManager_GetEdgeType(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_ExportManager_GetNode")]
  public static extern bool dex_gdb_ExportManager_GetNode(HandleRef jarg1, long jarg2, HandleRef jarg3);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_ExportManager_GetEdge")]
  public static extern bool dex_gdb_ExportManager_GetEdge(HandleRef jarg1, long jarg2, HandleRef jarg3);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_ExportManager_EnableType")]
  public static extern bool dex_gdb_ExportManager_EnableType(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Returns a raw pointer. director_connect below is the entry that attaches managed callbacks to
  /// it.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_gdb_ExportManager")]
  public static extern IntPtr new_dex_gdb_ExportManager();

  /// <summary>
  /// Passes eight delegates whose types are declared on ExportManager, and the marshaler turns each
  /// into a function pointer. This class keeps no reference to them. Whoever calls this must
  /// therefore hold the delegates as long as native code may call back, or a callback could reach a
  /// collected delegate. The delegates are positional, matching the numbers in their type names.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_ExportManager_director_connect")]
  public static extern void dex_gdb_ExportManager_director_connect(HandleRef jarg1, com.brarevan.dex.gdb.ExportManager.SwigDelegateExportManager_0 delegate0, com.brarevan.dex.gdb.ExportManager.SwigDelegateExportManager_1 delegate1, com.brarevan.dex.gdb.ExportManager.SwigDelegateExportManager_2 delegate2, com.brarevan.dex.gdb.ExportManager.SwigDelegateExportManager_3 delegate3, com.brarevan.dex.gdb.ExportManager.SwigDelegateExportManager_4 delegate4, com.brarevan.dex.gdb.ExportManager.SwigDelegateExportManager_5 delegate5, com.brarevan.dex.gdb.ExportManager.SwigDelegateExportManager_6 delegate6, com.brarevan.dex.gdb.ExportManager.SwigDelegateExportManager_7 delegate7);

  /// <summary>
  /// DefaultExport has its own exports for the same operations as ExportManager, plus its own
  /// upcast entry near the end.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_gdb_DefaultExport")]
  public static extern IntPtr new_dex_gdb_DefaultExport();

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_gdb_DefaultExport")]
  public static extern void delete_dex_gdb_DefaultExport(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DefaultExport_Prepare")]
  public static extern void dex_gdb_DefaultExport_Prepare(HandleRef jarg1, HandleRef jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DefaultExport_Release")]
  public static extern void dex_gdb_DefaultExport_Release(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DefaultExport_GetGraph")]
  public static extern bool dex_gdb_DefaultExport_GetGraph(HandleRef jarg1, HandleRef jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DefaultExport_GetNodeType")]
  public static extern bool dex_gdb_DefaultExport_GetNodeType(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DefaultExport_GetEdgeType")]
  public static extern bool dex_gdb_DefaultExport_GetEdgeType(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DefaultExport_GetNode")]
  public static extern bool dex_gdb_DefaultExport_GetNode(HandleRef jarg1, long jarg2, HandleRef jarg3);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DefaultExport_GetEdge")]
  public static extern bool dex_gdb_DefaultExport_GetEdge(HandleRef jarg1, long jarg2, HandleRef jarg3);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DefaultExport_EnableType")]
  public static extern bool dex_gdb_DefaultExport_EnableType(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Write takes a second handle; Close and delete are separate calls with no managed-side
  /// ordering.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_RowWriter_Write")]
  public static extern void dex_io_RowWriter_Write(HandleRef jarg1, HandleRef jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_RowWriter_Close")]
  public static extern void dex_io_RowWriter_Close(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_io_RowWriter")]
  public static extern void delete_dex_io_RowWriter(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_io_RowWriter")]
  public static extern IntPtr new_dex_io_RowWriter();

  /// <summary>
  /// Takes two delegates, under the same lifetime rule as ExportManager's director_connect: the
  /// caller must keep them reachable.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_RowWriter_director_connect")]
  public static extern void dex_io_RowWriter_director_connect(HandleRef jarg1, com.brarevan.dex.io.RowWriter.SwigDelegateRowWriter_0 delegate0, com.brarevan.dex.io.RowWriter.SwigDelegateRowWriter_1 delegate1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_io_CSVWriter")]
  public static extern IntPtr new_dex_io_CSVWriter();

  /// <summary>
  /// The separator and quotes are passed as whole strings, not single chars, with no length check
  /// here.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_CSVWriter_SetSeparator", CharSet=CharSet.Unicode)]
  public static extern void dex_io_CSVWriter_SetSeparator(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_CSVWriter_SetQuotes", CharSet=CharSet.Unicode)]
  public static extern void dex_io_CSVWriter_SetQuotes(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2);

  /// <summary>
  /// SetAutoQuotes takes a BOOL, while SetForcedQuotes takes a HandleRef instead.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_CSVWriter_SetAutoQuotes")]
  public static extern void dex_io_CSVWriter_SetAutoQuotes(HandleRef jarg1, bool jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_CSVWriter_SetForcedQuotes")]
  public static extern void dex_io_CSVWriter_SetForcedQuotes(HandleRef jarg1, HandleRef jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_CSVWriter_SetLocale", CharSet=CharSet.Unicode)]
  public static extern void dex_io_CSVWriter_SetLocale(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2);

  /// <summary>
  /// Open takes a path as LPWStr. Write, Close and delete follow as separate entries, and managed
  /// code enforces no order among them.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_CSVWriter_Open", CharSet=CharSet.Unicode)]
  public static extern void dex_io_CSVWriter_Open(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_CSVWriter_Write")]
  public static extern void dex_io_CSVWriter_Write(HandleRef jarg1, HandleRef jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_CSVWriter_Close")]
  public static extern void dex_io_CSVWriter_Close(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_io_CSVWriter")]
  public static extern void delete_dex_io_CSVWriter(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_io_TypeExporterEvent")]
  public static extern void delete_dex_io_TypeExporterEvent(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_TypeExporterEvent_GetTypeId")]
  public static extern int dex_io_TypeExporterEvent_GetTypeId(HandleRef jarg1);

  /// <summary>
  /// Event counters come back as 64-bit values and the type id as 32 bits.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_TypeExporterEvent_GetCount")]
  public static extern long dex_io_TypeExporterEvent_GetCount(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_TypeExporterEvent_GetTotal")]
  public static extern long dex_io_TypeExporterEvent_GetTotal(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_TypeExporterEvent_IsLast")]
  public static extern bool dex_io_TypeExporterEvent_IsLast(HandleRef jarg1);

  /// <summary>
  /// NotifyEvent takes the listener and the event as two handles.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_TypeExporterListener_NotifyEvent")]
  public static extern void dex_io_TypeExporterListener_NotifyEvent(HandleRef jarg1, HandleRef jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_io_TypeExporterListener")]
  public static extern void delete_dex_io_TypeExporterListener(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_io_TypeExporterListener")]
  public static extern IntPtr new_dex_io_TypeExporterListener();

  /// <summary>
  /// Single-delegate director connection; the caller keeps the delegate alive, as with the others.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_TypeExporterListener_director_connect")]
  public static extern void dex_io_TypeExporterListener_director_connect(HandleRef jarg1, com.brarevan.dex.io.TypeExporterListener.SwigDelegateTypeExporterListener_0 delegate0);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_io_TypeExporter")]
  public static extern void delete_dex_io_TypeExporter(HandleRef jarg1);

  /// <summary>
  /// Register takes a second handle, while Run takes only the exporter.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_TypeExporter_Register")]
  public static extern void dex_io_TypeExporter_Register(HandleRef jarg1, HandleRef jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_TypeExporter_Run")]
  public static extern void dex_io_TypeExporter_Run(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_TypeExporter_SetRowWriter")]
  public static extern void dex_io_TypeExporter_SetRowWriter(HandleRef jarg1, HandleRef jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_TypeExporter_SetGraph")]
  public static extern void dex_io_TypeExporter_SetGraph(HandleRef jarg1, HandleRef jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_TypeExporter_SetType")]
  public static extern void dex_io_TypeExporter_SetType(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_TypeExporter_SetAttributes")]
  public static extern void dex_io_TypeExporter_SetAttributes(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// SetFrequency takes a 32-bit int, and SetHeader a BOOL.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_TypeExporter_SetFrequency")]
  public static extern void dex_io_TypeExporter_SetFrequency(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_TypeExporter_SetHeader")]
  public static extern void dex_io_TypeExporter_SetHeader(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// __SWIG_0 takes nothing; __SWIG_1 takes handle, handle, int, handle, in that order.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_io_NodeTypeExporter__SWIG_0")]
  public static extern IntPtr new_dex_io_NodeTypeExporter__SWIG_0();

  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_io_NodeTypeExporter__SWIG_1")]
  public static extern IntPtr new_dex_io_NodeTypeExporter__SWIG_1(HandleRef jarg1, HandleRef jarg2, int jarg3, HandleRef jarg4);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_io_NodeTypeExporter")]
  public static extern void delete_dex_io_NodeTypeExporter(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_NodeTypeExporter_Run")]
  public static extern void dex_io_NodeTypeExporter_Run(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_io_EdgeTypeExporter__SWIG_0")]
  public static extern IntPtr new_dex_io_EdgeTypeExporter__SWIG_0();

  /// <summary>
  /// Four positional ints end the argument list, after two handles, an int and a handle.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_io_EdgeTypeExporter__SWIG_1")]
  public static extern IntPtr new_dex_io_EdgeTypeExporter__SWIG_1(HandleRef jarg1, HandleRef jarg2, int jarg3, HandleRef jarg4, int jarg5, int jarg6, int jarg7, int jarg8);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_io_EdgeTypeExporter")]
  public static extern void delete_dex_io_EdgeTypeExporter(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_EdgeTypeExporter_Run")]
  public static extern void dex_io_EdgeTypeExporter_Run(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_EdgeTypeExporter_SetHeadAttribute")]
  public static extern void dex_io_EdgeTypeExporter_SetHeadAttribute(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_EdgeTypeExporter_SetHeadPosition")]
  public static extern void dex_io_EdgeTypeExporter_SetHeadPosition(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_EdgeTypeExporter_SetTailAttribute")]
  public static extern void dex_io_EdgeTypeExporter_SetTailAttribute(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_EdgeTypeExporter_SetTailPosition")]
  public static extern void dex_io_EdgeTypeExporter_SetTailPosition(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Reset and Read return BOOLs, and Read takes a second handle.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_RowReader_Reset")]
  public static extern bool dex_io_RowReader_Reset(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_RowReader_Read")]
  public static extern bool dex_io_RowReader_Read(HandleRef jarg1, HandleRef jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_RowReader_GetRow")]
  public static extern int dex_io_RowReader_GetRow(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_RowReader_Close")]
  public static extern void dex_io_RowReader_Close(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_io_RowReader")]
  public static extern void delete_dex_io_RowReader(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_io_RowReader")]
  public static extern IntPtr new_dex_io_RowReader();

  /// <summary>
  /// Takes four delegates, positional by number; the caller keeps them reachable.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_RowReader_director_connect")]
  public static extern void dex_io_RowReader_director_connect(HandleRef jarg1, com.brarevan.dex.io.RowReader.SwigDelegateRowReader_0 delegate0, com.brarevan.dex.io.RowReader.SwigDelegateRowReader_1 delegate1, com.brarevan.dex.io.RowReader.SwigDelegateRowReader_2 delegate2, com.brarevan.dex.io.RowReader.SwigDelegateRowReader_3 delegate3);

  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_io_CSVReader")]
  public static extern IntPtr new_dex_io_CSVReader();

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_CSVReader_SetSeparator", CharSet=CharSet.Unicode)]
  public static extern void dex_io_CSVReader_SetSeparator(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_CSVReader_SetQuotes", CharSet=CharSet.Unicode)]
  public static extern void dex_io_CSVReader_SetQuotes(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2);

  /// <summary>
  /// SetMultilines takes an int and SetSingleLine takes nothing, and they are separate exports.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_CSVReader_SetMultilines")]
  public static extern void dex_io_CSVReader_SetMultilines(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_CSVReader_SetSingleLine")]
  public static extern void dex_io_CSVReader_SetSingleLine(HandleRef jarg1);

  /// <summary>
  /// The start line and the line count cross as 32-bit ints.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_CSVReader_SetStartLine")]
  public static extern void dex_io_CSVReader_SetStartLine(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_CSVReader_SetNumLines")]
  public static extern void dex_io_CSVReader_SetNumLines(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_CSVReader_SetLocale", CharSet=CharSet.Unicode)]
  public static extern void dex_io_CSVReader_SetLocale(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_CSVReader_Open", CharSet=CharSet.Unicode)]
  public static extern void dex_io_CSVReader_Open(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2);

  /// <summary>
  /// CSVReader repeats the RowReader operations as its own exports, with the same signatures.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_CSVReader_Reset")]
  public static extern bool dex_io_CSVReader_Reset(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_CSVReader_Read")]
  public static extern bool dex_io_CSVReader_Read(HandleRef jarg1, HandleRef jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_CSVReader_GetRow")]
  public static extern int dex_io_CSVReader_GetRow(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_CSVReader_Close")]
  public static extern void dex_io_CSVReader_Close(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_io_CSVReader")]
  public static extern void delete_dex_io_CSVReader(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_io_TypeLoaderEvent")]
  public static extern void delete_dex_io_TypeLoaderEvent(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_TypeLoaderEvent_GetTypeId")]
  public static extern int dex_io_TypeLoaderEvent_GetTypeId(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_TypeLoaderEvent_GetCount")]
  public static extern long dex_io_TypeLoaderEvent_GetCount(HandleRef jarg1);

  /// <summary>
  /// Phase and partition getters return 32-bit ints, while the count above returns a 64-bit long.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_TypeLoaderEvent_GetPhase")]
  public static extern int dex_io_TypeLoaderEvent_GetPhase(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_TypeLoaderEvent_GetTotalPhases")]
  public static extern int dex_io_TypeLoaderEvent_GetTotalPhases(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_TypeLoaderEvent_GetPartition")]
  public static extern int dex_io_TypeLoaderEvent_GetPartition(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_TypeLoaderEvent_GetTotalPartitions")]
  public static extern int dex_io_TypeLoaderEvent_GetTotalPartitions(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_TypeLoaderEvent_GetTotalPartitionSteps")]
  public static extern int dex_io_TypeLoaderEvent_GetTotalPartitionSteps(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_TypeLoaderEvent_IsLast")]
  public static extern bool dex_io_TypeLoaderEvent_IsLast(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_TypeLoaderListener_NotifyEvent")]
  public static extern void dex_io_TypeLoaderListener_NotifyEvent(HandleRef jarg1, HandleRef jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_io_TypeLoaderListener")]
  public static extern void delete_dex_io_TypeLoaderListener(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_io_TypeLoaderListener")]
  public static extern IntPtr new_dex_io_TypeLoaderListener();

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_TypeLoaderListener_director_connect")]
  public static extern void dex_io_TypeLoaderListener_director_connect(HandleRef jarg1, com.brarevan.dex.io.TypeLoaderListener.SwigDelegateTypeLoaderListener_0 delegate0);

  /// <summary>
  /// SetLogError takes a string, while SetLogOff takes nothing besides the loader.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_TypeLoader_SetLogError", CharSet=CharSet.Unicode)]
  public static extern void dex_io_TypeLoader_SetLogError(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_TypeLoader_SetLogOff")]
  public static extern void dex_io_TypeLoader_SetLogOff(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_io_TypeLoader")]
  public static extern void delete_dex_io_TypeLoader(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_TypeLoader_Register")]
  public static extern void dex_io_TypeLoader_Register(HandleRef jarg1, HandleRef jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_TypeLoader_Run")]
  public static extern void dex_io_TypeLoader_Run(HandleRef jarg1);

  /// <summary>
  /// Three run entries exist: Run, RunTwoPhases, and RunNPhases with a 32-bit int.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_TypeLoader_RunTwoPhases")]
  public static extern void dex_io_TypeLoader_RunTwoPhases(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_TypeLoader_RunNPhases")]
  public static extern void dex_io_TypeLoader_RunNPhases(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_TypeLoader_SetRowReader")]
  public static extern void dex_io_TypeLoader_SetRowReader(HandleRef jarg1, HandleRef jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_TypeLoader_SetGraph")]
  public static extern void dex_io_TypeLoader_SetGraph(HandleRef jarg1, HandleRef jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_TypeLoader_SetLocale", CharSet=CharSet.Unicode)]
  public static extern void dex_io_TypeLoader_SetLocale(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_TypeLoader_SetType")]
  public static extern void dex_io_TypeLoader_SetType(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_TypeLoader_SetAttributes")]
  public static extern void dex_io_TypeLoader_SetAttributes(HandleRef jarg1, HandleRef jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_TypeLoader_SetAttributePositions")]
  public static extern void dex_io_TypeLoader_SetAttributePositions(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The format string is passed as given, with no parsing in managed code.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_TypeLoader_SetTimestampFormat", CharSet=CharSet.Unicode)]
  public static extern void dex_io_TypeLoader_SetTimestampFormat(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_TypeLoader_SetFrequency")]
  public static extern void dex_io_TypeLoader_SetFrequency(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_io_NodeTypeLoader__SWIG_0")]
  public static extern IntPtr new_dex_io_NodeTypeLoader__SWIG_0();

  /// <summary>
  /// __SWIG_1 arguments are handle, handle, int, handle, handle.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_io_NodeTypeLoader__SWIG_1")]
  public static extern IntPtr new_dex_io_NodeTypeLoader__SWIG_1(HandleRef jarg1, HandleRef jarg2, int jarg3, HandleRef jarg4, HandleRef jarg5);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_io_NodeTypeLoader")]
  public static extern void delete_dex_io_NodeTypeLoader(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_NodeTypeLoader_Run")]
  public static extern void dex_io_NodeTypeLoader_Run(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_NodeTypeLoader_RunTwoPhases")]
  public static extern void dex_io_NodeTypeLoader_RunTwoPhases(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_NodeTypeLoader_RunNPhases")]
  public static extern void dex_io_NodeTypeLoader_RunNPhases(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_io_EdgeTypeLoader__SWIG_0")]
  public static extern IntPtr new_dex_io_EdgeTypeLoader__SWIG_0();

  /// <summary>
  /// Four positional ints follow two handles, an int and two more handles.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_io_EdgeTypeLoader__SWIG_1")]
  public static extern IntPtr new_dex_io_EdgeTypeLoader__SWIG_1(HandleRef jarg1, HandleRef jarg2, int jarg3, HandleRef jarg4, HandleRef jarg5, int jarg6, int jarg7, int jarg8, int jarg9);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_io_EdgeTypeLoader")]
  public static extern void delete_dex_io_EdgeTypeLoader(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_EdgeTypeLoader_Run")]
  public static extern void dex_io_EdgeTypeLoader_Run(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_EdgeTypeLoader_RunTwoPhases")]
  public static extern void dex_io_EdgeTypeLoader_RunTwoPhases(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_EdgeTypeLoader_RunNPhases")]
  public static extern void dex_io_EdgeTypeLoader_RunNPhases(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Head and Tail setters share one signature, so calling the wrong one compiles.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_EdgeTypeLoader_SetHeadAttribute")]
  public static extern void dex_io_EdgeTypeLoader_SetHeadAttribute(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_EdgeTypeLoader_SetHeadPosition")]
  public static extern void dex_io_EdgeTypeLoader_SetHeadPosition(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_EdgeTypeLoader_SetTailAttribute")]
  public static extern void dex_io_EdgeTypeLoader_SetTailAttribute(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_EdgeTypeLoader_SetTailPosition")]
  public static extern void dex_io_EdgeTypeLoader_SetTailPosition(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Returns a raw pointer that the ScriptParser entries below take as their HandleRef.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_script_ScriptParser")]
  public static extern IntPtr new_dex_script_ScriptParser();

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_script_ScriptParser")]
  public static extern void delete_dex_script_ScriptParser(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_script_ScriptParser_SetOutputLog", CharSet=CharSet.Unicode)]
  public static extern void dex_script_ScriptParser_SetOutputLog(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_script_ScriptParser_SetErrorLog", CharSet=CharSet.Unicode)]
  public static extern void dex_script_ScriptParser_SetErrorLog(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2);

  /// <summary>
  /// Takes string, BOOL and string and returns a BOOL. The two strings are of the same type and
  /// positional.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_script_ScriptParser_Parse", CharSet=CharSet.Unicode)]
  public static extern bool dex_script_ScriptParser_Parse(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2, bool jarg3, [MarshalAs(UnmanagedType.LPWStr)] string jarg4);

  /// <summary>
  /// The string comes first and the handle second here, unlike most entries, and no instance handle
  /// is involved.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_script_ScriptParser_GenerateSchemaScript", CharSet=CharSet.Unicode)]
  public static extern void dex_script_ScriptParser_GenerateSchemaScript([MarshalAs(UnmanagedType.LPWStr)] string jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes two positional ints after the handle.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_Traversal_AddEdgeType")]
  public static extern void dex_algorithms_Traversal_AddEdgeType(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_Traversal_AddAllEdgeTypes")]
  public static extern void dex_algorithms_Traversal_AddAllEdgeTypes(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_Traversal_AddNodeType")]
  public static extern void dex_algorithms_Traversal_AddNodeType(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_Traversal_AddAllNodeTypes")]
  public static extern void dex_algorithms_Traversal_AddAllNodeTypes(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_Traversal_ExcludeNodes")]
  public static extern void dex_algorithms_Traversal_ExcludeNodes(HandleRef jarg1, HandleRef jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_Traversal_ExcludeEdges")]
  public static extern void dex_algorithms_Traversal_ExcludeEdges(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Next returns a 64-bit id, HasNext a BOOL, and GetCurrentDepth a 32-bit int.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_Traversal_Next")]
  public static extern long dex_algorithms_Traversal_Next(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_Traversal_HasNext")]
  public static extern bool dex_algorithms_Traversal_HasNext(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_Traversal_GetCurrentDepth")]
  public static extern int dex_algorithms_Traversal_GetCurrentDepth(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_Traversal_SetMaximumHops")]
  public static extern void dex_algorithms_Traversal_SetMaximumHops(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_algorithms_Traversal")]
  public static extern void delete_dex_algorithms_Traversal(HandleRef jarg1);

  /// <summary>
  /// TraversalBFS and TraversalDFS have their own Next, HasNext and GetCurrentDepth exports,
  /// separate from Traversal's.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_TraversalBFS_Next")]
  public static extern long dex_algorithms_TraversalBFS_Next(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_TraversalBFS_HasNext")]
  public static extern bool dex_algorithms_TraversalBFS_HasNext(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_algorithms_TraversalBFS")]
  public static extern void delete_dex_algorithms_TraversalBFS(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_TraversalBFS_GetCurrentDepth")]
  public static extern int dex_algorithms_TraversalBFS_GetCurrentDepth(HandleRef jarg1);

  /// <summary>
  /// Takes a HandleRef and a 64-bit id and returns a raw pointer.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_algorithms_TraversalBFS")]
  public static extern IntPtr new_dex_algorithms_TraversalBFS(HandleRef jarg1, long jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_TraversalDFS_Next")]
  public static extern long dex_algorithms_TraversalDFS_Next(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_TraversalDFS_HasNext")]
  public static extern bool dex_algorithms_TraversalDFS_HasNext(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_TraversalDFS_GetCurrentDepth")]
  public static extern int dex_algorithms_TraversalDFS_GetCurrentDepth(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_algorithms_TraversalDFS")]
  public static extern void delete_dex_algorithms_TraversalDFS(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_algorithms_TraversalDFS")]
  public static extern IntPtr new_dex_algorithms_TraversalDFS(HandleRef jarg1, long jarg2);

  /// <summary>
  /// Shares Traversal's configuration entry shapes, but has Run instead of Next and HasNext.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_ShortestPath_SetMaximumHops")]
  public static extern void dex_algorithms_ShortestPath_SetMaximumHops(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_ShortestPath_AddEdgeType")]
  public static extern void dex_algorithms_ShortestPath_AddEdgeType(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_ShortestPath_AddAllEdgeTypes")]
  public static extern void dex_algorithms_ShortestPath_AddAllEdgeTypes(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_ShortestPath_AddNodeType")]
  public static extern void dex_algorithms_ShortestPath_AddNodeType(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_ShortestPath_AddAllNodeTypes")]
  public static extern void dex_algorithms_ShortestPath_AddAllNodeTypes(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_ShortestPath_ExcludeNodes")]
  public static extern void dex_algorithms_ShortestPath_ExcludeNodes(HandleRef jarg1, HandleRef jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_ShortestPath_ExcludeEdges")]
  public static extern void dex_algorithms_ShortestPath_ExcludeEdges(HandleRef jarg1, HandleRef jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_ShortestPath_Run")]
  public static extern void dex_algorithms_ShortestPath_Run(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_algorithms_ShortestPath")]
  public static extern void delete_dex_algorithms_ShortestPath(HandleRef jarg1);

  /// <summary>
  /// Paths come back as raw pointers, the cost as a double and Exists as a BOOL.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_SinglePairShortestPath_GetPathAsNodes")]
  public static extern IntPtr dex_algorithms_SinglePairShortestPath_GetPathAsNodes(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_SinglePairShortestPath_GetPathAsEdges")]
  public static extern IntPtr dex_algorithms_SinglePairShortestPath_GetPathAsEdges(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_SinglePairShortestPath_GetCost")]
  public static extern double dex_algorithms_SinglePairShortestPath_GetCost(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_SinglePairShortestPath_Exists")]
  public static extern bool dex_algorithms_SinglePairShortestPath_Exists(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_algorithms_SinglePairShortestPath")]
  public static extern void delete_dex_algorithms_SinglePairShortestPath(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_algorithms_SinglePairShortestPathBFS")]
  public static extern void delete_dex_algorithms_SinglePairShortestPathBFS(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_SinglePairShortestPathBFS_Run")]
  public static extern void dex_algorithms_SinglePairShortestPathBFS_Run(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_SinglePairShortestPathBFS_GetPathAsNodes")]
  public static extern IntPtr dex_algorithms_SinglePairShortestPathBFS_GetPathAsNodes(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_SinglePairShortestPathBFS_GetPathAsEdges")]
  public static extern IntPtr dex_algorithms_SinglePairShortestPathBFS_GetPathAsEdges(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_SinglePairShortestPathBFS_GetCost")]
  public static extern double dex_algorithms_SinglePairShortestPathBFS_GetCost(HandleRef jarg1);

  /// <summary>
  /// Two 64-bit ids follow the handle, and swapping them compiles.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_algorithms_SinglePairShortestPathBFS")]
  public static extern IntPtr new_dex_algorithms_SinglePairShortestPathBFS(HandleRef jarg1, long jarg2, long jarg3);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_algorithms_SinglePairShortestPathDijkstra")]
  public static extern void delete_dex_algorithms_SinglePairShortestPathDijkstra(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_SinglePairShortestPathDijkstra_Run")]
  public static extern void dex_algorithms_SinglePairShortestPathDijkstra_Run(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_SinglePairShortestPathDijkstra_GetPathAsNodes")]
  public static extern IntPtr dex_algorithms_SinglePairShortestPathDijkstra_GetPathAsNodes(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_SinglePairShortestPathDijkstra_GetPathAsEdges")]
  public static extern IntPtr dex_algorithms_SinglePairShortestPathDijkstra_GetPathAsEdges(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_SinglePairShortestPathDijkstra_GetCost")]
  public static extern double dex_algorithms_SinglePairShortestPathDijkstra_GetCost(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_algorithms_SinglePairShortestPathDijkstra")]
  public static extern IntPtr new_dex_algorithms_SinglePairShortestPathDijkstra(HandleRef jarg1, long jarg2, long jarg3);

  /// <summary>
  /// Three positional ints follow the handle.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_SinglePairShortestPathDijkstra_AddWeightedEdgeType")]
  public static extern void dex_algorithms_SinglePairShortestPathDijkstra_AddWeightedEdgeType(HandleRef jarg1, int jarg2, int jarg3, int jarg4);

  /// <summary>
  /// The cost crosses by value as a 64-bit double.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_SinglePairShortestPathDijkstra_SetUnweightedEdgeCost")]
  public static extern void dex_algorithms_SinglePairShortestPathDijkstra_SetUnweightedEdgeCost(HandleRef jarg1, double jarg2);

  /// <summary>
  /// Takes a handle and a string; the LPWStr buffer is valid only during the call.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_algorithms_ConnectedComponents", CharSet=CharSet.Unicode)]
  public static extern IntPtr new_dex_algorithms_ConnectedComponents(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_algorithms_ConnectedComponents")]
  public static extern void delete_dex_algorithms_ConnectedComponents(HandleRef jarg1);

  /// <summary>
  /// Takes a 64-bit value and returns a 64-bit value.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_ConnectedComponents_GetConnectedComponent")]
  public static extern long dex_algorithms_ConnectedComponents_GetConnectedComponent(HandleRef jarg1, long jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_ConnectedComponents_GetCount")]
  public static extern long dex_algorithms_ConnectedComponents_GetCount(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_ConnectedComponents_GetNodes")]
  public static extern IntPtr dex_algorithms_ConnectedComponents_GetNodes(HandleRef jarg1, long jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_ConnectedComponents_GetSize")]
  public static extern long dex_algorithms_ConnectedComponents_GetSize(HandleRef jarg1, long jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_algorithms_Connectivity")]
  public static extern void delete_dex_algorithms_Connectivity(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_Connectivity_AddNodeType")]
  public static extern void dex_algorithms_Connectivity_AddNodeType(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_Connectivity_AddAllNodeTypes")]
  public static extern void dex_algorithms_Connectivity_AddAllNodeTypes(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_Connectivity_ExcludeNodes")]
  public static extern void dex_algorithms_Connectivity_ExcludeNodes(HandleRef jarg1, HandleRef jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_Connectivity_ExcludeEdges")]
  public static extern void dex_algorithms_Connectivity_ExcludeEdges(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Returns a raw pointer of the kind the ConnectedComponents entries above take.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_Connectivity_GetConnectedComponents")]
  public static extern IntPtr dex_algorithms_Connectivity_GetConnectedComponents(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_Connectivity_Run")]
  public static extern void dex_algorithms_Connectivity_Run(HandleRef jarg1);

  /// <summary>
  /// The name crosses as LPWStr.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_Connectivity_SetMaterializedAttribute", CharSet=CharSet.Unicode)]
  public static extern void dex_algorithms_Connectivity_SetMaterializedAttribute(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_algorithms_WeakConnectivity")]
  public static extern void delete_dex_algorithms_WeakConnectivity(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_WeakConnectivity_AddEdgeType")]
  public static extern void dex_algorithms_WeakConnectivity_AddEdgeType(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_WeakConnectivity_AddAllEdgeTypes")]
  public static extern void dex_algorithms_WeakConnectivity_AddAllEdgeTypes(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_algorithms_StrongConnectivity")]
  public static extern void delete_dex_algorithms_StrongConnectivity(HandleRef jarg1);

  /// <summary>
  /// StrongConnectivity's AddEdgeType takes two ints, while WeakConnectivity's takes one, so the
  /// two are not interchangeable.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_StrongConnectivity_AddEdgeType")]
  public static extern void dex_algorithms_StrongConnectivity_AddEdgeType(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_StrongConnectivity_AddAllEdgeTypes")]
  public static extern void dex_algorithms_StrongConnectivity_AddAllEdgeTypes(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The constructor takes only a handle.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_algorithms_WeakConnectivityDFS")]
  public static extern IntPtr new_dex_algorithms_WeakConnectivityDFS(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_algorithms_WeakConnectivityDFS")]
  public static extern void delete_dex_algorithms_WeakConnectivityDFS(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_WeakConnectivityDFS_Run")]
  public static extern void dex_algorithms_WeakConnectivityDFS_Run(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_algorithms_StrongConnectivityGabow")]
  public static extern IntPtr new_dex_algorithms_StrongConnectivityGabow(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_algorithms_StrongConnectivityGabow")]
  public static extern void delete_dex_algorithms_StrongConnectivityGabow(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_StrongConnectivityGabow_Run")]
  public static extern void dex_algorithms_StrongConnectivityGabow_Run(HandleRef jarg1);

  /// <summary>
  /// Context configuration entries; SetMaximumHops here adds a BOOL compared with Traversal and
  /// ShortestPath.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_Context_AddEdgeType")]
  public static extern void dex_algorithms_Context_AddEdgeType(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_Context_AddAllEdgeTypes")]
  public static extern void dex_algorithms_Context_AddAllEdgeTypes(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_Context_AddNodeType")]
  public static extern void dex_algorithms_Context_AddNodeType(HandleRef jarg1, int jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_Context_AddAllNodeTypes")]
  public static extern void dex_algorithms_Context_AddAllNodeTypes(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_Context_ExcludeNodes")]
  public static extern void dex_algorithms_Context_ExcludeNodes(HandleRef jarg1, HandleRef jarg2);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_Context_ExcludeEdges")]
  public static extern void dex_algorithms_Context_ExcludeEdges(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// __SWIG_0 takes only the context handle and returns a raw pointer.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_Context_Compute__SWIG_0")]
  public static extern IntPtr dex_algorithms_Context_Compute__SWIG_0(HandleRef jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_Context_SetMaximumHops")]
  public static extern void dex_algorithms_Context_SetMaximumHops(HandleRef jarg1, int jarg2, bool jarg3);

  [DllImport("dexnetwrap", EntryPoint="CSharp_delete_dex_algorithms_Context")]
  public static extern void delete_dex_algorithms_Context(HandleRef jarg1);

  /// <summary>
  /// Takes a handle and a 64-bit id.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_new_dex_algorithms_Context")]
  public static extern IntPtr new_dex_algorithms_Context(HandleRef jarg1, long jarg2);

  /// <summary>
  /// Overload taking a session handle rather than an instance handle, so it can be called without a
  /// constructed Context object.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_Context_Compute__SWIG_1")]
  public static extern IntPtr dex_algorithms_Context_Compute__SWIG_1(HandleRef jarg1, long jarg2, HandleRef jarg3, HandleRef jarg4, int jarg5, int jarg6, bool jarg7);

  /// <summary>
  /// The upcast entries take and return a raw IntPtr, not a HandleRef, so nothing keeps a managed
  /// owner reachable during the call. The caller must hold the owner itself, and the returned
  /// pointer has no owner either.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_gdb_DefaultExport_SWIGUpcast")]
  public static extern IntPtr dex_gdb_DefaultExport_SWIGUpcast(IntPtr jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_CSVWriter_SWIGUpcast")]
  public static extern IntPtr dex_io_CSVWriter_SWIGUpcast(IntPtr jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_NodeTypeExporter_SWIGUpcast")]
  public static extern IntPtr dex_io_NodeTypeExporter_SWIGUpcast(IntPtr jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_EdgeTypeExporter_SWIGUpcast")]
  public static extern IntPtr dex_io_EdgeTypeExporter_SWIGUpcast(IntPtr jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_CSVReader_SWIGUpcast")]
  public static extern IntPtr dex_io_CSVReader_SWIGUpcast(IntPtr jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_NodeTypeLoader_SWIGUpcast")]
  public static extern IntPtr dex_io_NodeTypeLoader_SWIGUpcast(IntPtr jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_io_EdgeTypeLoader_SWIGUpcast")]
  public static extern IntPtr dex_io_EdgeTypeLoader_SWIGUpcast(IntPtr jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_TraversalBFS_SWIGUpcast")]
  public static extern IntPtr dex_algorithms_TraversalBFS_SWIGUpcast(IntPtr jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_TraversalDFS_SWIGUpcast")]
  public static extern IntPtr dex_algorithms_TraversalDFS_SWIGUpcast(IntPtr jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_SinglePairShortestPath_SWIGUpcast")]
  public static extern IntPtr dex_algorithms_SinglePairShortestPath_SWIGUpcast(IntPtr jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_SinglePairShortestPathBFS_SWIGUpcast")]
  public static extern IntPtr dex_algorithms_SinglePairShortestPathBFS_SWIGUpcast(IntPtr jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_SinglePairShortestPathDijkstra_SWIGUpcast")]
  public static extern IntPtr dex_algorithms_SinglePairShortestPathDijkstra_SWIGUpcast(IntPtr jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_WeakConnectivity_SWIGUpcast")]
  public static extern IntPtr dex_algorithms_WeakConnectivity_SWIGUpcast(IntPtr jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_StrongConnectivity_SWIGUpcast")]
  public static extern IntPtr dex_algorithms_StrongConnectivity_SWIGUpcast(IntPtr jarg1);

  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_WeakConnectivityDFS_SWIGUpcast")]
  public static extern IntPtr dex_algorithms_WeakConnectivityDFS_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Follows the same raw-pointer convention as the other upcast entries.
  /// </summary>
  [DllImport("dexnetwrap", EntryPoint="CSharp_dex_algorithms_StrongConnectivityGabow_SWIGUpcast")]
  public static extern IntPtr dex_algorithms_StrongConnectivityGabow_SWIGUpcast(IntPtr jarg1);
}
}
