/*
 * Wraps a native light object so managed code can read and set its parameters, each public method
 * forwarding to one MaxPlusPINVOKE entry point through the handle held in swigCPtr. The wrapper's
 * lifetime follows the ownership flag inherited from Object: when it is set, Dispose deletes the
 * native light once and then zeroes the handle, and the finalizer goes through the same path.
 * Animatable parameters come as a pair of setters, one taking a time value and one without it,
 * plus a getter that takes a time and an Interval. Calls that pass another wrapper as an argument
 * are followed by a SWIGPendingException check, so an error recorded by the native side is
 * rethrown here; calls passing only primitives have no such check.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class LightObject : Object {
  /// <summary>
  /// Pointer typed for the LightObject entry points; Dispose zeroes it, so any call made afterwards
  /// hands a zero pointer to native code.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by LightObject_SWIGUpcast, while swigCPtr keeps the
  /// pointer as passed in; cMemoryOwn decides whether Dispose later deletes it.
  /// </summary>
  internal LightObject(global::System.IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.LightObject_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls; a null object becomes a zero handle
  /// instead of throwing a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(LightObject obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs the same Dispose, so a wrapper that was never disposed still releases native memory it
  /// owns.
  /// </summary>
  ~LightObject() {
    Dispose();
  }

  /// <summary>
  /// The instance lock keeps an explicit call and the finalizer from both deleting; clearing
  /// swigCMemOwn before delete_LightObject and zeroing the handle afterwards make any repeat call
  /// skip the delete, while SuppressFinalize and base.Dispose run every time.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_LightObject(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Casts on the native side and wraps the result as owned (true); the wrapper exists before the
  /// pending-exception check, so if that check throws, the new wrapper is left to its finalizer.
  /// </summary>
  public static LightObject _CastFrom(InterfaceServer b) {
    LightObject ret = new LightObject(MaxPlusPINVOKE.LightObject__CastFrom(InterfaceServer.getCPtr(b)), true);
if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();     return ret;
  }

  /// <summary>
  /// The caller's LightState and Interval go by handle to LightObject_Eval, a null one becoming a
  /// zero pointer; the returned SWIGTYPE_p_RefResult owns the pointer it wraps.
  /// </summary>
  public SWIGTYPE_p_RefResult Eval(LightState ls, int time, Interval valid) {
    SWIGTYPE_p_RefResult ret = new SWIGTYPE_p_RefResult(MaxPlusPINVOKE.LightObject_Eval(swigCPtr, LightState.getCPtr(ls), time, Interval.getCPtr(valid)), true);
if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();     return ret;
  }

  public void SetUseLight(int onOff) {
    MaxPlusPINVOKE.LightObject_SetUseLight(swigCPtr, onOff);
  }

  public bool GetUseLight() {
    bool ret = MaxPlusPINVOKE.LightObject_GetUseLight(swigCPtr);
     return ret;
  }

  /// <summary>
  /// Like the other paired setters below, the overload with a time value calls the __SWIG_0 entry
  /// point and the one without it calls __SWIG_1.
  /// </summary>
  public void SetHotspot(float f, int time) {
    MaxPlusPINVOKE.LightObject_SetHotspot__SWIG_0(swigCPtr, f, time);
  }

  public void SetHotspot(float f) {
    MaxPlusPINVOKE.LightObject_SetHotspot__SWIG_1(swigCPtr, f);
  }

  /// <summary>
  /// Reads the hotspot at time t; valid is handed over by handle rather than copied on the managed
  /// side, and a null Interval is sent as a zero pointer.
  /// </summary>
  public float GetHotspot(int t, Interval valid) {
    float ret = MaxPlusPINVOKE.LightObject_GetHotspot(swigCPtr, t, Interval.getCPtr(valid));
if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();     return ret;
  }

  public void SetFallsize(float f, int time) {
    MaxPlusPINVOKE.LightObject_SetFallsize__SWIG_0(swigCPtr, f, time);
  }

  public void SetFallsize(float f) {
    MaxPlusPINVOKE.LightObject_SetFallsize__SWIG_1(swigCPtr, f);
  }

  public float GetFallsize(int t, Interval valid) {
    float ret = MaxPlusPINVOKE.LightObject_GetFallsize(swigCPtr, t, Interval.getCPtr(valid));
if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();     return ret;
  }

  /// <summary>
  /// which selects the attenuation value being set and is passed through unchanged; no range check
  /// is made here.
  /// </summary>
  public void SetAtten(int which, float f, int time) {
    MaxPlusPINVOKE.LightObject_SetAtten__SWIG_0(swigCPtr, which, f, time);
  }

  public void SetAtten(int which, float f) {
    MaxPlusPINVOKE.LightObject_SetAtten__SWIG_1(swigCPtr, which, f);
  }

  /// <summary>
  /// Uses the same which index as SetAtten, again with no range check before the native call.
  /// </summary>
  public float GetAtten(int which, int t, Interval valid) {
    float ret = MaxPlusPINVOKE.LightObject_GetAtten(swigCPtr, which, t, Interval.getCPtr(valid));
if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();     return ret;
  }

  public void SetTDist(float f, int time) {
    MaxPlusPINVOKE.LightObject_SetTDist__SWIG_0(swigCPtr, f, time);
  }

  public void SetTDist(float f) {
    MaxPlusPINVOKE.LightObject_SetTDist__SWIG_1(swigCPtr, f);
  }

  public float GetTDist(int t, Interval valid) {
    float ret = MaxPlusPINVOKE.LightObject_GetTDist(swigCPtr, t, Interval.getCPtr(valid));
if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();     return ret;
  }

  /// <summary>
  /// notify travels as an int next to the flag; the shorter overload omits it and calls a separate
  /// native entry.
  /// </summary>
  public void SetConeDisplay(bool s, int notify) {
    MaxPlusPINVOKE.LightObject_SetConeDisplay__SWIG_0(swigCPtr, s, notify);
  }

  public void SetConeDisplay(bool s) {
    MaxPlusPINVOKE.LightObject_SetConeDisplay__SWIG_1(swigCPtr, s);
  }

  public bool GetConeDisplay() {
    bool ret = MaxPlusPINVOKE.LightObject_GetConeDisplay(swigCPtr);
     return ret;
  }

  /// <summary>
  /// The shadow method comes back as a raw int; no enum mapping is applied here.
  /// </summary>
  public int GetShadowMethod() {
    int ret = MaxPlusPINVOKE.LightObject_GetShadowMethod(swigCPtr);
     return ret;
  }

  /// <summary>
  /// rgb is passed by handle, so a null rgb reaches native code as a zero pointer, and the check
  /// afterwards rethrows any error the native side records.
  /// </summary>
  public void SetRGBColor(Point3 rgb, int t) {
    MaxPlusPINVOKE.LightObject_SetRGBColor__SWIG_0(swigCPtr, Point3.getCPtr(rgb), t);
if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();     
  }

  public void SetRGBColor(Point3 rgb) {
    MaxPlusPINVOKE.LightObject_SetRGBColor__SWIG_1(swigCPtr, Point3.getCPtr(rgb));
if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();     
  }

  /// <summary>
  /// The returned Point3 is a new wrapper marked as owning its pointer (true), so each call yields
  /// a separate object to dispose or leave to its finalizer.
  /// </summary>
  public Point3 GetRGBColor(int t, Interval valid) {
    Point3 ret = new Point3(MaxPlusPINVOKE.LightObject_GetRGBColor(swigCPtr, t, Interval.getCPtr(valid)), true);
if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();     return ret;
  }

  public void SetIntensity(float f, int time) {
    MaxPlusPINVOKE.LightObject_SetIntensity__SWIG_0(swigCPtr, f, time);
  }

  public void SetIntensity(float f) {
    MaxPlusPINVOKE.LightObject_SetIntensity__SWIG_1(swigCPtr, f);
  }

  public float GetIntensity(int t, Interval valid) {
    float ret = MaxPlusPINVOKE.LightObject_GetIntensity(swigCPtr, t, Interval.getCPtr(valid));
if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();     return ret;
  }

  public void SetAspect(float f, int t) {
    MaxPlusPINVOKE.LightObject_SetAspect__SWIG_0(swigCPtr, f, t);
  }

  public void SetAspect(float f) {
    MaxPlusPINVOKE.LightObject_SetAspect__SWIG_1(swigCPtr, f);
  }

  public float GetAspect(int t, Interval valid) {
    float ret = MaxPlusPINVOKE.LightObject_GetAspect(swigCPtr, t, Interval.getCPtr(valid));
if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();     return ret;
  }

  public void SetUseAtten(bool s) {
    MaxPlusPINVOKE.LightObject_SetUseAtten(swigCPtr, s);
  }

  public bool GetUseAtten() {
    bool ret = MaxPlusPINVOKE.LightObject_GetUseAtten(swigCPtr);
     return ret;
  }

  public void SetAttenDisplay(bool s) {
    MaxPlusPINVOKE.LightObject_SetAttenDisplay(swigCPtr, s);
  }

  public bool GetAttenDisplay() {
    bool ret = MaxPlusPINVOKE.LightObject_GetAttenDisplay(swigCPtr);
     return ret;
  }

  public void Enable(bool enab) {
    MaxPlusPINVOKE.LightObject_Enable(swigCPtr, enab);
  }

  public void SetMapBias(float f, int t) {
    MaxPlusPINVOKE.LightObject_SetMapBias__SWIG_0(swigCPtr, f, t);
  }

  public void SetMapBias(float f) {
    MaxPlusPINVOKE.LightObject_SetMapBias__SWIG_1(swigCPtr, f);
  }

  public float GetMapBias(int t, Interval valid) {
    float ret = MaxPlusPINVOKE.LightObject_GetMapBias(swigCPtr, t, Interval.getCPtr(valid));
if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();     return ret;
  }

  public void SetMapRange(float f, int t) {
    MaxPlusPINVOKE.LightObject_SetMapRange__SWIG_0(swigCPtr, f, t);
  }

  public void SetMapRange(float f) {
    MaxPlusPINVOKE.LightObject_SetMapRange__SWIG_1(swigCPtr, f);
  }

  public float GetMapRange(int t, Interval valid) {
    float ret = MaxPlusPINVOKE.LightObject_GetMapRange(swigCPtr, t, Interval.getCPtr(valid));
if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();     return ret;
  }

  /// <summary>
  /// Unlike the other map settings, map size is an int in both setters and in GetMapSize.
  /// </summary>
  public void SetMapSize(int f, int t) {
    MaxPlusPINVOKE.LightObject_SetMapSize__SWIG_0(swigCPtr, f, t);
  }

  public void SetMapSize(int f) {
    MaxPlusPINVOKE.LightObject_SetMapSize__SWIG_1(swigCPtr, f);
  }

  public int GetMapSize(int t, Interval valid) {
    int ret = MaxPlusPINVOKE.LightObject_GetMapSize(swigCPtr, t, Interval.getCPtr(valid));
if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();     return ret;
  }

  public void SetRayBias(float f, int t) {
    MaxPlusPINVOKE.LightObject_SetRayBias__SWIG_0(swigCPtr, f, t);
  }

  public void SetRayBias(float f) {
    MaxPlusPINVOKE.LightObject_SetRayBias__SWIG_1(swigCPtr, f);
  }

  public float GetRayBias(int t, Interval valid) {
    float ret = MaxPlusPINVOKE.LightObject_GetRayBias(swigCPtr, t, Interval.getCPtr(valid));
if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();     return ret;
  }

  /// <summary>
  /// The global, shadow, shadow-type, abs-map-bias, overshoot and projector settings below are
  /// plain get/set pairs with no time argument and no pending-exception check.
  /// </summary>
  public bool GetUseGlobal() {
    bool ret = MaxPlusPINVOKE.LightObject_GetUseGlobal(swigCPtr);
     return ret;
  }

  public void SetUseGlobal(bool a) {
    MaxPlusPINVOKE.LightObject_SetUseGlobal(swigCPtr, a);
  }

  public bool GetShadow() {
    bool ret = MaxPlusPINVOKE.LightObject_GetShadow(swigCPtr);
     return ret;
  }

  public void SetShadow(bool a) {
    MaxPlusPINVOKE.LightObject_SetShadow(swigCPtr, a);
  }

  public int GetShadowType() {
    int ret = MaxPlusPINVOKE.LightObject_GetShadowType(swigCPtr);
     return ret;
  }

  public void SetShadowType(int a) {
    MaxPlusPINVOKE.LightObject_SetShadowType(swigCPtr, a);
  }

  public bool GetAbsMapBias() {
    bool ret = MaxPlusPINVOKE.LightObject_GetAbsMapBias(swigCPtr);
     return ret;
  }

  public void SetAbsMapBias(bool a) {
    MaxPlusPINVOKE.LightObject_SetAbsMapBias(swigCPtr, a);
  }

  public int GetOvershoot() {
    int ret = MaxPlusPINVOKE.LightObject_GetOvershoot(swigCPtr);
     return ret;
  }

  public void SetOvershoot(int a) {
    MaxPlusPINVOKE.LightObject_SetOvershoot(swigCPtr, a);
  }

  public int GetProjector() {
    int ret = MaxPlusPINVOKE.LightObject_GetProjector(swigCPtr);
     return ret;
  }

  public void SetProjector(int a) {
    MaxPlusPINVOKE.LightObject_SetProjector(swigCPtr, a);
  }

  /// <summary>
  /// Wraps the returned pointer in a new Texmap marked as owning (true); no pending-exception check
  /// follows this call.
  /// </summary>
  public Texmap GetProjMap() {
    Texmap ret = new Texmap(MaxPlusPINVOKE.LightObject_GetProjMap(swigCPtr), true);
     return ret;
  }

  /// <summary>
  /// pmap goes by handle, so passing null sends a zero pointer to LightObject_SetProjMap.
  /// </summary>
  public void SetProjMap(Texmap pmap) {
    MaxPlusPINVOKE.LightObject_SetProjMap(swigCPtr, Texmap.getCPtr(pmap));
if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();     
  }

  /// <summary>
  /// Passes the time and the handle of inode; a null inode is sent as a zero pointer, and any error
  /// the native side records is rethrown.
  /// </summary>
  public void UpdateTargDistance(int t, INode inode) {
    MaxPlusPINVOKE.LightObject_UpdateTargDistance(swigCPtr, t, INode.getCPtr(inode));
if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();     
  }

}
}
