/*
 * Wraps a native script parser and doubles as a command-line program. Main checks for one or two
 * arguments: a script path and an optional execute flag. It then builds a parser and calls Parse
 * with an empty locale string. A false result sets the process exit code to 1, while native errors
 * surface as exceptions. SetOutputLog and SetErrorLog hand log paths to the native parser, and
 * GenerateSchemaScript is static and works from a database handle alone.
 */
namespace com.brarevan.dex.script {
using System;
using System.Runtime.InteropServices;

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

  public static void Main(string[] args) {
    // Zero arguments, or more than two, throw ApplicationException before any native object is
    // made.
    if(args.Length == 0 || args.Length > 2)
      throw new ApplicationException("Wrong number or arguments");
     
    // Execution defaults to true. A second argument that bool.Parse rejects is an error.
    bool execute = true;
    if(args.Length == 2)
    {
      try
      {
       	// bool.Parse accepts only true or false, ignoring case and surrounding white space, so
       	// "False" turns execution off.
       	execute = bool.Parse(args[1]);	
      }
      catch(Exception e)
      {	        
        throw new ApplicationException("Wrong execute argument (true or false): " + args[1], e);
      }
    }

    ScriptParser sp = new ScriptParser();
    // Only a false return changes the exit code; an exception thrown by Parse escapes Main
    // instead.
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
  /// Needs no parser instance: only the path and the database's native handle go to the native
  /// call.
  /// </summary>
  public static void GenerateSchemaScript(string path, com.brarevan.dex.gdb.Database db) {
    dexnetwrapPINVOKE.dex_script_ScriptParser_GenerateSchemaScript(path, com.brarevan.dex.gdb.Database.getCPtr(db));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
