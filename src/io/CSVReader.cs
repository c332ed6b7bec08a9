namespace com.brarevan.dex.io {
using System;
using System.Runtime.InteropServices;
using com.brarevan.dex.gdb;

/**
 * <summary>
 * CSV file/row reader.
 * </summary>
 * <remarks>
 * <para>
 * CSVReader represents a character-separated-values file reader. A CSVReader instance is constructed
 * and then it is being configured using SetNumLines, SetSingleLine, SetMultilines,
 * SetStartLine, SetSeparator and SetQuotes. After that the file name must be specified in
 * Open. Once file is open (otherwise it will throw an exception), it can be traversed by using Read,
 * which will accomplish at least one row. Finally, GetRow may be used to
 * find out the current row. Note that, by calling Reset or Close the internal cursor position
 * will re-set to the very initial position within the file, what allows, for instance, to read the
 * very first lines again or reading a different file (that was Open ) in the same reader
 * instance.
 * </para>
 * <para>
 * <h3>CSVReader file structure</h3>
 *
 * CSV files have a very simple format: main separation is based on lines, that is each line is one
 * record-row, which in habitual cases is determined automatically assuming as line separator
 * the line feed character \n. To make lines easy to parse, additional separation is provided by
 * using a given character to separate \em columns. Therefore, each column of the above mentioned
 * record-row, allow us to read the line into a list/array of strings --a single and simple structure
 * that allows easy insertion sets of information into a DEX graph.
 * </para>
 * <para>
 * All records/rows should always come with exactly the same number of columns. If this is not the case
 * and user requests to read a row with more columns than the current row, exceeding columns will be
 * filled with empty strings "" and no error will be thrown (but a warning is returned,
 * hence it is very recommended to process returns while
 * using DEX graph loading functions).
 * </para>
 * <para>
 * <h3>Special characters</h3>
 *
 * The following characters have special behavior.
 *  - \n Common (internal) line separator character.
 *  - \r Special character sometimes required when processing files that come from Windows
 *       or DOS environments. It's affect is absorbed when used in a Windows or DOS system, by
 *       means of removing it when is found.
 * </para>
 * </remarks>
 */
public class CSVReader : RowReader {
  /// <summary>
  /// Pointer typed as the native CSV reader. The base class holds the upcast pointer to the same
  /// object.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Goes through the internal base constructor, so no director callbacks are connected. Reset,
  /// Read, GetRow and Close call the native CSV code directly.
  /// </summary>
  internal CSVReader(IntPtr cPtr, bool cMemoryOwn) : base(dexnetwrapPINVOKE.dex_io_CSVReader_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Hides the base getCPtr so callers get the CSV-typed pointer rather than the upcast one.
  /// </summary>
  internal static new HandleRef getCPtr(CSVReader obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CSVReader() {
    Dispose();
  }

  /// <summary>
  /// The derived delete runs first and clears swigCMemOwn. base.Dispose then only zeroes the base
  /// handle and does not delete the same object again.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dexnetwrapPINVOKE.delete_dex_io_CSVReader(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Must stay after the ownership flag is cleared, or the native object would be deleted
      // twice.
      base.Dispose();
    }
  }

  /// <exception cref="com.brarevan.dex.gdb.Exception"></exception>
  public CSVReader() : this(dexnetwrapPINVOKE.new_dex_io_CSVReader(), true) {
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <exception cref="com.brarevan.dex.gdb.Exception"></exception>
  public void SetSeparator(string sep) {
    dexnetwrapPINVOKE.dex_io_CSVReader_SetSeparator(swigCPtr, sep);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <exception cref="com.brarevan.dex.gdb.Exception"></exception>
  public void SetQuotes(string quotes) {
    dexnetwrapPINVOKE.dex_io_CSVReader_SetQuotes(swigCPtr, quotes);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <exception cref="com.brarevan.dex.gdb.Exception"></exception>
  public void SetMultilines(int numExtralines) {
    // The multiline mode and SetSingleLine are separate calls that configure how rows span lines.
    dexnetwrapPINVOKE.dex_io_CSVReader_SetMultilines(swigCPtr, numExtralines);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <exception cref="com.brarevan.dex.gdb.Exception"></exception>
  public void SetSingleLine() {
    dexnetwrapPINVOKE.dex_io_CSVReader_SetSingleLine(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <exception cref="com.brarevan.dex.gdb.Exception"></exception>
  public void SetStartLine(int startLine) {
    dexnetwrapPINVOKE.dex_io_CSVReader_SetStartLine(swigCPtr, startLine);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <exception cref="com.brarevan.dex.gdb.Exception"></exception>
  public void SetNumLines(int numLines) {
    dexnetwrapPINVOKE.dex_io_CSVReader_SetNumLines(swigCPtr, numLines);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <exception cref="com.brarevan.dex.gdb.Exception"></exception>
  public void SetLocale(string localeStr) {
    dexnetwrapPINVOKE.dex_io_CSVReader_SetLocale(swigCPtr, localeStr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <exception cref="com.brarevan.dex.gdb.Exception"></exception>
  public void Open(string f) {
    // Read works only after a successful Open. A file that cannot be opened raises the queued
    // native exception here.
    dexnetwrapPINVOKE.dex_io_CSVReader_Open(swigCPtr, f);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <exception cref="com.brarevan.dex.gdb.Exception"></exception>
  public override bool Reset() {
    // Per the class remarks, moves the cursor back to the start of the file, so the first lines
    // can be read again.
    bool ret = dexnetwrapPINVOKE.dex_io_CSVReader_Reset(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <exception cref="com.brarevan.dex.gdb.Exception"></exception>
  public override bool Read(com.brarevan.dex.gdb.StringList row) {
    bool ret = dexnetwrapPINVOKE.dex_io_CSVReader_Read(swigCPtr, com.brarevan.dex.gdb.StringList.getCPtr(row));
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <exception cref="com.brarevan.dex.gdb.Exception"></exception>
  public override int GetRow() {
    int ret = dexnetwrapPINVOKE.dex_io_CSVReader_GetRow(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <exception cref="com.brarevan.dex.gdb.Exception"></exception>
  public override void Close() {
    // Per the class remarks, also resets the cursor, so the same instance can Open another file.
    // Only Dispose frees the native reader.
    dexnetwrapPINVOKE.dex_io_CSVReader_Close(swigCPtr);
    if (dexnetwrapPINVOKE.SWIGPendingException.Pending) throw dexnetwrapPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
