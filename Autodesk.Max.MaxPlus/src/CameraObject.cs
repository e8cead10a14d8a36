/*
 * Wraps a native camera object so managed code can read and set its projection, field of view,
 * target distance, clipping, environment range and multi-pass effect settings. Each wrapper holds
 * a HandleRef to the native object, and every member forwards to a MaxPlusPINVOKE entry point with
 * that handle, so nothing is cached on the managed side. Calls that pass wrapper arguments check
 * afterwards for an exception the native side left pending, and rethrow it in managed code.
 * Dispose, called directly or from the finalizer, deletes the native object only when this wrapper
 * owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Max.MaxPlus;

public class CameraObject : Autodesk.Max.MaxPlus.Object {
  /// <summary>
  /// Pointer typed as the camera object; the base class keeps its own handle, obtained through the
  /// upcast, to the same native object.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// Hides the base getCPtr so callers get the camera-typed pointer; a null wrapper maps to a zero
  /// handle, which reaches native code as a null pointer.
  /// </summary>
  internal new static global::System.Runtime.InteropServices.HandleRef getCPtr(CameraObject obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The upcast converts cPtr to the base-class pointer before the base constructor stores it;
  /// HandleRef keeps this wrapper reachable for the length of each interop call that uses it.
  /// </summary>
  internal CameraObject(global::System.IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.CameraObject_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  ~CameraObject() {
    Dispose();
  }

  /// <summary>
  /// Runs under a lock so a direct call and the finalizer cannot both delete. The ownership flag is
  /// cleared before delete_CameraObject and the handle is zeroed afterwards, so a second Dispose
  /// skips the delete; base.Dispose then releases the base handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_CameraObject(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static CameraObject _CastFrom(Autodesk.Max.MaxPlus.InterfaceServer b) {
    // The result is wrapped with ownership set to true, so disposing it calls delete_CameraObject
    // on the returned pointer.
    CameraObject ret = new CameraObject(MaxPlusPINVOKE.CameraObject__CastFrom(Autodesk.Max.MaxPlus.InterfaceServer.getCPtr(b)), true);
    // Native code records an exception instead of throwing across the boundary; this check turns
    // it into a managed throw once the call has returned.
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_RefResult EvalCameraState(int time, Autodesk.Max.MaxPlus.Interval valid, CameraState cs) {
    // The returned RefResult is wrapped as owned; valid and cs go in as native pointers, and a
    // null for either becomes a zero pointer.
    SWIGTYPE_p_RefResult ret = new SWIGTYPE_p_RefResult(MaxPlusPINVOKE.CameraObject_EvalCameraState(swigCPtr, time, Autodesk.Max.MaxPlus.Interval.getCPtr(valid), CameraState.getCPtr(cs)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOrtho(bool b) {
    MaxPlusPINVOKE.CameraObject_SetOrtho(swigCPtr, b);
  }

  public bool IsOrtho() {
    bool ret = MaxPlusPINVOKE.CameraObject_IsOrtho(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The two SetFOV overloads call distinct native entry points; the one without t passes no time
  /// value at all.
  /// </summary>
  public void SetFOV(float f, int t) {
    MaxPlusPINVOKE.CameraObject_SetFOV__SWIG_0(swigCPtr, f, t);
  }

  public void SetFOV(float f) {
    MaxPlusPINVOKE.CameraObject_SetFOV__SWIG_1(swigCPtr, f);
  }

  /// <summary>
  /// Three GetFOV overloads map to three native entry points; only this one checks for a pending
  /// exception, as does every member here that passes a wrapper pointer.
  /// </summary>
  public float GetFOV(int t, Autodesk.Max.MaxPlus.Interval valid) {
    float ret = MaxPlusPINVOKE.CameraObject_GetFOV__SWIG_0(swigCPtr, t, Autodesk.Max.MaxPlus.Interval.getCPtr(valid));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GetFOV(int t) {
    float ret = MaxPlusPINVOKE.CameraObject_GetFOV__SWIG_1(swigCPtr, t);
    return ret;
  }

  public float GetFOV() {
    float ret = MaxPlusPINVOKE.CameraObject_GetFOV__SWIG_2(swigCPtr);
    return ret;
  }

  public void SetTDist(float f, int t) {
    MaxPlusPINVOKE.CameraObject_SetTDist__SWIG_0(swigCPtr, f, t);
  }

  public void SetTDist(float f) {
    MaxPlusPINVOKE.CameraObject_SetTDist__SWIG_1(swigCPtr, f);
  }

  public float GetTDist(int t, Autodesk.Max.MaxPlus.Interval valid) {
    float ret = MaxPlusPINVOKE.CameraObject_GetTDist(swigCPtr, t, Autodesk.Max.MaxPlus.Interval.getCPtr(valid));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetManualClip() {
    bool ret = MaxPlusPINVOKE.CameraObject_GetManualClip(swigCPtr);
    return ret;
  }

  public void SetManualClip(bool onOff) {
    MaxPlusPINVOKE.CameraObject_SetManualClip(swigCPtr, onOff);
  }

  /// <summary>
  /// which is handed to native code unchanged; no range check is made on the managed side.
  /// </summary>
  public float GetClipDist(int t, int which, Autodesk.Max.MaxPlus.Interval valid) {
    float ret = MaxPlusPINVOKE.CameraObject_GetClipDist(swigCPtr, t, which, Autodesk.Max.MaxPlus.Interval.getCPtr(valid));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetClipDist(int t, int which, float val) {
    MaxPlusPINVOKE.CameraObject_SetClipDist(swigCPtr, t, which, val);
  }

  /// <summary>
  /// Takes time before which, the same order GetEnvRange uses for t and which.
  /// </summary>
  public void SetEnvRange(int time, int which, float f) {
    MaxPlusPINVOKE.CameraObject_SetEnvRange(swigCPtr, time, which, f);
  }

  public float GetEnvRange(int t, int which, Autodesk.Max.MaxPlus.Interval valid) {
    float ret = MaxPlusPINVOKE.CameraObject_GetEnvRange(swigCPtr, t, which, Autodesk.Max.MaxPlus.Interval.getCPtr(valid));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetEnvDisplay(bool b, bool notify) {
    MaxPlusPINVOKE.CameraObject_SetEnvDisplay__SWIG_0(swigCPtr, b, notify);
  }

  public void SetEnvDisplay(bool b) {
    MaxPlusPINVOKE.CameraObject_SetEnvDisplay__SWIG_1(swigCPtr, b);
  }

  public bool GetEnvDisplay() {
    bool ret = MaxPlusPINVOKE.CameraObject_GetEnvDisplay(swigCPtr);
    return ret;
  }

  public void RenderApertureChanged(int t) {
    MaxPlusPINVOKE.CameraObject_RenderApertureChanged(swigCPtr, t);
  }

  /// <summary>
  /// inode is passed as its native pointer, so a null node becomes a zero pointer.
  /// </summary>
  public void UpdateTargDistance(int t, Autodesk.Max.MaxPlus.INode inode) {
    MaxPlusPINVOKE.CameraObject_UpdateTargDistance(swigCPtr, t, Autodesk.Max.MaxPlus.INode.getCPtr(inode));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetMultiPassEffectEnabled(int t, bool enabled) {
    MaxPlusPINVOKE.CameraObject_SetMultiPassEffectEnabled(swigCPtr, t, enabled);
  }

  public bool GetMultiPassEffectEnabled(int t, Autodesk.Max.MaxPlus.Interval valid) {
    bool ret = MaxPlusPINVOKE.CameraObject_GetMultiPassEffectEnabled(swigCPtr, t, Autodesk.Max.MaxPlus.Interval.getCPtr(valid));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMultiPassEffectPerPass(bool enabled) {
    MaxPlusPINVOKE.CameraObject_SetMultiPassEffectPerPass(swigCPtr, enabled);
  }

  public bool GetMultiPassEffectPerPass() {
    bool ret = MaxPlusPINVOKE.CameraObject_GetMultiPassEffectPerPass(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns the native result as is; only the effect's pointer is passed, so the effect wrapper
  /// keeps its own ownership flag.
  /// </summary>
  public bool SetMultiPassCameraEffect(Autodesk.Max.MaxPlus.IMultiPassCameraEffect effect) {
    bool ret = MaxPlusPINVOKE.CameraObject_SetMultiPassCameraEffect(swigCPtr, Autodesk.Max.MaxPlus.IMultiPassCameraEffect.getCPtr(effect));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Autodesk.Max.MaxPlus.IMultiPassCameraEffect GetMultiPassCameraEffect() {
    // Wrapped with ownership set to true, so each call yields a new wrapper that treats the
    // returned effect as its own.
    Autodesk.Max.MaxPlus.IMultiPassCameraEffect ret = new Autodesk.Max.MaxPlus.IMultiPassCameraEffect(MaxPlusPINVOKE.CameraObject_GetMultiPassCameraEffect(swigCPtr), true);
    return ret;
  }

}
