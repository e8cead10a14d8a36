/*
 * Exposes a native three-component point to managed code, forwarding each member to a
 * MaxPlusPINVOKE call with the handle in swigCPtr. Returned pointers are wrapped in new Point3
 * objects whose ownership flag decides whether Dispose deletes the native object. Constructors and
 * comparisons that take another point wrapper check afterwards for a pending native exception and
 * rethrow it. A Point3 can also be built from a Point2, with or without a Z value.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class Point3 : Wrapper {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base Wrapper receives the pointer converted by Point3_SWIGUpcast, while swigCPtr keeps the
  /// unconverted pointer used by every Point3_* call.
  /// </summary>
  internal Point3(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.Point3_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so a null argument reaches native code as a null
  /// pointer.
  /// </summary>
  internal static HandleRef getCPtr(Point3 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Point3() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before delete_Point3 and the handle zeroed after it, so repeated calls do
  /// not delete twice.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Point3(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Explicit disposal makes the finalizer redundant, so it is suppressed before the base class
      // cleans up.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Each get or set crosses into native code; no value is cached on the managed side.
  /// </summary>
  public float X { set { SetX(value); } get { return GetX(); } }
  public float Y { set { SetY(value); } get { return GetY(); } }
  public float Z { set { SetZ(value); } get { return GetZ(); } }

  public Point3() : this(MaxPlusPINVOKE.new_Point3__SWIG_0(), true) {
  }

  public Point3(float X, float Y, float Z) : this(MaxPlusPINVOKE.new_Point3__SWIG_1(X, Y, Z), true) {
  }

  public Point3(double X, double Y, double Z) : this(MaxPlusPINVOKE.new_Point3__SWIG_2(X, Y, Z), true) {
  }

  public Point3(int X, int Y, int Z) : this(MaxPlusPINVOKE.new_Point3__SWIG_3(X, Y, Z), true) {
  }

  /// <summary>
  /// If a is null, a zero handle is passed; any error native code records for it is thrown here,
  /// after the wrapper is constructed.
  /// </summary>
  public Point3(Point2 a, float Z) : this(MaxPlusPINVOKE.new_Point3__SWIG_4(Point2.getCPtr(a), Z), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public Point3(Point2 a) : this(MaxPlusPINVOKE.new_Point3__SWIG_5(Point2.getCPtr(a)), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public Point3(Point3 a) : this(MaxPlusPINVOKE.new_Point3__SWIG_6(Point3.getCPtr(a)), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// af is passed by its raw handle and no pending-exception check follows, unlike the overloads
  /// that take point wrappers.
  /// </summary>
  public Point3(SWIGTYPE_p_float af) : this(MaxPlusPINVOKE.new_Point3__SWIG_7(SWIGTYPE_p_float.getCPtr(af)), true) {
  }

  /// <summary>
  /// The result is marked as owned, so disposing it deletes what Point3__CreateWrapper returned for
  /// the caller's raw pointer.
  /// </summary>
  public static Point3 _CreateWrapper(IntPtr point3_pointer) {
    return new Point3(MaxPlusPINVOKE.Point3__CreateWrapper(point3_pointer), true);
  }

  public static Point3 _CreateWrapperFromFPValue(IntPtr fpvalue_pointer) {
    return new Point3(MaxPlusPINVOKE.Point3__CreateWrapperFromFPValue(fpvalue_pointer), true);
  }

  public void _SetValue(IntPtr point3_pointer) {
    MaxPlusPINVOKE.Point3__SetValue(swigCPtr, point3_pointer);
  }

  /// <summary>
  /// Unlike Point2 and Point4, this returns a non-owned float pointer wrapper rather than a value,
  /// so disposing it leaves the component's memory alone; i is not range-checked here.
  /// </summary>
  public SWIGTYPE_p_float __getitem__(int i) { return new SWIGTYPE_p_float(MaxPlusPINVOKE.Point3___getitem__(swigCPtr, i), false); }
  public int __len__() { return MaxPlusPINVOKE.Point3___len__(swigCPtr); }
  public float GetLength() { return MaxPlusPINVOKE.Point3_GetLength(swigCPtr); }
  public float GetFLength() { return MaxPlusPINVOKE.Point3_GetFLength(swigCPtr); }
  /// <summary>
  /// GetLengthSquared, GetLength and GetFLength are three separate native calls; none is derived
  /// from another on the managed side.
  /// </summary>
  public float GetLengthSquared() { return MaxPlusPINVOKE.Point3_GetLengthSquared(swigCPtr); }
  public int GetMaxComponent() { return MaxPlusPINVOKE.Point3_GetMaxComponent(swigCPtr); }
  public int GetMinComponent() { return MaxPlusPINVOKE.Point3_GetMinComponent(swigCPtr); }
  /// <summary>
  /// Normalize and FNormalize return new owned points, whereas Set and Unify return wrappers with
  /// ownership false.
  /// </summary>
  public Point3 Normalize() { return new Point3(MaxPlusPINVOKE.Point3_Normalize(swigCPtr), true); }
  public Point3 FNormalize() { return new Point3(MaxPlusPINVOKE.Point3_FNormalize(swigCPtr), true); }
  public Point3 Set(float X, float Y, float Z) { return new Point3(MaxPlusPINVOKE.Point3_Set(swigCPtr, X, Y, Z), false); }
  /// <summary>
  /// The overload without epsilon leaves the comparison tolerance to native code.
  /// </summary>
  public bool Equals(Point3 p, float epsilon) { bool ret = MaxPlusPINVOKE.Point3_Equals__SWIG_0(swigCPtr, Point3.getCPtr(p), epsilon); if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public bool Equals(Point3 p) { bool ret = MaxPlusPINVOKE.Point3_Equals__SWIG_1(swigCPtr, Point3.getCPtr(p)); if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Point3 Unify() { return new Point3(MaxPlusPINVOKE.Point3_Unify(swigCPtr), false); }
  public float LengthUnify() { return MaxPlusPINVOKE.Point3_LengthUnify(swigCPtr); }
  public float GetX() { return MaxPlusPINVOKE.Point3_GetX(swigCPtr); }
  public float GetY() { return MaxPlusPINVOKE.Point3_GetY(swigCPtr); }
  public float GetZ() { return MaxPlusPINVOKE.Point3_GetZ(swigCPtr); }
  /// <summary>
  /// Each static accessor builds a new owned wrapper on every call, freed only on disposal or
  /// finalization.
  /// </summary>
  public static Point3 GetOrigin() { return new Point3(MaxPlusPINVOKE.Point3_GetOrigin(), true); }
  public static Point3 GetXAxis() { return new Point3(MaxPlusPINVOKE.Point3_GetXAxis(), true); }
  public static Point3 GetYAxis() { return new Point3(MaxPlusPINVOKE.Point3_GetYAxis(), true); }
  public static Point3 GetZAxis() { return new Point3(MaxPlusPINVOKE.Point3_GetZAxis(), true); }
  public void SetX(float value) { MaxPlusPINVOKE.Point3_SetX(swigCPtr, value); }
  public void SetY(float value) { MaxPlusPINVOKE.Point3_SetY(swigCPtr, value); }
  public void SetZ(float value) { MaxPlusPINVOKE.Point3_SetZ(swigCPtr, value); }
  /// <summary>
  /// The returned string wrapper is owned by the caller.
  /// </summary>
  public override SWIGTYPE_p_WStr _ToString() { return new SWIGTYPE_p_WStr(MaxPlusPINVOKE.Point3__ToString(swigCPtr), true); }

}

}
