/*
 * Exposes a native angle-axis rotation to managed code: every member forwards the native handle in
 * swigCPtr to a MaxPlusPINVOKE call, and the Axis, Angle and NumRevs properties only route to the
 * matching Get and Set methods. Constructors and Set overloads that take Point3, Quat or Matrix3
 * check for a pending native exception right after the call and rethrow it. Whether Dispose
 * deletes the native object depends on the ownership flag given at construction.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class AngAxis : Wrapper {
  /// <summary>
  /// Handle to the native object as this class sees it; the base class receives the upcast pointer
  /// instead, so both are kept.
  /// </summary>
  private HandleRef swigCPtr;

  internal AngAxis(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.AngAxis_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AngAxis obj) {
    // A null wrapper maps to a zero handle, and that zero handle is what native calls receive when
    // null is passed as an argument.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AngAxis() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Native memory is freed only when this wrapper owns it; the flag is cleared first and the
        // handle zeroed afterwards, so a second Dispose or a later finalizer run skips deletion.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_AngAxis(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public Point3 Axis {
    get {
      return GetAxis();
    } 
    set {
      SetAxis(value);
    } 
  }

  public float Angle {
    get {
      return GetAngle();
    } 
    set {
      SetAngle(value);
    } 
  }

  public int NumRevs {
    get {
      return GetNumRevs();
    } 
    set {
      SetNumRevs(value);
    } 
  }

  public AngAxis() : this(MaxPlusPINVOKE.new_AngAxis__SWIG_0(), true) {
  }

  public AngAxis(float x, float y, float z, float ang) : this(MaxPlusPINVOKE.new_AngAxis__SWIG_1(x, y, z, ang), true) {
  }

  public AngAxis(Point3 axis, float angle) : this(MaxPlusPINVOKE.new_AngAxis__SWIG_2(Point3.getCPtr(axis), angle), true) {
    // Errors from the native call are recorded as pending and rethrown here once the wrapper is
    // built.
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public AngAxis(Quat q) : this(MaxPlusPINVOKE.new_AngAxis__SWIG_3(Quat.getCPtr(q)), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public AngAxis(Matrix3 m) : this(MaxPlusPINVOKE.new_AngAxis__SWIG_4(Matrix3.getCPtr(m)), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  new public static AngAxis _CreateWrapper(IntPtr angaxis_pointer) {
    return new AngAxis(MaxPlusPINVOKE.AngAxis__CreateWrapper(angaxis_pointer), true);
  }

  new public static AngAxis _CreateWrapperFromFPValue(IntPtr fpvalue_pointer) {
    return new AngAxis(MaxPlusPINVOKE.AngAxis__CreateWrapperFromFPValue(fpvalue_pointer), true);
  }

  new public void _SetValue(IntPtr angaxis_pointer) {
    MaxPlusPINVOKE.AngAxis__SetValue(swigCPtr, angaxis_pointer);
  }

  public AngAxis Set(float x, float y, float z, float ang) {
    // Passing false means the returned wrapper does not own its native object, so disposing it
    // never deletes that memory.
    return new AngAxis(MaxPlusPINVOKE.AngAxis_Set__SWIG_0(swigCPtr, x, y, z, ang), false);
  }

  public AngAxis Set(Point3 ax, float ang) {
    AngAxis ret = new AngAxis(MaxPlusPINVOKE.AngAxis_Set__SWIG_1(swigCPtr, Point3.getCPtr(ax), ang), false);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AngAxis Set(Quat q) {
    AngAxis ret = new AngAxis(MaxPlusPINVOKE.AngAxis_Set__SWIG_2(swigCPtr, Quat.getCPtr(q)), false);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AngAxis Set(Matrix3 m) {
    AngAxis ret = new AngAxis(MaxPlusPINVOKE.AngAxis_Set__SWIG_3(swigCPtr, Matrix3.getCPtr(m)), false);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetNumRevs() {
    return MaxPlusPINVOKE.AngAxis_GetNumRevs(swigCPtr);
  }

  public void SetNumRevs(int num) {
    MaxPlusPINVOKE.AngAxis_SetNumRevs(swigCPtr, num);
  }

  public Point3 GetAxis() {
    // The returned Point3 owns its native object and frees it when disposed or finalized.
    return new Point3(MaxPlusPINVOKE.AngAxis_GetAxis(swigCPtr), true);
  }

  public float GetAngle() {
    return MaxPlusPINVOKE.AngAxis_GetAngle(swigCPtr);
  }

  public void SetAxis(Point3 value) {
    MaxPlusPINVOKE.AngAxis_SetAxis(swigCPtr, Point3.getCPtr(value));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetAngle(float value) {
    MaxPlusPINVOKE.AngAxis_SetAngle(swigCPtr, value);
  }

  public override SWIGTYPE_p_WStr _ToString() {
    return new SWIGTYPE_p_WStr(MaxPlusPINVOKE.AngAxis__ToString(swigCPtr), true);
  }

}

}
