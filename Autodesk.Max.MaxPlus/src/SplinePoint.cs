/*
 * Wraps a native spline point: a position plus aux ints reached by index. It follows the same
 * owned-handle and Dispose pattern as SplineKnot. Constructors and calls that pass a Point3 or
 * SplinePoint rethrow any pending native exception.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class SplinePoint : Wrapper {
  private HandleRef swigCPtr;

  internal SplinePoint(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.SplinePoint_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SplinePoint obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SplinePoint() {
    Dispose();
  }

  public override void Dispose() {
    // Same release order as SplineKnot: ownership cleared before the native delete, handle zeroed,
    // finalizer suppressed, then Wrapper's Dispose.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_SplinePoint(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Each shorter overload below drops the last aux int and calls its own native entry, leaving
  /// that value to native code.
  /// </summary>
  public SplinePoint(Point3 p, int a1, int a2, int a3) : this(MaxPlusPINVOKE.new_SplinePoint__SWIG_0(Point3.getCPtr(p), a1, a2, a3), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public SplinePoint(Point3 p, int a1, int a2) : this(MaxPlusPINVOKE.new_SplinePoint__SWIG_1(Point3.getCPtr(p), a1, a2), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public SplinePoint(Point3 p, int a1) : this(MaxPlusPINVOKE.new_SplinePoint__SWIG_2(Point3.getCPtr(p), a1), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public SplinePoint(Point3 p) : this(MaxPlusPINVOKE.new_SplinePoint__SWIG_3(Point3.getCPtr(p)), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void CopyFrom(SplinePoint fromSP) {
    // A null fromSP reaches native code as a zero handle through getCPtr; any native error is
    // rethrown just after.
    MaxPlusPINVOKE.SplinePoint_CopyFrom(swigCPtr, SplinePoint.getCPtr(fromSP));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public Point3 GetPoint() {
    // The returned Point3 is built with ownership set to true.
    Point3 ret = new Point3(MaxPlusPINVOKE.SplinePoint_GetPoint(swigCPtr), true);
    return ret;
  }

  public int GetAux(int index) {
    // index is passed straight through; managed code does not check its range.
    int ret = MaxPlusPINVOKE.SplinePoint_GetAux(swigCPtr, index);
    return ret;
  }

  public void SetPoint(Point3 p) {
    MaxPlusPINVOKE.SplinePoint_SetPoint(swigCPtr, Point3.getCPtr(p));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetAux(int index, int a) {
    MaxPlusPINVOKE.SplinePoint_SetAux(swigCPtr, index, a);
  }

}

}
