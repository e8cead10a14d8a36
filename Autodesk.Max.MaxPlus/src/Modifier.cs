/*
 * Wraps a native modifier object and forwards every call through MaxPlusPINVOKE using the pointer
 * kept in swigCPtr, while the BaseObject base holds the upcast pointer. Methods cover naming and
 * enable or disable switches for the modifier overall, its viewport use and its render use. Others
 * cover validity intervals, channel queries, and evaluation entry points such as ModifyObject and
 * NotifyInputChanged that take a ModContext. Calls that take wrapper arguments check for a pending
 * native exception; calls taking only plain values or nothing do not.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class Modifier : BaseObject {
  private HandleRef swigCPtr;

  internal Modifier(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.Modifier_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Modifier obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Modifier() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Modifier(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public new static Modifier _CastFrom(InterfaceServer b) {
    Modifier ret = new Modifier(MaxPlusPINVOKE.Modifier__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// localized is passed straight to the native getter, and the returned WStr owns its native
  /// string.
  /// </summary>
  public WStr GetName(bool localized) {
    WStr ret = new WStr(MaxPlusPINVOKE.Modifier_GetName(swigCPtr, localized), true);
    return ret;
  }

  public void SetName(WStr n) {
    MaxPlusPINVOKE.Modifier_SetName(swigCPtr, WStr.getCPtr(n));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The Mod, InViews and InRender pairs are read back through IsEnabled, IsEnabledInViews and
  /// IsEnabledInRender, which return the native int rather than bool. DisableModApps and
  /// EnableModApps have no matching query here.
  /// </summary>
  public void DisableModApps() {
    MaxPlusPINVOKE.Modifier_DisableModApps(swigCPtr);
  }

  public void EnableModApps() {
    MaxPlusPINVOKE.Modifier_EnableModApps(swigCPtr);
  }

  public void DisableMod() {
    MaxPlusPINVOKE.Modifier_DisableMod(swigCPtr);
  }

  public void EnableMod() {
    MaxPlusPINVOKE.Modifier_EnableMod(swigCPtr);
  }

  public int IsEnabled() {
    int ret = MaxPlusPINVOKE.Modifier_IsEnabled(swigCPtr);
    return ret;
  }

  public void DisableModInViews() {
    MaxPlusPINVOKE.Modifier_DisableModInViews(swigCPtr);
  }

  public void EnableModInViews() {
    MaxPlusPINVOKE.Modifier_EnableModInViews(swigCPtr);
  }

  public int IsEnabledInViews() {
    int ret = MaxPlusPINVOKE.Modifier_IsEnabledInViews(swigCPtr);
    return ret;
  }

  public void DisableModInRender() {
    MaxPlusPINVOKE.Modifier_DisableModInRender(swigCPtr);
  }

  public void EnableModInRender() {
    MaxPlusPINVOKE.Modifier_EnableModInRender(swigCPtr);
  }

  public int IsEnabledInRender() {
    int ret = MaxPlusPINVOKE.Modifier_IsEnabledInRender(swigCPtr);
    return ret;
  }

  /// <summary>
  /// This overload passes the time t, and the one below calls a separate native entry without it;
  /// both return an owning Interval.
  /// </summary>
  public Interval GetLocalValidity(int t) {
    Interval ret = new Interval(MaxPlusPINVOKE.Modifier_GetLocalValidity__SWIG_0(swigCPtr, t), true);
    return ret;
  }

  public Interval GetLocalValidity() {
    Interval ret = new Interval(MaxPlusPINVOKE.Modifier_GetLocalValidity__SWIG_1(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// The native uint is returned unchanged. TotalChannelsUsed and TotalChannelsChanged below call
  /// distinct native entries.
  /// </summary>
  public uint GetChannelsUsed() {
    uint ret = MaxPlusPINVOKE.Modifier_GetChannelsUsed(swigCPtr);
    return ret;
  }

  public uint GetChannelsChanged() {
    uint ret = MaxPlusPINVOKE.Modifier_GetChannelsChanged(swigCPtr);
    return ret;
  }

  public void NotifyInputChanged(Interval changeInt, int partID, uint message, ModContext mc) {
    MaxPlusPINVOKE.Modifier_NotifyInputChanged(swigCPtr, Interval.getCPtr(changeInt), partID, message, ModContext.getCPtr(mc));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool ChangesSelType() {
    bool ret = MaxPlusPINVOKE.Modifier_ChangesSelType(swigCPtr);
    return ret;
  }

  public uint TotalChannelsUsed() {
    uint ret = MaxPlusPINVOKE.Modifier_TotalChannelsUsed(swigCPtr);
    return ret;
  }

  public uint TotalChannelsChanged() {
    uint ret = MaxPlusPINVOKE.Modifier_TotalChannelsChanged(swigCPtr);
    return ret;
  }

  /// <summary>
  /// t is forwarded as an int time. Null wrappers for mc, os or node reach native code as zero
  /// handles through getCPtr, and any native error is rethrown as a managed exception.
  /// </summary>
  public void ModifyObject(int t, ModContext mc, ObjectState os, INode node) {
    MaxPlusPINVOKE.Modifier_ModifyObject(swigCPtr, t, ModContext.getCPtr(mc), ObjectState.getCPtr(os), INode.getCPtr(node));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool DependOnTopology(ModContext mc) {
    bool ret = MaxPlusPINVOKE.Modifier_DependOnTopology(swigCPtr, ModContext.getCPtr(mc));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Class_ID InputType() {
    Class_ID ret = new Class_ID(MaxPlusPINVOKE.Modifier_InputType(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// modIndex wraps a native int pointer that is passed through unchanged, and the returned
  /// IDerivedObject owns its pointer.
  /// </summary>
  public IDerivedObject GetIDerivedObject(ModContext mc, SWIGTYPE_p_int modIndex) {
    IDerivedObject ret = new IDerivedObject(MaxPlusPINVOKE.Modifier_GetIDerivedObject(swigCPtr, ModContext.getCPtr(mc), SWIGTYPE_p_int.getCPtr(modIndex)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Object resolves to the wrapper type in this namespace, not System.Object, since getCPtr is
  /// called on it.
  /// </summary>
  public void CopyAdditionalChannels(Object fromObj, Object toObj) {
    MaxPlusPINVOKE.Modifier_CopyAdditionalChannels(swigCPtr, Object.getCPtr(fromObj), Object.getCPtr(toObj));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
