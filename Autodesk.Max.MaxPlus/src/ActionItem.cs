/*
 * Wraps a native action item, one entry of an ActionTable, exposing its id, texts, state flags and
 * shortcut. It also provides two native execute calls. Every property reads live state by calling
 * its getter, so values are never cached. Text getters return a new owned WStr on each call.
 * _CastFrom turns an InterfaceServer into an ActionItem on the native side and rethrows any
 * pending native exception. Dispose frees the native item if owned, then runs the FPInterface
 * disposal.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class ActionItem : FPInterface {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal ActionItem(global::System.IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.ActionItem_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ActionItem obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ActionItem() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_ActionItem(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// These properties are thin views over the Get methods below; each read is a fresh native call.
  /// </summary>
  public int Id { get { return GetId(); } }

  /// <summary>
  /// Each read of a text property allocates a new owned WStr, so a caller reading one repeatedly
  /// should keep the first result and dispose it when done.
  /// </summary>
  public WStr ButtonText { get { return GetButtonText(); } }

  public WStr MenuText { get { return GetMenuText(); } }

  public WStr Description { get { return GetDescriptionText(); } }

  public WStr Category { get { return GetCategoryText(); } }

  public bool Checked { get { return GetIsChecked(); } }

  public bool Indeterminate { get { return GetIsIndeterminate(); } }

  public bool Visible { get { return GetIsItemVisible(); } }

  public bool Enabled { get { return GetIsEnabled(); } }

  public bool Dynamic { get { return GetIsDynamicAction(); } }

  public WStr Shortcut { get { return GetShortcutString(); } }

  public static ActionItem _CastFrom(InterfaceServer b) {
    ActionItem ret = new ActionItem(MaxPlusPINVOKE.ActionItem__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ExecuteAction and Execute go to different native entry points; each returns the native boolean
  /// unchanged.
  /// </summary>
  public bool ExecuteAction() {
    return MaxPlusPINVOKE.ActionItem_ExecuteAction(swigCPtr);
  }

  public bool Execute() {
    return MaxPlusPINVOKE.ActionItem_Execute(swigCPtr);
  }

  public int GetId() {
    return MaxPlusPINVOKE.ActionItem_GetId(swigCPtr);
  }

  /// <summary>
  /// Wraps the returned native string as owned, so disposing the WStr frees it.
  /// </summary>
  public WStr GetButtonText() {
    return new WStr(MaxPlusPINVOKE.ActionItem_GetButtonText(swigCPtr), true);
  }

  public WStr GetMenuText() {
    return new WStr(MaxPlusPINVOKE.ActionItem_GetMenuText(swigCPtr), true);
  }

  public WStr GetDescriptionText() {
    return new WStr(MaxPlusPINVOKE.ActionItem_GetDescriptionText(swigCPtr), true);
  }

  public WStr GetCategoryText() {
    return new WStr(MaxPlusPINVOKE.ActionItem_GetCategoryText(swigCPtr), true);
  }

  public bool GetIsChecked() {
    return MaxPlusPINVOKE.ActionItem_GetIsChecked(swigCPtr);
  }

  public bool GetIsIndeterminate() {
    return MaxPlusPINVOKE.ActionItem_GetIsIndeterminate(swigCPtr);
  }

  public bool GetIsItemVisible() {
    return MaxPlusPINVOKE.ActionItem_GetIsItemVisible(swigCPtr);
  }

  public bool GetIsEnabled() {
    return MaxPlusPINVOKE.ActionItem_GetIsEnabled(swigCPtr);
  }

  /// <summary>
  /// Same ownership as the other text getters: the caller receives and must dispose a new WStr.
  /// </summary>
  public WStr GetShortcutString() {
    return new WStr(MaxPlusPINVOKE.ActionItem_GetShortcutString(swigCPtr), true);
  }

  public bool GetIsDynamicAction() {
    return MaxPlusPINVOKE.ActionItem_GetIsDynamicAction(swigCPtr);
  }

  /// <summary>
  /// Overrides the base hook with this item's own native conversion and returns an owned
  /// wide-string handle.
  /// </summary>
  public override SWIGTYPE_p_WStr _ToString() {
    return new SWIGTYPE_p_WStr(MaxPlusPINVOKE.ActionItem__ToString(swigCPtr), true);
  }

}

}
