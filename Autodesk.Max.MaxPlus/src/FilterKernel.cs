/*
 * Wraps a native filter kernel, covering size and shape queries, a default comment string, and
 * numbered parameters read or written by index through MaxPlusPINVOKE. _CastFrom turns an
 * InterfaceServer into an owning FilterKernel wrapper, and the SpecialFX base holds the upcast
 * pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Max.MaxPlus {

public class FilterKernel : SpecialFX {
  private HandleRef swigCPtr;

  /// <summary>
  /// swigCPtr keeps the FilterKernel pointer, while the base receives the result of
  /// FilterKernel_SWIGUpcast, so each layer calls native code with its own pointer.
  /// </summary>
  internal FilterKernel(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.FilterKernel_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FilterKernel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FilterKernel() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native kernel only when owned, then zeroes the handle, so repeat calls skip the
  /// delete but still reach base.Dispose.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_FilterKernel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static FilterKernel _CastFrom(InterfaceServer b) {
    FilterKernel ret = new FilterKernel(MaxPlusPINVOKE.FilterKernel__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetKernelSupport() {
    return MaxPlusPINVOKE.FilterKernel_GetKernelSupport(swigCPtr);
  }

  public int GetKernelSupportY() {
    return MaxPlusPINVOKE.FilterKernel_GetKernelSupportY(swigCPtr);
  }

  public bool Is2DKernel() {
    return MaxPlusPINVOKE.FilterKernel_Is2DKernel(swigCPtr);
  }

  public bool IsVariableSz() {
    return MaxPlusPINVOKE.FilterKernel_IsVariableSz(swigCPtr);
  }

  /// <summary>
  /// The one-argument overload reaches a different native entry point, and no y value is supplied
  /// from managed code.
  /// </summary>
  public void SetKernelSz(double x, double y) {
    MaxPlusPINVOKE.FilterKernel_SetKernelSz__SWIG_0(swigCPtr, x, y);
  }

  public void SetKernelSz(double x) {
    MaxPlusPINVOKE.FilterKernel_SetKernelSz__SWIG_1(swigCPtr, x);
  }

  public double GetKernelSzX() {
    return MaxPlusPINVOKE.FilterKernel_GetKernelSzX(swigCPtr);
  }

  public double GetKernelSzY() {
    return MaxPlusPINVOKE.FilterKernel_GetKernelSzY(swigCPtr);
  }

  public bool IsNormalized() {
    return MaxPlusPINVOKE.FilterKernel_IsNormalized(swigCPtr);
  }

  public bool HasNegativeLobes() {
    return MaxPlusPINVOKE.FilterKernel_HasNegativeLobes(swigCPtr);
  }

  /// <summary>
  /// Marshal.PtrToStringUni copies the UTF-16 text into a new managed string and returns null for a
  /// zero pointer. GetFilterParamName does the same.
  /// </summary>
  public string GetDefaultComment() {
    return Marshal.PtrToStringUni(MaxPlusPINVOKE.FilterKernel_GetDefaultComment(swigCPtr));
  }

  public int GetNumFilterParams() {
    return MaxPlusPINVOKE.FilterKernel_GetNumFilterParams(swigCPtr);
  }

  public string GetFilterParamName(int nParam) {
    return Marshal.PtrToStringUni(MaxPlusPINVOKE.FilterKernel_GetFilterParamName(swigCPtr, nParam));
  }

  public double GetFilterParamMax(int nParam) {
    return MaxPlusPINVOKE.FilterKernel_GetFilterParamMax(swigCPtr, nParam);
  }

  /// <summary>
  /// nParam is not checked against GetNumFilterParams here but passed straight to the native call,
  /// as in GetFilterParamName, GetFilterParamMax and SetFilterParam.
  /// </summary>
  public double GetFilterParam(int nParam) {
    return MaxPlusPINVOKE.FilterKernel_GetFilterParam(swigCPtr, nParam);
  }

  public void SetFilterParam(int nParam, double val) {
    MaxPlusPINVOKE.FilterKernel_SetFilterParam(swigCPtr, nParam, val);
  }
}

}
