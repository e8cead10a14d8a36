/*
 * Exposes a native two-component point to managed code. Each member forwards to a MaxPlusPINVOKE
 * entry point, passing the handle held in swigCPtr, and wraps any returned pointer in a new
 * Point2. Each wrapper records whether it owns its native object, and Dispose, whether called
 * directly or from the finalizer, deletes that object only when it does. Calls that take another
 * Point2 check afterwards for an exception the native side left pending and rethrow it in managed
 * code.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class Point2 : Wrapper {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base Wrapper receives the pointer converted by Point2_SWIGUpcast, while swigCPtr keeps the
  /// unconverted pointer that the Point2_* calls expect; cMemoryOwn decides whether Dispose later
  /// deletes the object.
  /// </summary>
  internal Point2(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.Point2_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle instead of throwing, so native calls receive a null
  /// pointer for a null argument.
  /// </summary>
  internal static HandleRef getCPtr(Point2 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Point2() {
    Dispose();
  }

  /// <summary>
  /// swigCMemOwn is cleared before delete_Point2 and the handle is zeroed afterwards, so a second
  /// call skips deletion entirely.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Point2(swigCPtr);
        }
        // The handle is zeroed even for non-owned objects, so any member called after disposal
        // passes a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Once disposed, the finalizer would only repeat the same steps, so it is suppressed.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Each property access is a native call, so reading X twice makes two calls.
  /// </summary>
  public float X { set { SetX(value); } get { return GetX(); } }
  public float Y { set { SetY(value); } get { return GetY(); } }

  public Point2() : this(MaxPlusPINVOKE.new_Point2__SWIG_0(), true) {
  }

  public Point2(float X, float Y) : this(MaxPlusPINVOKE.new_Point2__SWIG_1(X, Y), true) {
  }

  public Point2(double X, double Y) : this(MaxPlusPINVOKE.new_Point2__SWIG_2(X, Y), true) {
  }

  public Point2(int X, int Y) : this(MaxPlusPINVOKE.new_Point2__SWIG_3(X, Y), true) {
  }

  /// <summary>
  /// A null argument reaches native code as a zero handle; the pending-exception check below
  /// surfaces any error recorded for it.
  /// </summary>
  public Point2(Point2 a) : this(MaxPlusPINVOKE.new_Point2__SWIG_4(Point2.getCPtr(a)), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The wrapper is marked as owned, so disposing it deletes whatever Point2__CreateWrapper
  /// returned for the caller's raw pointer.
  /// </summary>
  public static Point2 _CreateWrapper(IntPtr point2_pointer) {
    return new Point2(MaxPlusPINVOKE.Point2__CreateWrapper(point2_pointer), true);
  }

  public static Point2 _CreateWrapperFromFPValue(IntPtr fpvalue_pointer) {
    return new Point2(MaxPlusPINVOKE.Point2__CreateWrapperFromFPValue(fpvalue_pointer), true);
  }

  public void _SetValue(IntPtr point2_pointer) {
    MaxPlusPINVOKE.Point2__SetValue(swigCPtr, point2_pointer);
  }

  /// <summary>
  /// No bounds check is made here; i is passed to native code as given.
  /// </summary>
  public int __len__() { return MaxPlusPINVOKE.Point2___len__(swigCPtr); }
  public float __getitem__(int i) { return MaxPlusPINVOKE.Point2___getitem__(swigCPtr, i); }
  public float GetLength() { return MaxPlusPINVOKE.Point2_GetLength(swigCPtr); }
  public int GetMaxComponent() { return MaxPlusPINVOKE.Point2_GetMaxComponent(swigCPtr); }
  public int GetMinComponent() { return MaxPlusPINVOKE.Point2_GetMinComponent(swigCPtr); }
  /// <summary>
  /// Normalize returns an owned Point2, while Set and Unify return wrappers with ownership false,
  /// so disposing those never deletes the native object they refer to.
  /// </summary>
  public Point2 Normalize() { return new Point2(MaxPlusPINVOKE.Point2_Normalize(swigCPtr), true); }
  public Point2 Set(float X, float Y) { return new Point2(MaxPlusPINVOKE.Point2_Set(swigCPtr, X, Y), false); }
  public float DotProd(Point2 p) { float ret = MaxPlusPINVOKE.Point2_DotProd(swigCPtr, Point2.getCPtr(p)); if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// The overload without epsilon leaves the comparison tolerance to native code.
  /// </summary>
  public bool Equals(Point2 p, float epsilon) { bool ret = MaxPlusPINVOKE.Point2_Equals__SWIG_0(swigCPtr, Point2.getCPtr(p), epsilon); if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public bool Equals(Point2 p) { bool ret = MaxPlusPINVOKE.Point2_Equals__SWIG_1(swigCPtr, Point2.getCPtr(p)); if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Point2 Unify() { return new Point2(MaxPlusPINVOKE.Point2_Unify(swigCPtr), false); }
  public float LengthUnify() { return MaxPlusPINVOKE.Point2_LengthUnify(swigCPtr); }
  public float GetX() { return MaxPlusPINVOKE.Point2_GetX(swigCPtr); }
  public float GetY() { return MaxPlusPINVOKE.Point2_GetY(swigCPtr); }
  /// <summary>
  /// Each call yields a new owned wrapper, whose native object is freed only when it is disposed or
  /// finalized.
  /// </summary>
  public static Point2 GetOrigin() { return new Point2(MaxPlusPINVOKE.Point2_GetOrigin(), true); }
  public static Point2 GetXAxis() { return new Point2(MaxPlusPINVOKE.Point2_GetXAxis(), true); }
  public static Point2 GetYAxis() { return new Point2(MaxPlusPINVOKE.Point2_GetYAxis(), true); }
  public void SetX(float value) { MaxPlusPINVOKE.Point2_SetX(swigCPtr, value); }
  public void SetY(float value) { MaxPlusPINVOKE.Point2_SetY(swigCPtr, value); }
  /// <summary>
  /// The returned string wrapper is owned and frees its native string on disposal.
  /// </summary>
  public override SWIGTYPE_p_WStr _ToString() { return new SWIGTYPE_p_WStr(MaxPlusPINVOKE.Point2__ToString(swigCPtr), true); }

}

}
