/*
 * Wraps a native general light and adds to LightObject spot and directional queries. It also
 * covers contrast, near attenuation, light type, map bias, atmospheric shadows, shadow colour,
 * multiplier and projection map, decay, diffuse softness, affect diffuse and specular,
 * ambient-only, and the hotspot, falloff and colour controllers. It keeps its own pointer here
 * while LightObject holds the upcast one, and Dispose deletes this level first. Animatable values
 * usually come as a setter with a time, a setter without one, and a getter taking a time and an
 * Interval. Calls that pass an Interval or another wrapped object rethrow pending native
 * exceptions.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class GenLight : LightObject {
  /// <summary>
  /// Pointer at the GenLight level. The LightObject base keeps the upcast pointer that was passed
  /// to its constructor.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base is initialised with the pointer from GenLight_SWIGUpcast, and only afterwards is this
  /// level's handle set from cPtr.
  /// </summary>
  internal GenLight(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.GenLight_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(GenLight obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GenLight() {
    Dispose();
  }

  /// <summary>
  /// Deletes through delete_GenLight when owned, then zeroes this handle. It clears the shared
  /// ownership flag before base.Dispose runs.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_GenLight(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
  /// <summary>
  /// Wraps the pointer returned by GenLight__CastFrom as owning. A null b becomes a zero handle.
  /// </summary>
  public static GenLight _CastFrom(InterfaceServer b) {
    GenLight ret = new GenLight(MaxPlusPINVOKE.GenLight__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsSpot() {
    return MaxPlusPINVOKE.GenLight_IsSpot(swigCPtr);
  }

  public bool IsDir() {
    return MaxPlusPINVOKE.GenLight_IsDir(swigCPtr);
  }

  /// <summary>
  /// This is the time-taking form. SetContrast(f) below calls a distinct native entry that takes no
  /// time value.
  /// </summary>
  public void SetContrast(float f, int time) {
    MaxPlusPINVOKE.GenLight_SetContrast__SWIG_0(swigCPtr, f, time);
  }

  public void SetContrast(float f) {
    MaxPlusPINVOKE.GenLight_SetContrast__SWIG_1(swigCPtr, f);
  }

  /// <summary>
  /// valid goes to native code by handle together with t. The float is returned only when no native
  /// exception is pending.
  /// </summary>
  public float GetContrast(int t, Interval valid) {
    float ret = MaxPlusPINVOKE.GenLight_GetContrast(swigCPtr, t, Interval.getCPtr(valid));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetUseAttenNear(bool s) {
    MaxPlusPINVOKE.GenLight_SetUseAttenNear(swigCPtr, s);
  }

  public bool GetUseAttenNear() {
    return MaxPlusPINVOKE.GenLight_GetUseAttenNear(swigCPtr);
  }

  public void SetAttenNearDisplay(bool s) {
    MaxPlusPINVOKE.GenLight_SetAttenNearDisplay(swigCPtr, s);
  }

  public bool GetAttenNearDisplay() {
    return MaxPlusPINVOKE.GenLight_GetAttenNearDisplay(swigCPtr);
  }

  public int GetLightType() {
    return MaxPlusPINVOKE.GenLight_GetLightType(swigCPtr);
  }

  public void SetLightType(int tp) {
    MaxPlusPINVOKE.GenLight_SetLightType(swigCPtr, tp);
  }

  /// <summary>
  /// Takes an int, unlike the float setters around it, and passes it through unchecked.
  /// </summary>
  public void SetAbsMapBias(int a) {
    MaxPlusPINVOKE.GenLight_SetAbsMapBias(swigCPtr, a);
  }

  /// <summary>
  /// The atmospheric shadow flag follows the pattern with a time and without a time. The getters
  /// below take at most a time and no Interval.
  /// </summary>
  public void SetAtmosShadows(bool onOff, int t) {
    MaxPlusPINVOKE.GenLight_SetAtmosShadows__SWIG_0(swigCPtr, onOff, t);
  }

  public void SetAtmosShadows(bool onOff) {
    MaxPlusPINVOKE.GenLight_SetAtmosShadows__SWIG_1(swigCPtr, onOff);
  }

  /// <summary>
  /// Boolean getters with only a time pass no wrapped object, so no pending-exception check follows
  /// them.
  /// </summary>
  public bool GetAtmosShadows(int t) {
    return MaxPlusPINVOKE.GenLight_GetAtmosShadows__SWIG_0(swigCPtr, t);
  }

  public bool GetAtmosShadows() {
    return MaxPlusPINVOKE.GenLight_GetAtmosShadows__SWIG_1(swigCPtr);
  }

  public void SetAtmosOpacity(float f, int t) {
    MaxPlusPINVOKE.GenLight_SetAtmosOpacity__SWIG_0(swigCPtr, f, t);
  }

  public void SetAtmosOpacity(float f) {
    MaxPlusPINVOKE.GenLight_SetAtmosOpacity__SWIG_1(swigCPtr, f);
  }

  /// <summary>
  /// Like GetContrast, opacity is read at time t with valid passed by handle, and a pending native
  /// exception is thrown instead of returning.
  /// </summary>
  public float GetAtmosOpacity(int t, Interval valid) {
    float ret = MaxPlusPINVOKE.GenLight_GetAtmosOpacity(swigCPtr, t, Interval.getCPtr(valid));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAtmosColAmt(float f, int t) {
    MaxPlusPINVOKE.GenLight_SetAtmosColAmt__SWIG_0(swigCPtr, f, t);
  }

  public void SetAtmosColAmt(float f) {
    MaxPlusPINVOKE.GenLight_SetAtmosColAmt__SWIG_1(swigCPtr, f);
  }

  public float GetAtmosColAmt(int t, Interval valid) {
    float ret = MaxPlusPINVOKE.GenLight_GetAtmosColAmt(swigCPtr, t, Interval.getCPtr(valid));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetUseShadowColorMap(bool onOff, int t) {
    MaxPlusPINVOKE.GenLight_SetUseShadowColorMap__SWIG_0(swigCPtr, onOff, t);
  }

  public void SetUseShadowColorMap(bool onOff) {
    MaxPlusPINVOKE.GenLight_SetUseShadowColorMap__SWIG_1(swigCPtr, onOff);
  }

  public bool GetUseShadowColorMap(int t) {
    return MaxPlusPINVOKE.GenLight_GetUseShadowColorMap__SWIG_0(swigCPtr, t);
  }

  public bool GetUseShadowColorMap() {
    return MaxPlusPINVOKE.GenLight_GetUseShadowColorMap__SWIG_1(swigCPtr);
  }

  public void SetOvershoot(bool a) {
    MaxPlusPINVOKE.GenLight_SetOvershoot(swigCPtr, a);
  }

  /// <summary>
  /// Hands the controller over by handle and returns the native success flag. If a native exception
  /// is pending, that exception is thrown instead.
  /// </summary>
  public bool SetHotSpotControl(Control c) {
    bool ret = MaxPlusPINVOKE.GenLight_SetHotSpotControl(swigCPtr, Control.getCPtr(c));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool SetFalloffControl(Control c) {
    bool ret = MaxPlusPINVOKE.GenLight_SetFalloffControl(swigCPtr, Control.getCPtr(c));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool SetColorControl(Control c) {
    bool ret = MaxPlusPINVOKE.GenLight_SetColorControl(swigCPtr, Control.getCPtr(c));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call builds a new owning Control wrapper for the returned pointer, so two calls give two
  /// separate C# objects.
  /// </summary>
  public Control GetHotSpotControl() {
    return new Control(MaxPlusPINVOKE.GenLight_GetHotSpotControl(swigCPtr), true);
  }

  public Control GetFalloffControl() {
    return new Control(MaxPlusPINVOKE.GenLight_GetFalloffControl(swigCPtr), true);
  }

  public Control GetColorControl() {
    return new Control(MaxPlusPINVOKE.GenLight_GetColorControl(swigCPtr), true);
  }

  public void SetAffectDiffuse(bool onOff) {
    MaxPlusPINVOKE.GenLight_SetAffectDiffuse(swigCPtr, onOff);
  }

  public bool GetAffectDiffuse() {
    return MaxPlusPINVOKE.GenLight_GetAffectDiffuse(swigCPtr);
  }

  public void SetAffectSpecular(bool onOff) {
    MaxPlusPINVOKE.GenLight_SetAffectSpecular(swigCPtr, onOff);
  }

  public bool GetAffectSpecular() {
    return MaxPlusPINVOKE.GenLight_GetAffectSpecular(swigCPtr);
  }

  public void SetDecayType(bool onOff) {
    MaxPlusPINVOKE.GenLight_SetDecayType(swigCPtr, onOff);
  }

  public bool GetDecayType() {
    return MaxPlusPINVOKE.GenLight_GetDecayType(swigCPtr);
  }

  /// <summary>
  /// Decay radius uses the same time and no-time pair. The no-time form reaches
  /// GenLight_SetDecayRadius__SWIG_1.
  /// </summary>
  public void SetDecayRadius(float f, int time) {
    MaxPlusPINVOKE.GenLight_SetDecayRadius__SWIG_0(swigCPtr, f, time);
  }

  public void SetDecayRadius(float f) {
    MaxPlusPINVOKE.GenLight_SetDecayRadius__SWIG_1(swigCPtr, f);
  }

  public float GetDecayRadius(int t, Interval valid) {
    float ret = MaxPlusPINVOKE.GenLight_GetDecayRadius(swigCPtr, t, Interval.getCPtr(valid));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDiffuseSoft(float f, int time) {
    MaxPlusPINVOKE.GenLight_SetDiffuseSoft__SWIG_0(swigCPtr, f, time);
  }

  public void SetDiffuseSoft(float f) {
    MaxPlusPINVOKE.GenLight_SetDiffuseSoft__SWIG_1(swigCPtr, f);
  }

  public float GetDiffuseSoft(int t, Interval valid) {
    float ret = MaxPlusPINVOKE.GenLight_GetDiffuseSoft(swigCPtr, t, Interval.getCPtr(valid));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// rgb is passed by handle with time t, and any pending native exception is rethrown after the
  /// call.
  /// </summary>
  public void SetShadColor(Point3 rgb, int t) {
    MaxPlusPINVOKE.GenLight_SetShadColor__SWIG_0(swigCPtr, Point3.getCPtr(rgb), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetShadColor(Point3 rgb) {
    MaxPlusPINVOKE.GenLight_SetShadColor__SWIG_1(swigCPtr, Point3.getCPtr(rgb));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds an owning Point3 wrapper from the native result and then checks for a pending native
  /// exception before returning it.
  /// </summary>
  public Point3 GetShadColor(int t, Interval valid) {
    Point3 ret = new Point3(MaxPlusPINVOKE.GenLight_GetShadColor(swigCPtr, t, Interval.getCPtr(valid)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetLightAffectsShadow() {
    return MaxPlusPINVOKE.GenLight_GetLightAffectsShadow(swigCPtr);
  }

  public void SetLightAffectsShadow(bool b) {
    MaxPlusPINVOKE.GenLight_SetLightAffectsShadow(swigCPtr, b);
  }

  /// <summary>
  /// The multiplier overloads follow the same time and no-time pair as the other animatable
  /// setters.
  /// </summary>
  public void SetShadMult(float m, int t) {
    MaxPlusPINVOKE.GenLight_SetShadMult__SWIG_0(swigCPtr, m, t);
  }

  public void SetShadMult(float m) {
    MaxPlusPINVOKE.GenLight_SetShadMult__SWIG_1(swigCPtr, m);
  }

  public float GetShadMult(int t, Interval valid) {
    float ret = MaxPlusPINVOKE.GenLight_GetShadMult(swigCPtr, t, Interval.getCPtr(valid));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new owning Texmap wrapper around whatever pointer the native call gives.
  /// </summary>
  public Texmap GetShadowProjMap() {
    return new Texmap(MaxPlusPINVOKE.GenLight_GetShadowProjMap(swigCPtr), true);
  }

  /// <summary>
  /// pmap is passed by handle, and a pending native exception is rethrown after the call.
  /// </summary>
  public void SetShadowProjMap(Texmap pmap) {
    MaxPlusPINVOKE.GenLight_SetShadowProjMap(swigCPtr, Texmap.getCPtr(pmap));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A plain flag with no time argument and no pending-exception check, read back by
  /// GetAmbientOnly.
  /// </summary>
  public void SetAmbientOnly(bool onOff) {
    MaxPlusPINVOKE.GenLight_SetAmbientOnly(swigCPtr, onOff);
  }

  public bool GetAmbientOnly() {
    return MaxPlusPINVOKE.GenLight_GetAmbientOnly(swigCPtr);
  }

}

}
