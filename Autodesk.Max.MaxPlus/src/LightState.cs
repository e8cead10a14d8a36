/*
 * Wraps a native light-state record whose values are read through getters, each calling one
 * LightState_ entry point with the handle in swigCPtr. Unlike the other light wrapper it has a
 * public constructor that allocates a native instance with new_LightState and owns it, so Dispose
 * or the finalizer deletes it; such an instance can be passed to LightObject.Eval, which takes a
 * LightState by handle. None of its getters check for a pending native exception.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class LightState : Wrapper {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base Wrapper gets the pointer from LightState_SWIGUpcast, while swigCPtr keeps the pointer
  /// as passed in.
  /// </summary>
  internal LightState(global::System.IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.LightState_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LightState obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LightState() {
    Dispose();
  }

  /// <summary>
  /// The ownership flag is cleared before delete_LightState and the handle is zeroed afterwards, so
  /// a repeat call under the same lock only suppresses finalization and calls base.Dispose.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_LightState(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Read-only alias that calls GetLightType on each access; nothing is cached.
  /// </summary>
  public int Type {
    get {
      return GetLightType();
    }
  }

  /// <summary>
  /// Always owning (true), so disposing this instance deletes the native record created by
  /// new_LightState.
  /// </summary>
  public LightState() : this(MaxPlusPINVOKE.new_LightState(), true) {
  }

  public int GetLightType() {
    int ret = MaxPlusPINVOKE.LightState_GetLightType(swigCPtr);
     return ret;
  }

  public Matrix3 GetTM() {
    Matrix3 ret = new Matrix3(MaxPlusPINVOKE.LightState_GetTM(swigCPtr), true);
     return ret;
  }

  public Color GetColor() {
    Color ret = new Color(MaxPlusPINVOKE.LightState_GetColor(swigCPtr), true);
     return ret;
  }

  public float GetIntensity() {
    float ret = MaxPlusPINVOKE.LightState_GetIntensity(swigCPtr);
     return ret;
  }

  public float GetHotSize() {
    float ret = MaxPlusPINVOKE.LightState_GetHotSize(swigCPtr);
     return ret;
  }

  public float GetFallSize() {
    float ret = MaxPlusPINVOKE.LightState_GetFallSize(swigCPtr);
     return ret;
  }

  public bool GetUseNearAtten() {
    bool ret = MaxPlusPINVOKE.LightState_GetUseNearAtten(swigCPtr);
     return ret;
  }

  public float GetNearAttenStart() {
    float ret = MaxPlusPINVOKE.LightState_GetNearAttenStart(swigCPtr);
     return ret;
  }

  public float GetNearAttenEnd() {
    float ret = MaxPlusPINVOKE.LightState_GetNearAttenEnd(swigCPtr);
     return ret;
  }

  public bool GetUseAtten() {
    bool ret = MaxPlusPINVOKE.LightState_GetUseAtten(swigCPtr);
     return ret;
  }

  public float GetAttenuationStart() {
    float ret = MaxPlusPINVOKE.LightState_GetAttenuationStart(swigCPtr);
     return ret;
  }

  public float GetAttenuationEnd() {
    float ret = MaxPlusPINVOKE.LightState_GetAttenuationEnd(swigCPtr);
     return ret;
  }

  public int GetShape() {
    int ret = MaxPlusPINVOKE.LightState_GetShape(swigCPtr);
     return ret;
  }

  public float GetAspect() {
    float ret = MaxPlusPINVOKE.LightState_GetAspect(swigCPtr);
     return ret;
  }

  public bool GetOvershoot() {
    bool ret = MaxPlusPINVOKE.LightState_GetOvershoot(swigCPtr);
     return ret;
  }

  public bool GetShadow() {
    bool ret = MaxPlusPINVOKE.LightState_GetShadow(swigCPtr);
     return ret;
  }

  public bool GetOn() {
    bool ret = MaxPlusPINVOKE.LightState_GetOn(swigCPtr);
     return ret;
  }

  public bool GetAffectDiffuse() {
    bool ret = MaxPlusPINVOKE.LightState_GetAffectDiffuse(swigCPtr);
     return ret;
  }

  public bool GetAffectSpecular() {
    bool ret = MaxPlusPINVOKE.LightState_GetAffectSpecular(swigCPtr);
     return ret;
  }

  public bool GetAmbientOnly() {
    bool ret = MaxPlusPINVOKE.LightState_GetAmbientOnly(swigCPtr);
     return ret;
  }

  /// <summary>
  /// Returns the extra field as an unsigned 32-bit value with no conversion on the managed side.
  /// </summary>
  public uint GetExtra() {
    uint ret = MaxPlusPINVOKE.LightState_GetExtra(swigCPtr);
     return ret;
  }

}
}
