/*
 * Wraps a native spline shape, a ShapeObject subclass, and exposes its BezierShape, step count and
 * the optimize and adaptive switches. Instances come from _CastFrom or from internal code holding
 * a native pointer. Disposal follows the same owned-handle pattern as the spline knot and point
 * wrappers.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class SplineShape : ShapeObject {
  private HandleRef swigCPtr;

  internal SplineShape(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.SplineShape_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SplineShape obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SplineShape() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_SplineShape(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static SplineShape _CastFrom(InterfaceServer b) {
    // Native code casts the InterfaceServer's pointer. The wrapper is created with ownership set,
    // so its Dispose calls delete_SplineShape on any nonzero result.
    SplineShape ret = new SplineShape(MaxPlusPINVOKE.SplineShape__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void CopyFrom(SplineShape other) {
    MaxPlusPINVOKE.SplineShape_CopyFrom(swigCPtr, SplineShape.getCPtr(other));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public BezierShape GetShape() {
    // The BezierShape wrapper is likewise created with ownership set to true.
    BezierShape ret = new BezierShape(MaxPlusPINVOKE.SplineShape_GetShape(swigCPtr), true);
    return ret;
  }

  public int GetSteps() {
    int ret = MaxPlusPINVOKE.SplineShape_GetSteps(swigCPtr);
    return ret;
  }

  public void SetSteps(int n) {
    MaxPlusPINVOKE.SplineShape_SetSteps(swigCPtr, n);
  }

  public void SetOptimize(bool sw) {
    MaxPlusPINVOKE.SplineShape_SetOptimize(swigCPtr, sw);
  }

  public void SetAdaptive(bool sw) {
    MaxPlusPINVOKE.SplineShape_SetAdaptive(swigCPtr, sw);
  }

  public void UpdateShape() {
    MaxPlusPINVOKE.SplineShape_UpdateShape(swigCPtr);
  }

  public static Class_ID GetClassID() {
    // Static, so no instance is needed; the Class_ID wrapper is created with ownership set.
    Class_ID ret = new Class_ID(MaxPlusPINVOKE.SplineShape_GetClassID(), true);
    return ret;
  }

}

}
