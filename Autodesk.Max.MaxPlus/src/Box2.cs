/*
 * Wraps a native integer 2D box. X, Y, W and H are read and written through properties that
 * forward to the matching Get and Set methods, each of which is a native call. Constructors build
 * the box empty, from two corner coordinate pairs, or from two IPoint2 values. Geometry operations
 * such as Scale, Translate, Rectify and Contains act on or query the native object in place.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class Box2 : Wrapper {
  private HandleRef swigCPtr;

  internal Box2(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.Box2_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Box2 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Box2() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Box2(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Each get or set is a separate native call and nothing is cached on the managed side, so
  /// reading X twice asks native code twice.
  /// </summary>
  public int X {
    set {
      SetX(value);
    } 
    get {
      return GetX();
    } 
  }

  public int Y {
    set {
      SetY(value);
    } 
    get {
      return GetY();
    } 
  }

  public int W {
    set {
      SetW(value);
    } 
    get {
      return GetW();
    } 
  }

  public int H {
    set {
      SetH(value);
    } 
    get {
      return GetH();
    } 
  }

  /// <summary>
  /// The wrapper owns the new native box, so Dispose deletes it.
  /// </summary>
  public Box2() : this(MaxPlusPINVOKE.new_Box2__SWIG_0(), true) {
  }

  public Box2(int x1, int y1, int x2, int y2) : this(MaxPlusPINVOKE.new_Box2__SWIG_1(x1, y1, x2, y2), true) {
  }

  public Box2(IPoint2 a, IPoint2 b) : this(MaxPlusPINVOKE.new_Box2__SWIG_2(IPoint2.getCPtr(a), IPoint2.getCPtr(b)), true) {
    // This check runs after the this(...) chain has built the wrapper, so a native error surfaces
    // as an exception from the constructor.
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native int unchanged rather than converting it to bool.
  /// </summary>
  public int IsEmpty() {
    return MaxPlusPINVOKE.Box2_IsEmpty(swigCPtr);
  }

  public void SetEmpty() {
    MaxPlusPINVOKE.Box2_SetEmpty(swigCPtr);
  }

  public void Rectify() {
    MaxPlusPINVOKE.Box2_Rectify(swigCPtr);
  }

  public void Scale(float f) {
    MaxPlusPINVOKE.Box2_Scale(swigCPtr, f);
  }

  public void Translate(IPoint2 t) {
    MaxPlusPINVOKE.Box2_Translate(swigCPtr, IPoint2.getCPtr(t));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public IPoint2 GetCenter() {
    return new IPoint2(MaxPlusPINVOKE.Box2_GetCenter(swigCPtr), true);
  }

  public int GetX() {
    return MaxPlusPINVOKE.Box2_GetX(swigCPtr);
  }

  public int GetY() {
    return MaxPlusPINVOKE.Box2_GetY(swigCPtr);
  }

  public int GetW() {
    return MaxPlusPINVOKE.Box2_GetW(swigCPtr);
  }

  public int GetH() {
    return MaxPlusPINVOKE.Box2_GetH(swigCPtr);
  }

  public IPoint2 GetMin() {
    return new IPoint2(MaxPlusPINVOKE.Box2_GetMin(swigCPtr), true);
  }

  public IPoint2 GetMax() {
    return new IPoint2(MaxPlusPINVOKE.Box2_GetMax(swigCPtr), true);
  }

  public void SetW(int w) {
    MaxPlusPINVOKE.Box2_SetW(swigCPtr, w);
  }

  public void SetH(int h) {
    MaxPlusPINVOKE.Box2_SetH(swigCPtr, h);
  }

  public void SetX(int x) {
    MaxPlusPINVOKE.Box2_SetX(swigCPtr, x);
  }

  public void SetY(int y) {
    MaxPlusPINVOKE.Box2_SetY(swigCPtr, y);
  }

  /// <summary>
  /// SetWH and SetXY set two values in one native call instead of two separate property writes.
  /// </summary>
  public void SetWH(int w, int h) {
    MaxPlusPINVOKE.Box2_SetWH(swigCPtr, w, h);
  }

  public void SetXY(int x, int y) {
    MaxPlusPINVOKE.Box2_SetXY(swigCPtr, x, y);
  }

  public bool Contains(IPoint2 p) {
    bool ret = MaxPlusPINVOKE.Box2_Contains(swigCPtr, IPoint2.getCPtr(p));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base _ToString and returns a SWIGTYPE_p_WStr wrapper with ownership set over the
  /// native string.
  /// </summary>
  public override SWIGTYPE_p_WStr _ToString() {
    return new SWIGTYPE_p_WStr(MaxPlusPINVOKE.Box2__ToString(swigCPtr), true);
  }
}

}
