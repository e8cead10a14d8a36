namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;
using System.Linq.Expressions;

/// <summary>
/// An instance of the Core class provides a namespace for core 3ds Max functions.
/// </summary>
public class Core : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// All public members are static, so instances are only made inside this assembly from existing
  /// native pointers.
  /// </summary>
  internal Core(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Core obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Core() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Core(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Returns the root node of the 3ds Max scene.
  /// </summary>
  /// <returns>The root Node of the scene.</returns>
  public static INode GetRootNode() {
    // The node wrapper is created with the ownership argument set to true.
    return new INode(MaxPlusPINVOKE.Core_GetRootNode(), true);
  }

  /// <summary>
  /// Opens a MAXScript Listener and displays.
  /// </summary>
  /// <param name="x">The string to display.</param>
  public static void Print(string x) {
    // Print, Write and WriteLine do not check for a pending native exception, so a failure there
    // is not thrown here.
    MaxPlusPINVOKE.Core_Print(x);
  }

  /// <summary>
  /// Returns the current 3ds Max animation time in the scene.
  /// </summary>
  /// <returns>The current time for the scene.</returns>
  public static int GetCurrentTime() {
    return MaxPlusPINVOKE.Core_GetCurrentTime();
  }

  /// <summary>
  /// Sets the current time to the time passed.
  /// </summary>
  /// <param name="t">The time value to set. Times are measured in ticks.</param>
  public static void SetCurrentTime(int t) {
    // t is in ticks and is passed without a range check.
    MaxPlusPINVOKE.Core_SetCurrentTime(t);
  }

  /// <summary>
  /// Sets the Current Time Context.
  /// </summary>
  /// <param name="t">The new time.</param>
  /// <returns>The old time.</returns>
  /// <remarks>This function is useful when it is necessary to go to particular time to collect values, 
  /// but then goes off to the original time. 
  /// [WARNING] It should only be used to determine that value of animations at a specific time; it should not be used to animate.</remarks>
  public static int SetCurrentTimeContext(int t) {
    // Keep the returned old time to restore it later. For example, if the context is 0 and this is
    // called with 4800, it returns 0, and SetCurrentTimeContext(0) restores it.
    // ResetCurrentTimeContext is the other way back.
    return MaxPlusPINVOKE.Core_SetCurrentTimeContext(t);
  }

  /// <summary>
  /// Returns the Current Time Context.
  /// </summary>
  /// <returns>The current time context.</returns>
  public static int GetCurrentTimeContext() {
    return MaxPlusPINVOKE.Core_GetCurrentTimeContext();
  }

  /// <summary>
  /// Resets the time context.
  /// </summary>
  public static void ResetCurrentTimeContext() {
    // Call this once the values at the temporary time have been read, so later evaluation no
    // longer uses that time.
    MaxPlusPINVOKE.Core_ResetCurrentTimeContext();
  }

  /// <summary>
  /// Returns true if the Current Time Context is being used; otherwise returns false. 
  /// </summary>
  /// <returns>The function returns true if the current time context is being used; otherwise rreturns false.</returns>
  /// <remarks>This method is used by plug-in developers when they want to know if the current time should be used 
  /// to evaluate some value, or if the developer should use the time context set by one of the time context methods.</remarks>
  public static bool UseCurrentTimeContext() {
    // Reports whether a time context set by the calls above is in force; the result comes straight
    // from the native side.
    return MaxPlusPINVOKE.Core_UseCurrentTimeContext();
  }

  /// <summary>
  /// Returns a Window Handle.
  /// </summary>
  /// <returns>The window handle.</returns>
  public static int GetWindowHandle() {
    return MaxPlusPINVOKE.Core_GetWindowHandle();
  }

  /// <overloads>
  /// Opens a MAXScript Listener and displays.
  /// </overloads>
  /// <summary>
  /// Opens a MAXScript Listener and displays.
  /// </summary>
  /// <param name="x">The string to display.</param>
  /// <param name="isError">If this is true, the mesage will be displayed as an error, else a regular output message.</param>
  public static void Write(string x, bool isError) {
    // The two-argument overload maps to one native entry point and the one-argument overload to
    // another. What isError defaults to in the latter is decided natively.
    MaxPlusPINVOKE.Core_Write__SWIG_0(x, isError);
  }

  /// <summary>
  /// Opens a MAXScript Listener and displays.
  /// </summary>
  /// <param name="x">The string to display.</param>
  public static void Write(string x) {
    MaxPlusPINVOKE.Core_Write__SWIG_1(x);
  }

  /// <overloads>
  /// Opens a MAXScript Listener and displays a line of text.<br/>
  /// Opens a MAXScript Listener, displays a line of text and prins a new line - '\n'.
  /// </overloads>
  /// <summary>
  /// Opens a MAXScript Listener and displays a line of text. The Write function prints a new line after each call.
  /// </summary>
  /// <param name="x">The string to display.</param>
  /// <param name="isError">If this is true, the mesage will be displayed as an error, else a regular output message.</param>
  public static void WriteLine(string x, bool isError) {
    // Same split as Write: the overload without isError calls a separate native entry point.
    MaxPlusPINVOKE.Core_WriteLine__SWIG_0(x, isError);
  }

  /// <summary>
  /// Opens a MAXScript Listener and displays a line of text. The Write function prints a new line after each call.
  /// </summary>
  /// <param name="x">The string to display.</param>
  public static void WriteLine(string x) {
    MaxPlusPINVOKE.Core_WriteLine__SWIG_1(x);
  }

  /// <overloads>
  /// Allows calling MAXScript from C++.
  /// </overloads>
  /// <summary>
  /// Allows calling MAXScript from C++.
  /// </summary>
  /// <param name="s">A string containing the MAXScript.</param>
  /// <param name="scriptSource">Where the script source is located.</param>
  /// <param name="result">Used for returning a value from the call if there is one. If a value is returned from the MAXScript expression, 
  /// an FPValue must be passed so that the method can return this value, otherwise this parameter can be set to NULL.</param>
  public static bool EvalMAXScript(string s, ScriptSource.Type scriptSource, FPValue result) {
    // result may be null, which is passed as a zero handle, when no value is wanted back. If the
    // native side records an exception it is thrown after the call, and ret is never returned.
    bool ret = MaxPlusPINVOKE.Core_EvalMAXScript__SWIG_0(s, (int)scriptSource, FPValue.getCPtr(result));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Allows calling MAXScript from C++.
  /// </summary>
  /// <param name="s">A string containing the MAXScript.</param>
  /// <param name="scriptSource">Where the script source is located.</param>
  /// <returns>Value of the MAXScript.</returns>
  public static FPValue EvalMAXScript(string s, ScriptSource.Type scriptSource) {
    // This overload hands back an owning FPValue and does not check for a pending native
    // exception.
    return new FPValue(MaxPlusPINVOKE.Core_EvalMAXScript__SWIG_1(s, (int)scriptSource), true);
  }

  /// <summary>
  /// Executes a MAXScript string. This API does not return the result of the execution.
  /// </summary>
  /// <param name="s">A string containing the MAXScript.</param>
  /// <param name="scriptSource">Where the script source is located.</param>
  /// <remarks>
  /// To return the result of MAXScript execution, use Core::EvalMAXScript.
  /// </remarks>
  public static void ExecuteMAXScript(string s, ScriptSource.Type scriptSource) {
    // Nothing comes back: no result value, no success flag and no pending-exception check. Use
    // EvalMAXScript when the outcome matters.
    MaxPlusPINVOKE.Core_ExecuteMAXScript(s, (int)scriptSource);
  }

  /// <summary>
  /// Opens a script file in the built-in MAXScript Editor.
  /// </summary>
  /// <param name="fileName">The name of the file.</param>
  public static void EditMAXScriptFile(string fileName) {
    MaxPlusPINVOKE.Core_EditMAXScriptFile(fileName);
  }

  /// <summary>
  /// Validates a name as a MAXScript variable. The name must be a valid identifier according 
  /// to the syntax rules of MAXScript, and must not already be in use by the MAXScript system, or a user script.
  /// </summary>
  /// <param name="var_name">The variable name.</param>
  /// <returns>true if the name is valid for use as a MAXScript variable, false if not.</returns>
  public static bool IsVariableNameValid(string var_name) {
    // The name is passed straight through; the valid and in-use checks happen on the native side.
    return MaxPlusPINVOKE.Core_IsVariableNameValid(var_name);
  }

  /// <summary>
  /// Validates a global variable name for assigning.
  /// </summary>
  /// <param name="var_name">The variable name.</param>
  /// <returns>true if the name is valid for assignment, false if not.</returns>
  public static bool IsGlobalVariableNameSettable(string var_name) {
    return MaxPlusPINVOKE.Core_IsGlobalVariableNameSettable(var_name);
  }

  /// <summary>
  /// Validates a name as a MAXScript keyword.
  /// </summary>
  /// <param name="var_name">The variable name.</param>
  /// <returns>true if the variable is a Parser keyword, false otherwise</returns>
  /// <remarks>
  /// var_name must be a valid identifier according to the syntax rules of MAXScript.
  /// </remarks>
  public static bool IsMAXScriptParserKeyword(string var_name) {
    // Per its remarks, var_name must already be a valid identifier; call IsVariableNameValid first
    // when that is not known.
    return MaxPlusPINVOKE.Core_IsMAXScriptParserKeyword(var_name);
  }

  /// <summary>
  /// Returns the name of the MAXScript listener log file.
  /// </summary>
  /// <returns>The name of the log file.</returns>
  public static WStr GetMAXScriptListenerLogFile() {
    // The WStr wrapper is created with the ownership argument set to true.
    return new WStr(MaxPlusPINVOKE.Core_GetMAXScriptListenerLogFile(), true);
  }

  /// <summary>
  /// Sets the name for a MAXScript listener log file.
  /// </summary>
  /// <param name="filename">The fully specified path name or NULL.</param>
  /// <param name="mode">The mode in which to open the log file. Use "a" for append, "w" for overwrite.</param>
  /// <returns>true if file was successfully opened, false otherwise.</returns>
  /// <remarks>
  /// It checks the validity of the log file before setting the log file name. If the log file name is NULL, it closes the log file.
  /// </remarks> 
  public static bool SetMAXScriptListenerLogFile(string filename, string mode) {
    // Per its remarks, a null filename closes the log file instead of opening one; mode takes "a"
    // to append or "w" to overwrite.
    return MaxPlusPINVOKE.Core_SetMAXScriptListenerLogFile(filename, mode);
  }

  /// <summary>
  /// Returns the specified Core system FPInterface.
  /// </summary>
  /// <param name="id">The interface ID of the desired interface.</param>
  /// <returns>The system interface.</returns>
  public static FPInterface GetCOREInterface(Interface_ID id) {
    // A null id is passed as a zero handle. A native exception is thrown after the wrapper is
    // built, so that wrapper is then left to its finalizer.
    FPInterface ret = new FPInterface(MaxPlusPINVOKE.Core_GetCOREInterface(Interface_ID.getCPtr(id)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an FPInterface at the specified zero-based index.
  /// </summary>
  /// <param name="i">The zero-based index of the interface.</param>
  /// <returns>The interface.</returns>
  public static FPInterface GetCOREInterfaceAt(int i) {
    // The index is zero-based and is not range checked here.
    return new FPInterface(MaxPlusPINVOKE.Core_GetCOREInterfaceAt(i), true);
  }

  /// <summary>
  /// Gets the specified interface given a super class ID, a class ID and interface ID.
  /// </summary>
  /// <param name="super">The super class ID of the class.</param>
  /// <param name="cls">The class ID of the class.</param>
  /// <param name="id">The interface ID of the desired interface.</param>
  /// <returns>The interface.</returns>
  public static FPInterface GetInterface(uint super, Class_ID cls, Interface_ID id) {
    // super is passed as a plain uint; cls and id go as handles, with null becoming zero.
    FPInterface ret = new FPInterface(MaxPlusPINVOKE.Core_GetInterface(super, Class_ID.getCPtr(cls), Interface_ID.getCPtr(id)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the FPInterface of a specified BaseInterface.
  /// </summary>
  /// <param name="bi">The BaseInterface to retrieve FPInterface for.</param>
  /// <returns>The FPInterface of bi.</returns>
  public static FPInterface GetFPInterface(BaseInterface bi) {
    // A null bi is passed as a zero handle; any recorded native exception is rethrown after the
    // call.
    FPInterface ret = new FPInterface(MaxPlusPINVOKE.Core_GetFPInterface(BaseInterface.getCPtr(bi)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the FPInterfaceDesc of a specified BaseInterface.
  /// </summary>
  /// <param name="bi">The BaseInterface to retrieve FPInterfaceDesc for.</param>
  /// <returns>The FPInterfaceDesc of bi.</returns>
  public static FPInterfaceDesc GetFPInterfaceDesc(BaseInterface bi) {
    FPInterfaceDesc ret = new FPInterfaceDesc(MaxPlusPINVOKE.Core_GetFPInterfaceDesc(BaseInterface.getCPtr(bi)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the current 3ds Max version as a int.
  /// </summary>
  /// <returns>The version of the current 3ds Max release.</returns>
  /// <example>
  /// This example returns where the version of 3ds Max is later than 8.
  /// <code>
  /// if (Core.GetMaxVersion() > 8000) res = true;
  /// </code>
  /// </example>
  public static int GetMaxVersion() {
    // The int is in thousands per release: per the example, values above 8000 are later than
    // release 8.
    return MaxPlusPINVOKE.Core_GetMaxVersion();
  }

  /// <summary>
  /// Compares the given Release and Extended Release against the current version of 3ds Max.
  /// </summary>
  /// <param name="maxRelease">Max version number equivalent structure.</param>
  /// <param name="maxExt">Extended max version release.</param>
  /// <returns>True if current 3ds Max is the same or newer version than what is compared against.</returns>
  /// <example>
  /// This example returns where the version of 3ds Max is later than 2010 SP1.
  ///<code>
  ///  Core.IsMaxVersionNewerOrSame(12000, 1)
  ///</code>
  /// </example>
  public static bool IsMaxVersionNewerOrSame(uint maxRelease, uint maxExt) {
    // Both parts are compared together; per the example, (12000, 1) is true on that release with
    // extension 1 or later.
    return MaxPlusPINVOKE.Core_IsMaxVersionNewerOrSame(maxRelease, maxExt);
  }

}

}
