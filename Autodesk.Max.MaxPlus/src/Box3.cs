/*
 * Wraps a native box object, reached through MaxPlusPINVOKE, for managed callers. Each instance
 * keeps a handle to its native box, and an ownership flag held by the Wrapper base decides whether
 * Dispose deletes that box. Every query returns a new Point3 or Box3 wrapper that owns the native
 * result it was given. Calls that take wrapper arguments check SWIGPendingException after the
 * native call, so an error raised on the native side is thrown here as a managed exception.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Max.MaxPlus {

public class Box3 : Wrapper {
  /// <summary>
  /// This holds the box's own native pointer, while the base class is given the pointer converted
  /// by Box3_SWIGUpcast.
  /// </summary>
  private HandleRef swigCPtr;

  internal Box3(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.Box3_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Box3 obj) {
    // A null wrapper becomes a zero handle, so the native side receives a null pointer instead of
    // this method throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Box3() {
    Dispose();
  }

  public override void Dispose() {
    // The lock and the zero-handle check mean that explicit disposal followed by finalization
    // deletes the native box at most once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before delete_Box3, so a later Dispose never frees the same
          // pointer again.
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Box3(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // After an explicit Dispose this stops the finalizer from repeating the cleanup.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
  /// <summary>
  /// Each read calls GetMin and builds a new owning Point3, so callers should dispose of the
  /// results they keep.
  /// </summary>
  public Point3 Min {
    get {
      return GetMin();
    } 
  }

  public Point3 Max {
    get {
      return GetMax();
    } 
  }

  public Point3 Center {
    get {
      return GetCenter();
    } 
  }

  public Point3 Width {
    get {
      return GetWidth();
    } 
  }

  /// <summary>
  /// The new native box is created here and owned by this wrapper.
  /// </summary>
  public Box3() : this(MaxPlusPINVOKE.new_Box3__SWIG_0(), true) {
  }

  public Box3(Point3 p, Point3 q) : this(MaxPlusPINVOKE.new_Box3__SWIG_1(Point3.getCPtr(p), Point3.getCPtr(q)), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned wrapper owns the pointer produced by Box3__CreateWrapper, not the raw pointer
  /// passed in.
  /// </summary>
  public static Box3 _CreateWrapper(IntPtr box3_pointer) {
    return new Box3(MaxPlusPINVOKE.Box3__CreateWrapper(box3_pointer), true);
  }

  public static Box3 _CreateWrapperFromFPValue(IntPtr fpvalue_pointer) {
    return new Box3(MaxPlusPINVOKE.Box3__CreateWrapperFromFPValue(fpvalue_pointer), true);
  }

  public void _SetValue(IntPtr box3_pointer) {
    MaxPlusPINVOKE.Box3__SetValue(swigCPtr, box3_pointer);
  }

  public void Init() {
    MaxPlusPINVOKE.Box3_Init(swigCPtr);
  }

  public void MakeCube(Point3 p, float side) {
    MaxPlusPINVOKE.Box3_MakeCube(swigCPtr, Point3.getCPtr(p), side);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public Point3 GetMin() {
    // Ownership is set to true, so this Point3 frees the native point returned for it when it is
    // disposed.
    Point3 ret = new Point3(MaxPlusPINVOKE.Box3_GetMin(swigCPtr), true);
    return ret;
  }

  public Point3 GetMax() {
    Point3 ret = new Point3(MaxPlusPINVOKE.Box3_GetMax(swigCPtr), true);
    return ret;
  }

  public Point3 GetCenter() {
    Point3 ret = new Point3(MaxPlusPINVOKE.Box3_GetCenter(swigCPtr), true);
    return ret;
  }

  public Point3 GetWidth() {
    Point3 ret = new Point3(MaxPlusPINVOKE.Box3_GetWidth(swigCPtr), true);
    return ret;
  }

  public void Scale(float s) {
    MaxPlusPINVOKE.Box3_Scale(swigCPtr, s);
  }

  public void Translate(Point3 p) {
    MaxPlusPINVOKE.Box3_Translate(swigCPtr, Point3.getCPtr(p));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void EnlargeBy(float s) {
    MaxPlusPINVOKE.Box3_EnlargeBy(swigCPtr, s);
  }

  public void IncludePoint(Point3 pt, Matrix3 tm) {
    MaxPlusPINVOKE.Box3_IncludePoint__SWIG_0(swigCPtr, Point3.getCPtr(pt), Matrix3.getCPtr(tm));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void IncludePoint(Point3 pt) {
    MaxPlusPINVOKE.Box3_IncludePoint__SWIG_1(swigCPtr, Point3.getCPtr(pt));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public Box3 Transform(Matrix3 tm) {
    // The result is wrapped as a new owning Box3, separate from this wrapper.
    Box3 ret = new Box3(MaxPlusPINVOKE.Box3_Transform(swigCPtr, Matrix3.getCPtr(tm)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEmpty() {
    bool ret = MaxPlusPINVOKE.Box3_IsEmpty(swigCPtr);
    return ret;
  }

  public bool Contains(Point3 p) {
    bool ret = MaxPlusPINVOKE.Box3_Contains__SWIG_0(swigCPtr, Point3.getCPtr(p));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Contains(Box3 b) {
    bool ret = MaxPlusPINVOKE.Box3_Contains__SWIG_1(swigCPtr, Box3.getCPtr(b));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Intersects(Box3 b) {
    bool ret = MaxPlusPINVOKE.Box3_Intersects(swigCPtr, Box3.getCPtr(b));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_WStr _ToString() {
    // The native string is wrapped with ownership, so the caller must dispose of it.
    SWIGTYPE_p_WStr ret = new SWIGTYPE_p_WStr(MaxPlusPINVOKE.Box3__ToString(swigCPtr), true);
    return ret;
  }

}

}
