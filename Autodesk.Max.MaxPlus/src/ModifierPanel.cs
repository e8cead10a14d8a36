/*
 * Groups static operations on a node's modifier stack. They gather contexts for a set of nodes,
 * validate, add and remove modifiers, fetch the replaceable object reference, and toggle the
 * show-end-result state. No public constructor or instance member besides disposal is declared, so
 * callers use the statics directly. Add and Delete hand back the native int result cast to
 * ResCode.Type, and every call taking wrapper arguments rethrows a pending native exception before
 * returning.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class ModifierPanel : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ModifierPanel(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ModifierPanel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ModifierPanel() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_ModifierPanel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Returns a new ModContextList that owns its native list, so disposing it frees that list.
  /// </summary>
  public static ModContextList GetContexts(INodeTab nodes) {
    ModContextList ret = new ModContextList(MaxPlusPINVOKE.ModifierPanel_GetContexts(INodeTab.getCPtr(nodes)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool IsValid(INode node, Modifier mod) {
    bool ret = MaxPlusPINVOKE.ModifierPanel_IsValid(INode.getCPtr(node), Modifier.getCPtr(mod));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// beforeIdx is forwarded to the native side, while the overload below omits it and calls a
  /// separate native entry.
  /// </summary>
  public static ResCode.Type Add(INode node, Modifier mod, int beforeIdx) {
    int ret = MaxPlusPINVOKE.ModifierPanel_Add__SWIG_0(INode.getCPtr(node), Modifier.getCPtr(mod), beforeIdx);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    // The int is cast to the enum without a range check, so an undefined native code still comes
    // back as a ResCode.Type value.
    return (ResCode.Type)ret;
  }

  public static ResCode.Type Add(INode node, Modifier mod) {
    int ret = MaxPlusPINVOKE.ModifierPanel_Add__SWIG_1(INode.getCPtr(node), Modifier.getCPtr(mod));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return (ResCode.Type)ret;
  }

  public static ResCode.Type Delete(INode node, Modifier mod) {
    int ret = MaxPlusPINVOKE.ModifierPanel_Delete__SWIG_0(INode.getCPtr(node), Modifier.getCPtr(mod));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return (ResCode.Type)ret;
  }

  /// <summary>
  /// This overload picks its target by derivedObj and idx rather than by a Modifier as the overload
  /// above does.
  /// </summary>
  public static ResCode.Type Delete(INode node, IDerivedObject derivedObj, int idx) {
    int ret = MaxPlusPINVOKE.ModifierPanel_Delete__SWIG_1(INode.getCPtr(node), IDerivedObject.getCPtr(derivedObj), idx);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return (ResCode.Type)ret;
  }

  public static Object GetReplaceableObjRef(INode node) {
    Object ret = new Object(MaxPlusPINVOKE.ModifierPanel_GetReplaceableObjRef(INode.getCPtr(node)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// EnableShowEndResult and SetShowEndResult each call their own native entry, and neither checks
  /// for a pending exception.
  /// </summary>
  public static void EnableShowEndResult(bool enabled) {
    MaxPlusPINVOKE.ModifierPanel_EnableShowEndResult(enabled);
  }

  public static bool GetShowEndResult() {
    bool ret = MaxPlusPINVOKE.ModifierPanel_GetShowEndResult();
    return ret;
  }

  public static void SetShowEndResult(bool show) {
    MaxPlusPINVOKE.ModifierPanel_SetShowEndResult(show);
  }

  public static void AddToSelection(Modifier mod) {
    MaxPlusPINVOKE.ModifierPanel_AddToSelection(Modifier.getCPtr(mod));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
