/*
 * Wraps a native texture output object that filters colours, scalars and points and holds an
 * output level, an invert switch and a rollup-open state. The Filter overloads taking an AColor or
 * Point3 check for a pending native exception and then return a new wrapper that owns the native
 * result. The float overload returns its value directly. Release follows the same order as the
 * other wrappers and ends in MtlBase.Dispose.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class TextureOutput : MtlBase {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal TextureOutput(global::System.IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.TextureOutput_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(TextureOutput obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~TextureOutput() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_TextureOutput(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// A null b is passed as a zero handle. Errors queued by native code are thrown before the
  /// wrapper is returned.
  /// </summary>
  public static TextureOutput _CastFrom(InterfaceServer b) {
    TextureOutput ret = new TextureOutput(MaxPlusPINVOKE.TextureOutput__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AColor Filter(AColor c) {
    // The returned AColor is a separate wrapper that owns its own native value, so it must be
    // disposed on its own, apart from c.
    AColor ret = new AColor(MaxPlusPINVOKE.TextureOutput_Filter__SWIG_0(swigCPtr, AColor.getCPtr(c)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float Filter(float f) {
    return MaxPlusPINVOKE.TextureOutput_Filter__SWIG_1(swigCPtr, f);
  }

  public Point3 Filter(Point3 p) {
    Point3 ret = new Point3(MaxPlusPINVOKE.TextureOutput_Filter__SWIG_2(swigCPtr, Point3.getCPtr(p)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The overloads without t use separate native entry points, so the missing time value is settled
  /// there.
  /// </summary>
  public float GetOutputLevel(int t) {
    return MaxPlusPINVOKE.TextureOutput_GetOutputLevel__SWIG_0(swigCPtr, t);
  }

  public float GetOutputLevel() {
    return MaxPlusPINVOKE.TextureOutput_GetOutputLevel__SWIG_1(swigCPtr);
  }

  public void SetOutputLevel(float v, int t) {
    MaxPlusPINVOKE.TextureOutput_SetOutputLevel__SWIG_0(swigCPtr, v, t);
  }

  public void SetOutputLevel(float v) {
    MaxPlusPINVOKE.TextureOutput_SetOutputLevel__SWIG_1(swigCPtr, v);
  }

  public void SetInvert(bool onoff) {
    MaxPlusPINVOKE.TextureOutput_SetInvert(swigCPtr, onoff);
  }

  public bool GetInvert() {
    return MaxPlusPINVOKE.TextureOutput_GetInvert(swigCPtr);
  }

  public void SetRollupOpen(bool open) {
    MaxPlusPINVOKE.TextureOutput_SetRollupOpen(swigCPtr, open);
  }

  public bool GetRollupOpen() {
    return MaxPlusPINVOKE.TextureOutput_GetRollupOpen(swigCPtr);
  }

}

}
