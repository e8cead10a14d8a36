/*
 * Wraps a native table of actions. It reports the number of actions and returns each action by
 * index. The Actions property reads the count once and yields GetAction for each index. Every
 * ActionItem it produces is a new owned wrapper. _CastFrom views an InterfaceServer as an
 * ActionTable natively. Dispose frees the native table if owned, then runs the FPInterface
 * disposal.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

public class ActionTable : FPInterface {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal ActionTable(global::System.IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.ActionTable_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ActionTable obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ActionTable() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_ActionTable(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Each read asks native code again, so the value follows changes to the table.
  /// </summary>
  public int NumActions { get { return GetNumActions(); } }

  /// <summary>
  /// With a count of 2 at the start, this yields GetAction(0) and GetAction(1); changes to the
  /// count during the loop are not seen.
  /// </summary>
  public IEnumerable<ActionItem> Actions { 
    get {
      int n = GetNumActions();
      for (int i = 0; i < n; i++) { yield return GetAction(i); }}
  }

  public static ActionTable _CastFrom(InterfaceServer b) {
    ActionTable ret = new ActionTable(MaxPlusPINVOKE.ActionTable__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetNumActions() {
    return MaxPlusPINVOKE.ActionTable_GetNumActions(swigCPtr);
  }

  /// <summary>
  /// The index is not range-checked here; the result is a new owned ActionItem.
  /// </summary>
  public ActionItem GetAction(int n) {
    return new ActionItem(MaxPlusPINVOKE.ActionTable_GetAction(swigCPtr, n), true);
  }

}

}
