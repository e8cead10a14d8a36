/*
 * Wraps a native layer object in a managed class: each public method passes the stored handle and
 * its arguments to a matching MaxPlusPINVOKE entry point and returns the native result unchanged.
 * Objects, strings and intervals cross the boundary as HandleRefs taken from their own getCPtr.
 * Results that are objects come back in new WStr or INodeList wrappers built with the ownership
 * flag set to true. Calls that pass such a handle check SWIGPendingException afterwards and
 * rethrow any error raised natively, while calls with only value arguments skip that check. The
 * handle stays valid until Dispose or the finalizer zeroes it, and from then on calls pass a zero
 * handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Max.MaxPlus {

public class Layer : ReferenceTarget {
  /// <summary>
  /// Pointer to the native object as a Layer, kept separate from the upcast pointer handed to the
  /// base class; Dispose zeroes it, so a second release finds nothing to delete.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by Layer_SWIGUpcast, while this class keeps the
  /// unconverted one, so each level calls native code with the pointer form it was built for.
  /// cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  internal Layer(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.Layer_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers hand a Layer to native code. A null Layer becomes a zero handle instead of
  /// throwing NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(Layer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose only for objects never disposed explicitly, since Dispose suppresses finalization
  /// once it has run.
  /// </summary>
  ~Layer() {
    Dispose();
  }

  public override void Dispose() {
    // Locking on the instance serializes concurrent Dispose calls, so at most one of them can
    // reach delete_Layer for this pointer.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete so that a repeated or re-entrant call finds ownership
          // already given up; the flag is also false by the time base.Dispose runs.
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Layer(swigCPtr);
        }
        // Non-owning wrappers skip the delete but are still detached here, and every later Dispose
        // skips this whole block.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // The base level is released last, after this level has dropped its own pointer.
      base.Dispose();
    }
  }

  /// <summary>
  /// Asks native code to convert an InterfaceServer into a layer and wraps the result as owning, so
  /// disposing the returned Layer calls delete_Layer on it. The exception check runs after the
  /// wrapper is built, so a native error is thrown instead of returned.
  /// </summary>
  new public static Layer _CastFrom(InterfaceServer b) {
    Layer ret = new Layer(MaxPlusPINVOKE.Layer__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native success flag. A null node is sent as a zero handle through INode.getCPtr,
  /// and DeleteFromLayer below works the same way.
  /// </summary>
  public bool AddToLayer(INode rtarg) {
    bool ret = MaxPlusPINVOKE.Layer_AddToLayer(swigCPtr, INode.getCPtr(rtarg));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool DeleteFromLayer(INode rtarg) {
    bool ret = MaxPlusPINVOKE.Layer_DeleteFromLayer(swigCPtr, INode.getCPtr(rtarg));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetName(WStr name) {
    MaxPlusPINVOKE.Layer_SetName(swigCPtr, WStr.getCPtr(name));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The name comes back in a new WStr built with ownership true; unlike SetName, no
  /// pending-exception check follows.
  /// </summary>
  public WStr GetName() {
    WStr ret = new WStr(MaxPlusPINVOKE.Layer_GetName(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// The colour travels as a raw uint with no conversion on this side; GetWireColor returns it the
  /// same way.
  /// </summary>
  public void SetWireColor(uint newcol) {
    MaxPlusPINVOKE.Layer_SetWireColor(swigCPtr, newcol);
  }

  public uint GetWireColor() {
    uint ret = MaxPlusPINVOKE.Layer_GetWireColor(swigCPtr);
    return ret;
  }

  public void Hide(bool onOff) {
    MaxPlusPINVOKE.Layer_Hide(swigCPtr, onOff);
  }

  public bool IsHidden() {
    bool ret = MaxPlusPINVOKE.Layer_IsHidden(swigCPtr);
    return ret;
  }

  public void Freeze(bool onOff) {
    MaxPlusPINVOKE.Layer_Freeze(swigCPtr, onOff);
  }

  public bool IsFrozen() {
    bool ret = MaxPlusPINVOKE.Layer_IsFrozen(swigCPtr);
    return ret;
  }

  public void SetRenderable(bool onOff) {
    MaxPlusPINVOKE.Layer_SetRenderable(swigCPtr, onOff);
  }

  public bool Renderable() {
    bool ret = MaxPlusPINVOKE.Layer_Renderable(swigCPtr);
    return ret;
  }

  public void SetPrimaryVisibility(bool onOff) {
    MaxPlusPINVOKE.Layer_SetPrimaryVisibility(swigCPtr, onOff);
  }

  public bool GetPrimaryVisibility() {
    bool ret = MaxPlusPINVOKE.Layer_GetPrimaryVisibility(swigCPtr);
    return ret;
  }

  public void SetSecondaryVisibility(bool onOff) {
    MaxPlusPINVOKE.Layer_SetSecondaryVisibility(swigCPtr, onOff);
  }

  public bool GetSecondaryVisibility() {
    bool ret = MaxPlusPINVOKE.Layer_GetSecondaryVisibility(swigCPtr);
    return ret;
  }

  public void XRayMtl(bool onOff) {
    MaxPlusPINVOKE.Layer_XRayMtl(swigCPtr, onOff);
  }

  public bool HasXRayMtl() {
    bool ret = MaxPlusPINVOKE.Layer_HasXRayMtl(swigCPtr);
    return ret;
  }

  public void IgnoreExtents(bool onOff) {
    MaxPlusPINVOKE.Layer_IgnoreExtents(swigCPtr, onOff);
  }

  public bool GetIgnoreExtents() {
    bool ret = MaxPlusPINVOKE.Layer_GetIgnoreExtents(swigCPtr);
    return ret;
  }

  public void BoxMode(bool onOff) {
    MaxPlusPINVOKE.Layer_BoxMode(swigCPtr, onOff);
  }

  public bool GetBoxMode() {
    bool ret = MaxPlusPINVOKE.Layer_GetBoxMode(swigCPtr);
    return ret;
  }

  public void AllEdges(bool onOff) {
    MaxPlusPINVOKE.Layer_AllEdges(swigCPtr, onOff);
  }

  public bool GetAllEdges() {
    bool ret = MaxPlusPINVOKE.Layer_GetAllEdges(swigCPtr);
    return ret;
  }

  public void VertTicks(bool onOff) {
    MaxPlusPINVOKE.Layer_VertTicks(swigCPtr, onOff);
  }

  public bool GetVertTicks() {
    bool ret = MaxPlusPINVOKE.Layer_GetVertTicks(swigCPtr);
    return ret;
  }

  public void BackCull(bool onOff) {
    MaxPlusPINVOKE.Layer_BackCull(swigCPtr, onOff);
  }

  public bool GetBackCull() {
    bool ret = MaxPlusPINVOKE.Layer_GetBackCull(swigCPtr);
    return ret;
  }

  public void SetCVertMode(bool onOff) {
    MaxPlusPINVOKE.Layer_SetCVertMode(swigCPtr, onOff);
  }

  public bool GetCVertMode() {
    bool ret = MaxPlusPINVOKE.Layer_GetCVertMode(swigCPtr);
    return ret;
  }

  public void SetShadeCVerts(bool onOff) {
    MaxPlusPINVOKE.Layer_SetShadeCVerts(swigCPtr, onOff);
  }

  public bool GetShadeCVerts() {
    bool ret = MaxPlusPINVOKE.Layer_GetShadeCVerts(swigCPtr);
    return ret;
  }

  public void SetCastShadows(bool onOff) {
    MaxPlusPINVOKE.Layer_SetCastShadows(swigCPtr, onOff);
  }

  public bool CastShadows() {
    bool ret = MaxPlusPINVOKE.Layer_CastShadows(swigCPtr);
    return ret;
  }

  public void SetRcvShadows(bool onOff) {
    MaxPlusPINVOKE.Layer_SetRcvShadows(swigCPtr, onOff);
  }

  public bool RcvShadows() {
    bool ret = MaxPlusPINVOKE.Layer_RcvShadows(swigCPtr);
    return ret;
  }

  public void SetApplyAtmospherics(bool onOff) {
    MaxPlusPINVOKE.Layer_SetApplyAtmospherics(swigCPtr, onOff);
  }

  public bool ApplyAtmospherics() {
    bool ret = MaxPlusPINVOKE.Layer_ApplyAtmospherics(swigCPtr);
    return ret;
  }

  /// <summary>
  /// kind is forwarded unchecked, and MotionBlur reads back whatever int native code holds.
  /// </summary>
  public void SetMotionBlur(int kind) {
    MaxPlusPINVOKE.Layer_SetMotionBlur(swigCPtr, kind);
  }

  public int MotionBlur() {
    int ret = MaxPlusPINVOKE.Layer_MotionBlur(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Parameterless form; the overload taking oldlimits calls a separate native entry,
  /// Layer_GetRenderFlags__SWIG_1.
  /// </summary>
  public int GetRenderFlags() {
    int ret = MaxPlusPINVOKE.Layer_GetRenderFlags__SWIG_0(swigCPtr);
    return ret;
  }

  public void SetRenderFlags(int flags) {
    MaxPlusPINVOKE.Layer_SetRenderFlags(swigCPtr, flags);
  }

  public int GetDisplayFlags() {
    int ret = MaxPlusPINVOKE.Layer_GetDisplayFlags(swigCPtr);
    return ret;
  }

  public bool Used() {
    bool ret = MaxPlusPINVOKE.Layer_Used(swigCPtr);
    return ret;
  }

  /// <summary>
  /// GetFlag and GetFlag2 send the same mask to different native entry points and return their
  /// answers as bool.
  /// </summary>
  public bool GetFlag(int mask) {
    bool ret = MaxPlusPINVOKE.Layer_GetFlag(swigCPtr, mask);
    return ret;
  }

  public bool GetFlag2(int mask) {
    bool ret = MaxPlusPINVOKE.Layer_GetFlag2(swigCPtr, mask);
    return ret;
  }

  public void UpdateSelectionSet() {
    MaxPlusPINVOKE.Layer_UpdateSelectionSet(swigCPtr);
  }

  public int GetRenderFlags(int oldlimits) {
    int ret = MaxPlusPINVOKE.Layer_GetRenderFlags__SWIG_1(swigCPtr, oldlimits);
    return ret;
  }

  public void SetInheritVisibility(bool onOff) {
    MaxPlusPINVOKE.Layer_SetInheritVisibility(swigCPtr, onOff);
  }

  public bool GetInheritVisibility() {
    bool ret = MaxPlusPINVOKE.Layer_GetInheritVisibility(swigCPtr);
    return ret;
  }

  /// <summary>
  /// This form also forwards temp; the one-argument overload calls Layer_Trajectory__SWIG_1, which
  /// takes no temp.
  /// </summary>
  public void Trajectory(bool onOff, bool temp) {
    MaxPlusPINVOKE.Layer_Trajectory__SWIG_0(swigCPtr, onOff, temp);
  }

  public void Trajectory(bool onOff) {
    MaxPlusPINVOKE.Layer_Trajectory__SWIG_1(swigCPtr, onOff);
  }

  public bool GetTrajectory() {
    bool ret = MaxPlusPINVOKE.Layer_GetTrajectory(swigCPtr);
    return ret;
  }

  public void SelectObjects() {
    MaxPlusPINVOKE.Layer_SelectObjects(swigCPtr);
  }

  /// <summary>
  /// Each SetVisibility overload has its own native entry; the one-argument form calls
  /// Layer_SetVisibility__SWIG_1 without t.
  /// </summary>
  public void SetVisibility(float vis, int t) {
    MaxPlusPINVOKE.Layer_SetVisibility__SWIG_0(swigCPtr, vis, t);
  }

  public void SetVisibility(float vis) {
    MaxPlusPINVOKE.Layer_SetVisibility__SWIG_1(swigCPtr, vis);
  }

  /// <summary>
  /// Of the three GetVisibility overloads, only this one passes a handle, from Interval.getCPtr, so
  /// only it checks for a pending exception; a null valid becomes a zero handle.
  /// </summary>
  public float GetVisibility(int t, Interval valid) {
    float ret = MaxPlusPINVOKE.Layer_GetVisibility__SWIG_0(swigCPtr, t, Interval.getCPtr(valid));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GetVisibility(int t) {
    float ret = MaxPlusPINVOKE.Layer_GetVisibility__SWIG_1(swigCPtr, t);
    return ret;
  }

  public float GetVisibility() {
    float ret = MaxPlusPINVOKE.Layer_GetVisibility__SWIG_2(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Like the blur multiplier setters and the motion-blur on/off pair below, the overload without t
  /// calls a distinct native entry instead of passing a default.
  /// </summary>
  public float GetImageBlurMultiplier(int t) {
    float ret = MaxPlusPINVOKE.Layer_GetImageBlurMultiplier__SWIG_0(swigCPtr, t);
    return ret;
  }

  public float GetImageBlurMultiplier() {
    float ret = MaxPlusPINVOKE.Layer_GetImageBlurMultiplier__SWIG_1(swigCPtr);
    return ret;
  }

  public void SetImageBlurMultiplier(float m, int t) {
    MaxPlusPINVOKE.Layer_SetImageBlurMultiplier__SWIG_0(swigCPtr, m, t);
  }

  public void SetImageBlurMultiplier(float m) {
    MaxPlusPINVOKE.Layer_SetImageBlurMultiplier__SWIG_1(swigCPtr, m);
  }

  public bool GetMotionBlurOnOff(int t) {
    bool ret = MaxPlusPINVOKE.Layer_GetMotionBlurOnOff__SWIG_0(swigCPtr, t);
    return ret;
  }

  public bool GetMotionBlurOnOff() {
    bool ret = MaxPlusPINVOKE.Layer_GetMotionBlurOnOff__SWIG_1(swigCPtr);
    return ret;
  }

  public void SetMotionBlurOnOff(bool m, int t) {
    MaxPlusPINVOKE.Layer_SetMotionBlurOnOff__SWIG_0(swigCPtr, m, t);
  }

  public void SetMotionBlurOnOff(bool m) {
    MaxPlusPINVOKE.Layer_SetMotionBlurOnOff__SWIG_1(swigCPtr, m);
  }

  public bool IsHiddenByVisControl() {
    bool ret = MaxPlusPINVOKE.Layer_IsHiddenByVisControl(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Same pattern as GetVisibility: only the Interval overload checks for a pending exception.
  /// </summary>
  public float GetLocalVisibility(int t, Interval valid) {
    float ret = MaxPlusPINVOKE.Layer_GetLocalVisibility__SWIG_0(swigCPtr, t, Interval.getCPtr(valid));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GetLocalVisibility(int t) {
    float ret = MaxPlusPINVOKE.Layer_GetLocalVisibility__SWIG_1(swigCPtr, t);
    return ret;
  }

  public float GetLocalVisibility() {
    float ret = MaxPlusPINVOKE.Layer_GetLocalVisibility__SWIG_2(swigCPtr);
    return ret;
  }

  public void SetShowFrozenWithMtl(bool onOff) {
    MaxPlusPINVOKE.Layer_SetShowFrozenWithMtl(swigCPtr, onOff);
  }

  public bool ShowFrozenWithMtl() {
    bool ret = MaxPlusPINVOKE.Layer_ShowFrozenWithMtl(swigCPtr);
    return ret;
  }

  public void SetRenderOccluded(bool onOff) {
    MaxPlusPINVOKE.Layer_SetRenderOccluded(swigCPtr, onOff);
  }

  /// <summary>
  /// Returns int although SetRenderOccluded takes a bool; the native value is passed through
  /// without being narrowed to bool.
  /// </summary>
  public int GetRenderOccluded() {
    int ret = MaxPlusPINVOKE.Layer_GetRenderOccluded(swigCPtr);
    return ret;
  }

  public bool HasObjects() {
    bool ret = MaxPlusPINVOKE.Layer_HasObjects(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The list is wrapped with ownership true, so its INodeList wrapper is responsible for the
  /// native list it receives.
  /// </summary>
  public INodeList GetNodes() {
    INodeList ret = new INodeList(MaxPlusPINVOKE.Layer_GetNodes(swigCPtr), true);
    return ret;
  }

}

}
