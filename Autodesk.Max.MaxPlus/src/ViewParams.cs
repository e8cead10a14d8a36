/*
 * Wraps native view parameters: two affine matrices, a projection type and several float settings.
 * Each getter and setter makes a single native call, with no managed cache between them. Matrix
 * getters return new owning Matrix3 wrappers. The matrix setters pass the argument's handle and
 * then rethrow any pending native exception, while the scalar setters do no such check.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class ViewParams : BaseInterfaceServer {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer, and swigCPtr keeps the ViewParams pointer used by every
  /// method here.
  /// </summary>
  internal ViewParams(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.ViewParams_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ViewParams obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ViewParams() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_ViewParams(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Hides the base cast so the result is typed ViewParams and marked owning. The pending-exception
  /// check runs before the wrapper is returned.
  /// </summary>
  public new static ViewParams _CastFrom(InterfaceServer b) {
    ViewParams ret = new ViewParams(MaxPlusPINVOKE.ViewParams__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Every call wraps the native matrix result in a new Matrix3 marked owning, so repeated calls
  /// produce separate objects to dispose.
  /// </summary>
  public Matrix3 GetPrevAffineTM() {
    return new Matrix3(MaxPlusPINVOKE.ViewParams_GetPrevAffineTM(swigCPtr), true);
  }

  public Matrix3 GetAffineTM() {
    return new Matrix3(MaxPlusPINVOKE.ViewParams_GetAffineTM(swigCPtr), true);
  }

  /// <summary>
  /// The projection type is returned as a plain int with no managed enum or range check.
  /// </summary>
  public int GetProjType() {
    return MaxPlusPINVOKE.ViewParams_GetProjType(swigCPtr);
  }

  public float GetHither() {
    return MaxPlusPINVOKE.ViewParams_GetHither(swigCPtr);
  }

  public float GetYon() {
    return MaxPlusPINVOKE.ViewParams_GetYon(swigCPtr);
  }

  public float GetDistance() {
    return MaxPlusPINVOKE.ViewParams_GetDistance(swigCPtr);
  }

  public float GetZoom() {
    return MaxPlusPINVOKE.ViewParams_GetZoom(swigCPtr);
  }

  public float GetFov() {
    return MaxPlusPINVOKE.ViewParams_GetFov(swigCPtr);
  }

  public float GetNearRange() {
    return MaxPlusPINVOKE.ViewParams_GetNearRange(swigCPtr);
  }

  public float GetFarRange() {
    return MaxPlusPINVOKE.ViewParams_GetFarRange(swigCPtr);
  }

  /// <summary>
  /// Passes the matrix by handle, so a null value becomes a zero handle. Native errors reach the
  /// caller only through the pending-exception check that follows.
  /// </summary>
  public void SetPrevAffineTM(Matrix3 value) {
    MaxPlusPINVOKE.ViewParams_SetPrevAffineTM(swigCPtr, Matrix3.getCPtr(value));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetAffineTM(Matrix3 value) {
    MaxPlusPINVOKE.ViewParams_SetAffineTM(swigCPtr, Matrix3.getCPtr(value));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The scalar setters pass values straight through without validation or a pending-exception
  /// check, so out-of-range values are left for native code to handle.
  /// </summary>
  public void SetProjType(int value) {
    MaxPlusPINVOKE.ViewParams_SetProjType(swigCPtr, value);
  }

  public void SetHither(float value) {
    MaxPlusPINVOKE.ViewParams_SetHither(swigCPtr, value);
  }

  public void SetYon(float value) {
    MaxPlusPINVOKE.ViewParams_SetYon(swigCPtr, value);
  }

  public void SetDistance(float value) {
    MaxPlusPINVOKE.ViewParams_SetDistance(swigCPtr, value);
  }

  public void SetZoom(float value) {
    MaxPlusPINVOKE.ViewParams_SetZoom(swigCPtr, value);
  }

  public void SetFov(float value) {
    MaxPlusPINVOKE.ViewParams_SetFov(swigCPtr, value);
  }

  /// <summary>
  /// The near and far ranges are set independently, and nothing here keeps them in order relative
  /// to each other.
  /// </summary>
  public void SetNearRange(float value) {
    MaxPlusPINVOKE.ViewParams_SetNearRange(swigCPtr, value);
  }

  public void SetFarRange(float value) {
    MaxPlusPINVOKE.ViewParams_SetFarRange(swigCPtr, value);
  }

}

}
