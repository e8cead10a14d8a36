/*
 * Gives access to the global sets of action tables and action contexts, and to loading and saving
 * the keyboard file. Most members are static and need no instance. RegisterActionTable and
 * FindTable are instance methods that use the handle, and an instance can be created only through
 * the internal constructor. The ActionTables and ActionContexts properties enumerate lazily by
 * index, using the static count and indexed getters. Every table or context handed out is a new
 * owned wrapper.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

public class ActionManager : IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native manager; Dispose clears it before deleting.
  /// </summary>
  protected bool swigCMemOwn;

  internal ActionManager(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ActionManager obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ActionManager() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_ActionManager(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The count is read once when enumeration starts: with 3 tables it yields indices 0, 1 and 2.
  /// Tables registered mid-loop are not visited, and each yielded table must be disposed.
  /// </summary>
  public static IEnumerable<ActionTable> ActionTables { 
    get {
      int n = GetNumActionTables();
      for (int i = 0; i < n; i++) { yield return GetActionTable(i); }}
  }

  /// <summary>
  /// Same pattern as ActionTables: the count is fixed at the start, and each index yields a new
  /// owned ActionContext.
  /// </summary>
  public static IEnumerable<ActionContext> ActionContexts { 
    get {
      int n = GetNumActionContexts();
      for (int i = 0; i < n; i++) { yield return GetActionContext(i); }}
  }

  public static FPStaticInterface GetFPStaticInterface() {
    return new FPStaticInterface(MaxPlusPINVOKE.ActionManager_GetFPStaticInterface(), true);
  }

  public static int IdToIndex(uint id) {
    return MaxPlusPINVOKE.ActionManager_IdToIndex(id);
  }

  /// <summary>
  /// The file name is passed straight to native code; the boolean result is whatever the native
  /// call reports.
  /// </summary>
  public static bool SaveKeyboardFile(string pFileName) {
    return MaxPlusPINVOKE.ActionManager_SaveKeyboardFile(pFileName);
  }

  public static bool LoadKeyboardFile(string pFileName) {
    return MaxPlusPINVOKE.ActionManager_LoadKeyboardFile(pFileName);
  }

  /// <summary>
  /// Copies the native UTF-16 path into a managed string; a null pointer gives null.
  /// </summary>
  public static string GetKeyboardFile() {
    return Marshal.PtrToStringUni(MaxPlusPINVOKE.ActionManager_GetKeyboardFile());
  }

  /// <summary>
  /// Instance method: it needs this manager's handle and rethrows any pending native exception
  /// raised while registering.
  /// </summary>
  public void RegisterActionTable(ActionTable pTable) {
    MaxPlusPINVOKE.ActionManager_RegisterActionTable(swigCPtr, ActionTable.getCPtr(pTable));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static int GetNumActionTables() {
    return MaxPlusPINVOKE.ActionManager_GetNumActionTables();
  }

  public static ActionTable GetActionTable(int i) {
    return new ActionTable(MaxPlusPINVOKE.ActionManager_GetActionTable(i), true);
  }

  /// <summary>
  /// Wraps whatever pointer the native lookup returns as an owned ActionTable.
  /// </summary>
  public ActionTable FindTable(uint id) {
    return new ActionTable(MaxPlusPINVOKE.ActionManager_FindTable(swigCPtr, id), true);
  }

  public static bool RegisterActionContext(uint contextId, string pName) {
    return MaxPlusPINVOKE.ActionManager_RegisterActionContext(contextId, pName);
  }

  public static int GetNumActionContexts() {
    return MaxPlusPINVOKE.ActionManager_GetNumActionContexts();
  }

  public static ActionContext GetActionContext(int i) {
    return new ActionContext(MaxPlusPINVOKE.ActionManager_GetActionContext(i), true);
  }

  /// <summary>
  /// Unlike FindTable, this lookup is static and needs no manager instance.
  /// </summary>
  public static ActionContext FindContext(uint contextId) {
    return new ActionContext(MaxPlusPINVOKE.ActionManager_FindContext(contextId), true);
  }

  public static bool IsContextActive(uint contextId) {
    return MaxPlusPINVOKE.ActionManager_IsContextActive(contextId);
  }

}

}
