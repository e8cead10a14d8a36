/*
 * Exposes a native four-component point with X, Y, Z and W to managed code. Each member forwards
 * to a MaxPlusPINVOKE call using the handle in swigCPtr, and each returned pointer is wrapped in a
 * new Point4 whose ownership flag controls whether Dispose deletes the native object. A Point4 can
 * be built from a Point3, with or without a W value. Calls that take another point wrapper rethrow
 * any exception the native side left pending.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class Point4 : Wrapper {
  private HandleRef swigCPtr;

  /// <summary>
  /// Wrapper receives the pointer converted by Point4_SWIGUpcast, while swigCPtr keeps the
  /// unconverted pointer for the Point4_* calls.
  /// </summary>
  internal Point4(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.Point4_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so a null argument becomes a null native pointer instead
  /// of a managed exception.
  /// </summary>
  internal static HandleRef getCPtr(Point4 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Point4() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before delete_Point4 and the handle zeroed afterwards, so a repeated
  /// Dispose, from code or the finalizer, deletes nothing more.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Point4(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Suppressing finalization after explicit disposal keeps the finalizer from rerunning these
      // steps.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Every get or set is a native call; nothing is stored on the managed side.
  /// </summary>
  public float X { set { SetX(value); } get { return GetX(); } }
  public float Y { set { SetY(value); } get { return GetY(); } }
  public float Z { set { SetZ(value); } get { return GetZ(); } }
  public float W { set { SetW(value); } get { return GetW(); } }

  public Point4() : this(MaxPlusPINVOKE.new_Point4__SWIG_0(), true) {
  }

  public Point4(float X, float Y, float Z, float W) : this(MaxPlusPINVOKE.new_Point4__SWIG_1(X, Y, Z, W), true) {
  }

  public Point4(double X, double Y, double Z, double W) : this(MaxPlusPINVOKE.new_Point4__SWIG_2(X, Y, Z, W), true) {
  }

  public Point4(int X, int Y, int Z, int W) : this(MaxPlusPINVOKE.new_Point4__SWIG_3(X, Y, Z, W), true) {
  }

  /// <summary>
  /// A null a is passed as a zero handle; any error recorded by native code is thrown here, once
  /// the wrapper already exists.
  /// </summary>
  public Point4(Point3 a, float W) : this(MaxPlusPINVOKE.new_Point4__SWIG_4(Point3.getCPtr(a), W), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public Point4(Point3 a) : this(MaxPlusPINVOKE.new_Point4__SWIG_5(Point3.getCPtr(a)), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public Point4(Point4 a) : this(MaxPlusPINVOKE.new_Point4__SWIG_6(Point4.getCPtr(a)), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// af goes through by raw handle, and no pending-exception check follows, unlike the point-taking
  /// overloads.
  /// </summary>
  public Point4(SWIGTYPE_p_float af) : this(MaxPlusPINVOKE.new_Point4__SWIG_7(SWIGTYPE_p_float.getCPtr(af)), true) {
  }

  /// <summary>
  /// The result is owned, so disposing it deletes what Point4__CreateWrapper returned for the
  /// caller's raw pointer.
  /// </summary>
  public static Point4 _CreateWrapper(IntPtr point4_pointer) {
    return new Point4(MaxPlusPINVOKE.Point4__CreateWrapper(point4_pointer), true);
  }

  public static Point4 _CreateWrapperFromFPValue(IntPtr fpvalue_pointer) {
    return new Point4(MaxPlusPINVOKE.Point4__CreateWrapperFromFPValue(fpvalue_pointer), true);
  }

  /// <summary>
  /// The caller's raw pointer is passed unchanged alongside this wrapper's handle, with no null or
  /// type check here.
  /// </summary>
  public void _SetValue(IntPtr point4_pointer) {
    MaxPlusPINVOKE.Point4__SetValue(swigCPtr, point4_pointer);
  }

  public int __len__() { return MaxPlusPINVOKE.Point4___len__(swigCPtr); }
  /// <summary>
  /// Returns the component by value, as Point2 does; i is not range-checked here.
  /// </summary>
  public float __getitem__(int i) { return MaxPlusPINVOKE.Point4___getitem__(swigCPtr, i); }
  public float GetLength() { return MaxPlusPINVOKE.Point4_GetLength(swigCPtr); }
  public float GetFLength() { return MaxPlusPINVOKE.Point4_GetFLength(swigCPtr); }
  /// <summary>
  /// The length methods are independent native calls; none is computed from another on the managed
  /// side.
  /// </summary>
  public float GetLengthSquared() { return MaxPlusPINVOKE.Point4_GetLengthSquared(swigCPtr); }
  public int GetMaxComponent() { return MaxPlusPINVOKE.Point4_GetMaxComponent(swigCPtr); }
  public int GetMinComponent() { return MaxPlusPINVOKE.Point4_GetMinComponent(swigCPtr); }
  /// <summary>
  /// Normalize and FNormalize return new owned points, while Set and Unify return wrappers with
  /// ownership false that never delete their native object.
  /// </summary>
  public Point4 Normalize() { return new Point4(MaxPlusPINVOKE.Point4_Normalize(swigCPtr), true); }
  public Point4 FNormalize() { return new Point4(MaxPlusPINVOKE.Point4_FNormalize(swigCPtr), true); }
  public Point4 Set(float X, float Y, float Z, float W) { return new Point4(MaxPlusPINVOKE.Point4_Set(swigCPtr, X, Y, Z, W), false); }
  /// <summary>
  /// The overload without epsilon leaves the tolerance to native code.
  /// </summary>
  public bool Equals(Point4 p, float epsilon) { bool ret = MaxPlusPINVOKE.Point4_Equals__SWIG_0(swigCPtr, Point4.getCPtr(p), epsilon); if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public bool Equals(Point4 p) { bool ret = MaxPlusPINVOKE.Point4_Equals__SWIG_1(swigCPtr, Point4.getCPtr(p)); if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Point4 Unify() { return new Point4(MaxPlusPINVOKE.Point4_Unify(swigCPtr), false); }
  public float LengthUnify() { return MaxPlusPINVOKE.Point4_LengthUnify(swigCPtr); }
  public float GetX() { return MaxPlusPINVOKE.Point4_GetX(swigCPtr); }
  public float GetY() { return MaxPlusPINVOKE.Point4_GetY(swigCPtr); }
  public float GetZ() { return MaxPlusPINVOKE.Point4_GetZ(swigCPtr); }
  public float GetW() { return MaxPlusPINVOKE.Point4_GetW(swigCPtr); }
  /// <summary>
  /// Each static accessor creates a new owned wrapper per call, so repeated calls allocate
  /// repeatedly until those wrappers are disposed or finalized.
  /// </summary>
  public static Point4 GetOrigin() { return new Point4(MaxPlusPINVOKE.Point4_GetOrigin(), true); }
  public static Point4 GetXAxis() { return new Point4(MaxPlusPINVOKE.Point4_GetXAxis(), true); }
  public static Point4 GetYAxis() { return new Point4(MaxPlusPINVOKE.Point4_GetYAxis(), true); }
  public static Point4 GetZAxis() { return new Point4(MaxPlusPINVOKE.Point4_GetZAxis(), true); }
  public static Point4 GetWAxis() { return new Point4(MaxPlusPINVOKE.Point4_GetWAxis(), true); }
  public void SetX(float value) { MaxPlusPINVOKE.Point4_SetX(swigCPtr, value); }
  public void SetY(float value) { MaxPlusPINVOKE.Point4_SetY(swigCPtr, value); }
  public void SetZ(float value) { MaxPlusPINVOKE.Point4_SetZ(swigCPtr, value); }
  public void SetW(float value) { MaxPlusPINVOKE.Point4_SetW(swigCPtr, value); }
  /// <summary>
  /// The caller owns the returned string wrapper.
  /// </summary>
  public override SWIGTYPE_p_WStr _ToString() { return new SWIGTYPE_p_WStr(MaxPlusPINVOKE.Point4__ToString(swigCPtr), true); }

}

}
