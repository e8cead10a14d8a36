/*
 * Wraps a native scale value that pairs a Point3 scale S with a Quat orientation Q. Constructors
 * create the native object and make this wrapper its owner. S and Q go through the Get and Set
 * methods, and each call crosses into MaxPlusPINVOKE. Calls that pass wrappers rethrow any error
 * the native side left pending.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class ScaleValue : Wrapper {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the upcast pointer, while swigCPtr keeps this type's own pointer; both
  /// come from the same cPtr.
  /// </summary>
  internal ScaleValue(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.ScaleValue_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ScaleValue obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ScaleValue() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before deleting, so a repeated call, such as from the finalizer, cannot
  /// free the native object twice. The handle is then zeroed, and base.Dispose still runs on every
  /// call.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_ScaleValue(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public Point3 S { set { SetS(value); } get { return GetS(); } } 
  public Quat Q { set { SetQ(value); } get { return GetQ(); } } 
  public ScaleValue() : this(MaxPlusPINVOKE.new_ScaleValue__SWIG_0(), true) {
  }

  public ScaleValue(Point3 arg0) : this(MaxPlusPINVOKE.new_ScaleValue__SWIG_1(Point3.getCPtr(arg0)), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public ScaleValue(Point3 arg0, Quat aq) : this(MaxPlusPINVOKE.new_ScaleValue__SWIG_2(Point3.getCPtr(arg0), Quat.getCPtr(aq)), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each call wraps the returned pointer in a new Point3 that owns it, so every read of S yields a
  /// separate wrapper object.
  /// </summary>
  public Point3 GetS() {
    return new Point3(MaxPlusPINVOKE.ScaleValue_GetS(swigCPtr), true);
  }

  public Quat GetQ() {
    return new Quat(MaxPlusPINVOKE.ScaleValue_GetQ(swigCPtr), true);
  }

  public void SetS(Point3 value) {
    MaxPlusPINVOKE.ScaleValue_SetS(swigCPtr, Point3.getCPtr(value));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetQ(Quat value) {
    MaxPlusPINVOKE.ScaleValue_SetQ(swigCPtr, Quat.getCPtr(value));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public override SWIGTYPE_p_WStr _ToString() {
    SWIGTYPE_p_WStr ret = new SWIGTYPE_p_WStr(MaxPlusPINVOKE.ScaleValue__ToString(swigCPtr), true);
    return ret;
  }

}

}
