/*
 * Wraps a native tone operator, derived from SpecialFX, that converts among energy, scaled and RGB
 * values and exposes its active, background and indirect-only switches. Most members are a single
 * native call on the held handle. Those that pass an Interval or InterfaceServer handle (Update,
 * GetPhysicalUnit, _CastFrom) then check SWIGPendingException and rethrow. Dispose deletes the
 * native object only when this wrapper owns it, then calls SpecialFX.Dispose.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class ToneOperator : SpecialFX {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal ToneOperator(global::System.IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.ToneOperator_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ToneOperator obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ToneOperator() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_ToneOperator(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The result owns its native pointer, so disposing it runs delete_ToneOperator.
  /// </summary>
  public static ToneOperator _CastFrom(InterfaceServer b) {
    ToneOperator ret = new ToneOperator(MaxPlusPINVOKE.ToneOperator__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The active state is read and written at a given time t; the background and indirect-only
  /// switches take no time.
  /// </summary>
  public bool GetActive(int t) {
    return MaxPlusPINVOKE.ToneOperator_GetActive(swigCPtr, t);
  }

  public void SetActive(bool active, int t) {
    MaxPlusPINVOKE.ToneOperator_SetActive(swigCPtr, active, t);
  }

  public bool GetProcessBackground() {
    return MaxPlusPINVOKE.ToneOperator_GetProcessBackground(swigCPtr);
  }

  public void SetProcessBackground(bool active) {
    MaxPlusPINVOKE.ToneOperator_SetProcessBackground(swigCPtr, active);
  }

  public bool GetIndirectOnly() {
    return MaxPlusPINVOKE.ToneOperator_GetIndirectOnly(swigCPtr);
  }

  public void SetIndirectOnly(bool active) {
    MaxPlusPINVOKE.ToneOperator_SetIndirectOnly(swigCPtr, active);
  }

  /// <summary>
  /// valid is passed by handle; the overload without t calls a separate native entry point.
  /// </summary>
  public void Update(Interval valid, int t) {
    MaxPlusPINVOKE.ToneOperator_Update__SWIG_0(swigCPtr, Interval.getCPtr(valid), t);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Update(Interval valid) {
    MaxPlusPINVOKE.ToneOperator_Update__SWIG_1(swigCPtr, Interval.getCPtr(valid));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public float ScaledToRGB(float energy) {
    return MaxPlusPINVOKE.ToneOperator_ScaledToRGB(swigCPtr, energy);
  }

  /// <summary>
  /// The float comes back as the return value. valid is passed by handle, and a pending native
  /// exception is thrown before the value is returned.
  /// </summary>
  public float GetPhysicalUnit(int t, Interval valid) {
    float ret = MaxPlusPINVOKE.ToneOperator_GetPhysicalUnit(swigCPtr, t, Interval.getCPtr(valid));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPhysicalUnit(float value, int t) {
    MaxPlusPINVOKE.ToneOperator_SetPhysicalUnit(swigCPtr, value, t);
  }

  public float ScalePhysical(float energy) {
    return MaxPlusPINVOKE.ToneOperator_ScalePhysical(swigCPtr, energy);
  }

  public float ScaleRGB(float color) {
    return MaxPlusPINVOKE.ToneOperator_ScaleRGB(swigCPtr, color);
  }

  public bool CanInvert() {
    return MaxPlusPINVOKE.ToneOperator_CanInvert(swigCPtr);
  }

  public float RGBToScaled(float energy) {
    return MaxPlusPINVOKE.ToneOperator_RGBToScaled(swigCPtr, energy);
  }

}

}
