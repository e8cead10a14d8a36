/*
 * Exposes the settings of a native scan renderer as paired getters and setters. Every value lives
 * on the native renderer, and nothing is cached or range-checked here, so a setter's effect shows
 * only through the matching getter or the renderer itself. Instances come from the upcasting
 * constructor or from _CastFrom on an InterfaceServer. Only the setters that pass an object
 * (FilterKernel, ReferenceTarget or WStr) check for a pending native error afterwards.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;
using System.Linq.Expressions;

public class IScanRenderer : Renderer {
  private HandleRef swigCPtr;

  /// <summary>
  /// Renderer receives the pointer from the upcast call, and this class keeps the typed pointer for
  /// calls specific to this renderer.
  /// </summary>
  internal IScanRenderer(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.IScanRenderer_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IScanRenderer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IScanRenderer() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn is inherited, so clearing it before the delete leaves it false when
        // base.Dispose runs.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_IScanRenderer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Static conversion from any InterfaceServer. Null becomes a zero pointer, the native cast
  /// result is wrapped as owning, and a pending native error is thrown before the wrapper is
  /// returned.
  /// </summary>
  public static IScanRenderer _CastFrom(InterfaceServer b) {
    IScanRenderer ret = new IScanRenderer(MaxPlusPINVOKE.IScanRenderer__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Boolean flags are written straight to the native renderer, and GetAntialias reads the same
  /// native value back.
  /// </summary>
  public void SetAntialias(bool b) {
    MaxPlusPINVOKE.IScanRenderer_SetAntialias(swigCPtr, b);
  }

  public bool GetAntialias() {
    return MaxPlusPINVOKE.IScanRenderer_GetAntialias(swigCPtr);
  }

  public void SetFilter(bool b) {
    MaxPlusPINVOKE.IScanRenderer_SetFilter(swigCPtr, b);
  }

  public bool GetFilter() {
    return MaxPlusPINVOKE.IScanRenderer_GetFilter(swigCPtr);
  }

  public void SetShadows(bool b) {
    MaxPlusPINVOKE.IScanRenderer_SetShadows(swigCPtr, b);
  }

  public bool GetShadows() {
    return MaxPlusPINVOKE.IScanRenderer_GetShadows(swigCPtr);
  }

  public void SetMapping(bool b) {
    MaxPlusPINVOKE.IScanRenderer_SetMapping(swigCPtr, b);
  }

  public bool GetMapping() {
    return MaxPlusPINVOKE.IScanRenderer_GetMapping(swigCPtr);
  }

  public void SetForceWire(bool b) {
    MaxPlusPINVOKE.IScanRenderer_SetForceWire(swigCPtr, b);
  }

  public bool GetForceWire() {
    return MaxPlusPINVOKE.IScanRenderer_GetForceWire(swigCPtr);
  }

  public void SetAutoReflect(bool b) {
    MaxPlusPINVOKE.IScanRenderer_SetAutoReflect(swigCPtr, b);
  }

  public bool GetAutoReflect() {
    return MaxPlusPINVOKE.IScanRenderer_GetAutoReflect(swigCPtr);
  }

  public void SetObjMotBlur(bool b) {
    MaxPlusPINVOKE.IScanRenderer_SetObjMotBlur(swigCPtr, b);
  }

  public bool GetObjMotBlur() {
    return MaxPlusPINVOKE.IScanRenderer_GetObjMotBlur(swigCPtr);
  }

  public void SetVelMotBlur(bool b) {
    MaxPlusPINVOKE.IScanRenderer_SetVelMotBlur(swigCPtr, b);
  }

  public bool GetVelMotBlur() {
    return MaxPlusPINVOKE.IScanRenderer_GetVelMotBlur(swigCPtr);
  }

  /// <summary>
  /// Integer and float values go through without managed validation, so any limits are whatever the
  /// native renderer enforces.
  /// </summary>
  public void SetAutoReflLevels(int n) {
    MaxPlusPINVOKE.IScanRenderer_SetAutoReflLevels(swigCPtr, n);
  }

  public void SetWireThickness(float t) {
    MaxPlusPINVOKE.IScanRenderer_SetWireThickness(swigCPtr, t);
  }

  public void SetObjBlurDuration(float dur) {
    MaxPlusPINVOKE.IScanRenderer_SetObjBlurDuration(swigCPtr, dur);
  }

  public void SetVelBlurDuration(float dur) {
    MaxPlusPINVOKE.IScanRenderer_SetVelBlurDuration(swigCPtr, dur);
  }

  public void SetNBlurFrames(int n) {
    MaxPlusPINVOKE.IScanRenderer_SetNBlurFrames(swigCPtr, n);
  }

  public void SetNBlurSamples(int n) {
    MaxPlusPINVOKE.IScanRenderer_SetNBlurSamples(swigCPtr, n);
  }

  public void SetMaxRayDepth(int n) {
    MaxPlusPINVOKE.IScanRenderer_SetMaxRayDepth(swigCPtr, n);
  }

  public int GetMaxRayDepth() {
    return MaxPlusPINVOKE.IScanRenderer_GetMaxRayDepth(swigCPtr);
  }

  /// <summary>
  /// pKernel is converted with getCPtr, so null arrives in native code as a zero pointer; a native
  /// error raised by the call is rethrown here.
  /// </summary>
  public void SetAntiAliasFilter(FilterKernel pKernel) {
    MaxPlusPINVOKE.IScanRenderer_SetAntiAliasFilter(swigCPtr, FilterKernel.getCPtr(pKernel));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public FilterKernel GetAntiAliasFilter() {
    // Each call makes a new FilterKernel wrapper flagged as owning, so repeated calls yield
    // distinct managed objects.
    return new FilterKernel(MaxPlusPINVOKE.IScanRenderer_GetAntiAliasFilter(swigCPtr), true);
  }

  public void SetAntiAliasFilterSz(float size) {
    MaxPlusPINVOKE.IScanRenderer_SetAntiAliasFilterSz(swigCPtr, size);
  }

  public float GetAntiAliasFilterSz() {
    return MaxPlusPINVOKE.IScanRenderer_GetAntiAliasFilterSz(swigCPtr);
  }

  public void SetPixelSamplerEnable(bool on) {
    MaxPlusPINVOKE.IScanRenderer_SetPixelSamplerEnable(swigCPtr, on);
  }

  public bool GetPixelSamplerEnable() {
    return MaxPlusPINVOKE.IScanRenderer_GetPixelSamplerEnable(swigCPtr);
  }

  /// <summary>
  /// Null and error handling match SetAntiAliasFilter, but here the filter is passed as a
  /// ReferenceTarget.
  /// </summary>
  public void SetAntiAliasFilterRT(ReferenceTarget op) {
    MaxPlusPINVOKE.IScanRenderer_SetAntiAliasFilterRT(swigCPtr, ReferenceTarget.getCPtr(op));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public float GetWireThickness() {
    return MaxPlusPINVOKE.IScanRenderer_GetWireThickness(swigCPtr);
  }

  /// <summary>
  /// The clamp type is a plain int passed through unchanged.
  /// </summary>
  public void SetColorClampType(int i) {
    MaxPlusPINVOKE.IScanRenderer_SetColorClampType(swigCPtr, i);
  }

  public int GetColorClampType() {
    return MaxPlusPINVOKE.IScanRenderer_GetColorClampType(swigCPtr);
  }

  /// <summary>
  /// These blur getters read the native values directly rather than a managed copy of what the
  /// setters passed.
  /// </summary>
  public float GetObjBlurDuration() {
    return MaxPlusPINVOKE.IScanRenderer_GetObjBlurDuration(swigCPtr);
  }

  public int GetNBlurSamples() {
    return MaxPlusPINVOKE.IScanRenderer_GetNBlurSamples(swigCPtr);
  }

  public int GetNBlurFrames() {
    return MaxPlusPINVOKE.IScanRenderer_GetNBlurFrames(swigCPtr);
  }

  public float GetVelBlurDuration() {
    return MaxPlusPINVOKE.IScanRenderer_GetVelBlurDuration(swigCPtr);
  }

  public void SetApplyVelBlurEnv(bool b) {
    MaxPlusPINVOKE.IScanRenderer_SetApplyVelBlurEnv(swigCPtr, b);
  }

  public bool GetApplyVelBlurEnv() {
    return MaxPlusPINVOKE.IScanRenderer_GetApplyVelBlurEnv(swigCPtr);
  }

  public void SetVelBlurTrans(bool b) {
    MaxPlusPINVOKE.IScanRenderer_SetVelBlurTrans(swigCPtr, b);
  }

  public bool GetVelBlurTrans() {
    return MaxPlusPINVOKE.IScanRenderer_GetVelBlurTrans(swigCPtr);
  }

  public int GetAutoReflLevels() {
    return MaxPlusPINVOKE.IScanRenderer_GetAutoReflLevels(swigCPtr);
  }

  public void SetMemFrugal(bool b) {
    MaxPlusPINVOKE.IScanRenderer_SetMemFrugal(swigCPtr, b);
  }

  public bool GetMemFrugal() {
    return MaxPlusPINVOKE.IScanRenderer_GetMemFrugal(swigCPtr);
  }

  public void SetEnableSSE(bool b) {
    MaxPlusPINVOKE.IScanRenderer_SetEnableSSE(swigCPtr, b);
  }

  public bool IsSSEEnabled() {
    return MaxPlusPINVOKE.IScanRenderer_IsSSEEnabled(swigCPtr);
  }

  /// <summary>
  /// The global sampler members form one group: an enable flag, a sampler class chosen by name, map
  /// sampling, quality, adaptive mode with its threshold, and two float parameters.
  /// </summary>
  public bool GetGlobalSamplerEnabled() {
    return MaxPlusPINVOKE.IScanRenderer_GetGlobalSamplerEnabled(swigCPtr);
  }

  public void SetGlobalSamplerEnabled(bool enable) {
    MaxPlusPINVOKE.IScanRenderer_SetGlobalSamplerEnabled(swigCPtr, enable);
  }

  public WStr GetGlobalSamplerClassByName() {
    // Returns the current class name as a new owning WStr wrapper.
    return new WStr(MaxPlusPINVOKE.IScanRenderer_GetGlobalSamplerClassByName(swigCPtr), true);
  }

  public void SetGlobalSamplerClassByName(WStr name) {
    // name goes through getCPtr, so null becomes a zero pointer, and a pending native error is
    // rethrown.
    MaxPlusPINVOKE.IScanRenderer_SetGlobalSamplerClassByName(swigCPtr, WStr.getCPtr(name));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetGlobalSamplerSampleMaps() {
    return MaxPlusPINVOKE.IScanRenderer_GetGlobalSamplerSampleMaps(swigCPtr);
  }

  public void SetGlobalSamplerSampleMaps(bool enable) {
    MaxPlusPINVOKE.IScanRenderer_SetGlobalSamplerSampleMaps(swigCPtr, enable);
  }

  public float GetGlobalSamplerQuality() {
    return MaxPlusPINVOKE.IScanRenderer_GetGlobalSamplerQuality(swigCPtr);
  }

  public void SetGlobalSamplerQuality(float f) {
    MaxPlusPINVOKE.IScanRenderer_SetGlobalSamplerQuality(swigCPtr, f);
  }

  public bool GetGlobalSamplerAdaptive() {
    return MaxPlusPINVOKE.IScanRenderer_GetGlobalSamplerAdaptive(swigCPtr);
  }

  public void SetGlobalSamplerAdaptive(bool enable) {
    MaxPlusPINVOKE.IScanRenderer_SetGlobalSamplerAdaptive(swigCPtr, enable);
  }

  public float GetGlobalSamplerAdaptiveThresh() {
    return MaxPlusPINVOKE.IScanRenderer_GetGlobalSamplerAdaptiveThresh(swigCPtr);
  }

  public void SetGlobalSamplerAdaptiveThresh(float f) {
    MaxPlusPINVOKE.IScanRenderer_SetGlobalSamplerAdaptiveThresh(swigCPtr, f);
  }

  /// <summary>
  /// Param1 and Param2 are passed through as plain floats without validation.
  /// </summary>
  public float GetGlobalSamplerParam1() {
    return MaxPlusPINVOKE.IScanRenderer_GetGlobalSamplerParam1(swigCPtr);
  }

  public void SetGlobalSamplerParam1(float f) {
    MaxPlusPINVOKE.IScanRenderer_SetGlobalSamplerParam1(swigCPtr, f);
  }

  public float GetGlobalSamplerParam2() {
    return MaxPlusPINVOKE.IScanRenderer_GetGlobalSamplerParam2(swigCPtr);
  }

  public void SetGlobalSamplerParam2(float f) {
    MaxPlusPINVOKE.IScanRenderer_SetGlobalSamplerParam2(swigCPtr, f);
  }
}

}
