/*
 * Exposes read-only accessors over a native camera state: orthographic flag, field of view, target
 * distance, horizon line, clip settings and near and far range values. Each getter calls a
 * MaxPlusPINVOKE function with the stored handle and returns the value read at that moment, with
 * no caching. Instances reach native code through getCPtr, as in CameraObject.EvalCameraState, and
 * Dispose frees the native state only when the wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Max.MaxPlus;

public class CameraState : Autodesk.Max.MaxPlus.Wrapper {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal new static global::System.Runtime.InteropServices.HandleRef getCPtr(CameraState obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The base receives the upcast pointer while swigCPtr keeps the state-typed one.
  /// </summary>
  internal CameraState(global::System.IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.CameraState_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  ~CameraState() {
    Dispose();
  }

  /// <summary>
  /// Same teardown order as the other wrappers: the flag is cleared before delete_CameraState and
  /// the handle zeroed after, so repeated calls and the finalizer delete at most once.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_CameraState(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static CameraState _CastFrom(Autodesk.Max.MaxPlus.InterfaceServer b) {
    CameraState ret = new CameraState(MaxPlusPINVOKE.CameraState__CastFrom(Autodesk.Max.MaxPlus.InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetIsOrtho() {
    bool ret = MaxPlusPINVOKE.CameraState_GetIsOrtho(swigCPtr);
    return ret;
  }

  public float GetFov() {
    float ret = MaxPlusPINVOKE.CameraState_GetFov(swigCPtr);
    return ret;
  }

  public float GetTDist() {
    float ret = MaxPlusPINVOKE.CameraState_GetTDist(swigCPtr);
    return ret;
  }

  public bool GetHorzLine() {
    bool ret = MaxPlusPINVOKE.CameraState_GetHorzLine(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returned as int here, while CameraObject.GetManualClip returns bool; the native value is
  /// passed through unchanged.
  /// </summary>
  public int GetManualClip() {
    int ret = MaxPlusPINVOKE.CameraState_GetManualClip(swigCPtr);
    return ret;
  }

  public float GetHither() {
    float ret = MaxPlusPINVOKE.CameraState_GetHither(swigCPtr);
    return ret;
  }

  public float GetYon() {
    float ret = MaxPlusPINVOKE.CameraState_GetYon(swigCPtr);
    return ret;
  }

  public float GetNearRange() {
    float ret = MaxPlusPINVOKE.CameraState_GetNearRange(swigCPtr);
    return ret;
  }

  public float GetRarRange() {
    float ret = MaxPlusPINVOKE.CameraState_GetRarRange(swigCPtr);
    return ret;
  }

}
