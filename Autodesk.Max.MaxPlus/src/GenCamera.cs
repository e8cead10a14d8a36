/*
 * Wraps a native general camera and adds to CameraObject its cone and horizon-line display flags,
 * field-of-view type and controller, camera type, and depth-of-field enable and f-stop. It keeps
 * its own native pointer while the base gets the upcast one, and disposal deletes this level
 * before calling base.Dispose. Time-dependent setters come in pairs: one passes a time t, and the
 * other omits it and calls a separate native entry. Calls that pass a Control or Interval rethrow
 * pending native exceptions.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class GenCamera : CameraObject {
  private HandleRef swigCPtr;

  internal GenCamera(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.GenCamera_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(GenCamera obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GenCamera() {
    Dispose();
  }

  /// <summary>
  /// Clears the inherited ownership flag before base.Dispose, so the base sees it as already false.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_GenCamera(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
  /// <summary>
  /// The returned camera owns the pointer given by GenCamera__CastFrom, and a null b becomes a zero
  /// handle.
  /// </summary>
  public static GenCamera _CastFrom(InterfaceServer b) {
    GenCamera ret = new GenCamera(MaxPlusPINVOKE.GenCamera__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Called on an existing camera. The int type is passed through unchecked, and the new camera
  /// comes back as an owning wrapper.
  /// </summary>
  public GenCamera NewCamera(int type) {
    return new GenCamera(MaxPlusPINVOKE.GenCamera_NewCamera(swigCPtr, type), true);
  }

  public void SetConeState(bool s) {
    MaxPlusPINVOKE.GenCamera_SetConeState(swigCPtr, s);
  }

  public bool GetConeState() {
    return MaxPlusPINVOKE.GenCamera_GetConeState(swigCPtr);
  }

  public void SetHorizontalLineState(bool s) {
    MaxPlusPINVOKE.GenCamera_SetHorizontalLineState(swigCPtr, s);
  }

  public bool GetHorizontalLineState() {
    return MaxPlusPINVOKE.GenCamera_GetHorizontalLineState(swigCPtr);
  }

  public void Enable(bool enab) {
    MaxPlusPINVOKE.GenCamera_Enable(swigCPtr, enab);
  }

  public void SetFOVType(int ft) {
    MaxPlusPINVOKE.GenCamera_SetFOVType(swigCPtr, ft);
  }

  public int GetFOVType() {
    return MaxPlusPINVOKE.GenCamera_GetFOVType(swigCPtr);
  }

  /// <summary>
  /// Returns the native success flag, but a pending native exception is thrown in place of that
  /// result.
  /// </summary>
  public bool SetFOVControl(Control c) {
    bool ret = MaxPlusPINVOKE.GenCamera_SetFOVControl(swigCPtr, Control.getCPtr(c));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call yields a new owning Control wrapper for the returned pointer.
  /// </summary>
  public Control GetFOVControl() {
    return new Control(MaxPlusPINVOKE.GenCamera_GetFOVControl(swigCPtr), true);
  }

  public int GetCameraType() {
    return MaxPlusPINVOKE.GenCamera_GetCameraType(swigCPtr);
  }

  public void SetCameraType(int tp) {
    MaxPlusPINVOKE.GenCamera_SetCameraType(swigCPtr, tp);
  }

  /// <summary>
  /// The overload without t calls a different native entry, GenCamera_SetDOFEnable__SWIG_1, that
  /// takes no time value.
  /// </summary>
  public void SetDOFEnable(bool onOff, int t) {
    MaxPlusPINVOKE.GenCamera_SetDOFEnable__SWIG_0(swigCPtr, onOff, t);
  }

  public void SetDOFEnable(bool onOff) {
    MaxPlusPINVOKE.GenCamera_SetDOFEnable__SWIG_1(swigCPtr, onOff);
  }

  /// <summary>
  /// valid is passed by handle together with time t. The bool is returned only if no native
  /// exception is pending.
  /// </summary>
  public bool GetDOFEnable(int t, Interval valid) {
    bool ret = MaxPlusPINVOKE.GenCamera_GetDOFEnable(swigCPtr, t, Interval.getCPtr(valid));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDOFFStop(float fs, int t) {
    MaxPlusPINVOKE.GenCamera_SetDOFFStop__SWIG_0(swigCPtr, fs, t);
  }

  public void SetDOFFStop(float fs) {
    MaxPlusPINVOKE.GenCamera_SetDOFFStop__SWIG_1(swigCPtr, fs);
  }

  /// <summary>
  /// Same pattern as GetDOFEnable: t and valid go to native code, and the float is returned only
  /// when no exception is pending.
  /// </summary>
  public float GetDOFFStop(int t, Interval valid) {
    float ret = MaxPlusPINVOKE.GenCamera_GetDOFFStop(swigCPtr, t, Interval.getCPtr(valid));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
