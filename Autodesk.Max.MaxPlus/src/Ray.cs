/*
 * Wraps a native ray defined by an origin point and a direction, both exposed as Point3 values.
 * Constructors and the _CreateWrapper factories produce owning wrappers. The Point and Direction
 * properties route through the get and set methods, so every access is a native call. Getters
 * return new owning Point3 wrappers, and setters pass the given Point3's pointer and rethrow any
 * native exception recorded during the call.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class Ray : Wrapper {
  private HandleRef swigCPtr;

  internal Ray(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.Ray_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Ray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Ray() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Ray(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public Ray() : this(MaxPlusPINVOKE.new_Ray__SWIG_0(), true) {
  }

  public Ray(Point3 point, Point3 dir) : this(MaxPlusPINVOKE.new_Ray__SWIG_1(Point3.getCPtr(point), Point3.getCPtr(dir)), true) {
    // Both Point3 arguments reach native code as raw pointers, a null one as a zero pointer. Any
    // exception recorded during construction is rethrown here.
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static Ray _CreateWrapper(IntPtr ray_pointer) {
    // The returned Ray owns the pointer produced by Ray__CreateWrapper and deletes it on disposal.
    return new Ray(MaxPlusPINVOKE.Ray__CreateWrapper(ray_pointer), true);
  }

  public static Ray _CreateWrapperFromFPValue(IntPtr fpvalue_pointer) {
    return new Ray(MaxPlusPINVOKE.Ray__CreateWrapperFromFPValue(fpvalue_pointer), true);
  }

  public void _SetValue(IntPtr ray_pointer) {
    MaxPlusPINVOKE.Ray__SetValue(swigCPtr, ray_pointer);
  }

  public Point3 GetPoint() {
    // Each call returns a new owning Point3 wrapper; the Ray keeps no managed reference to it.
    return new Point3(MaxPlusPINVOKE.Ray_GetPoint(swigCPtr), true);
  }

  public Point3 GetDirection() {
    return new Point3(MaxPlusPINVOKE.Ray_GetDirection(swigCPtr), true);
  }

  public void SetPoint(Point3 value) {
    MaxPlusPINVOKE.Ray_SetPoint(swigCPtr, Point3.getCPtr(value));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetDirection(Point3 value) {
    MaxPlusPINVOKE.Ray_SetDirection(swigCPtr, Point3.getCPtr(value));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public override SWIGTYPE_p_WStr _ToString() {
    return new SWIGTYPE_p_WStr(MaxPlusPINVOKE.Ray__ToString(swigCPtr), true);
  }

  /// <summary>
  /// The setter and getter forward to SetPoint and GetPoint, so reading Point twice yields two
  /// separate Point3 wrappers.
  /// </summary>
  public Point3 Point {
    set {
      SetPoint(value);
    } 
    get {
      return GetPoint();
    } 
  }

  public Point3 Direction {
    set {
      SetDirection(value);
    } 
    get {
      return GetDirection();
    } 
  }

}

}
