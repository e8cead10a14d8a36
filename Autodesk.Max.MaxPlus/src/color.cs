/*
 * Wraps a native RGB color whose components are read and written as floats. Every public
 * constructor, whether from floats, doubles, ints, another Color, a packed uint, Color64 or
 * HDRColor, creates a native object that the wrapper owns. Component accessors, the clamps, Black,
 * White, intensity and packing to a uint all forward the stored handle to MaxPlusPINVOKE. Static
 * helpers accept Color arguments through getCPtr and rethrow any native exception left pending by
 * the call.
 */
using Autodesk.Max;
using System;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using Autodesk.Max.Wrappers;


namespace Autodesk.Max.MaxPlus {
public class Color : Wrapper {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal Color(global::System.IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.Color_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(Color obj) {
    // A null Color becomes a zero handle here. The static helpers therefore pass null on to native
    // code instead of failing in managed code.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~Color() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // The handle is zeroed even for unowned wrappers, so a second Dispose, or the finalizer
      // after an explicit Dispose, skips the native delete.
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Color(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public Color() : this(MaxPlusPINVOKE.new_Color__SWIG_0(), true) {
  }

  public Color(float R, float G, float B) : this(MaxPlusPINVOKE.new_Color__SWIG_1(R, G, B), true) {
  }

  /// <summary>
  /// Overload choice follows C# rules on the literal types: new Color(1f, 0f, 0f) calls the float
  /// overload, new Color(1.0, 0.0, 0.0) calls the double overload, and new Color(1, 0, 0) calls the
  /// int overload. Each goes to a different native constructor.
  /// </summary>
  public Color(double R, double G, double B) : this(MaxPlusPINVOKE.new_Color__SWIG_2(R, G, B), true) {
  }

  public Color(int R, int G, int B) : this(MaxPlusPINVOKE.new_Color__SWIG_3(R, G, B), true) {
  }

  public Color(Color a) : this(MaxPlusPINVOKE.new_Color__SWIG_4(Color.getCPtr(a)), true) {
    // Constructors that take another wrapper check for a native exception queued during the call
    // and rethrow it here. Constructors taking plain numbers do no such check.
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public Color(uint rgb) : this(MaxPlusPINVOKE.new_Color__SWIG_5(rgb), true) {
  }

  public Color(Color64 c) : this(MaxPlusPINVOKE.new_Color__SWIG_6(Color64.getCPtr(c)), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public Color(HDRColor c) : this(MaxPlusPINVOKE.new_Color__SWIG_7(HDRColor.getCPtr(c)), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The wrapper is marked as owner of whatever Color__CreateWrapper returns, so disposing it calls
  /// delete_Color on that pointer. The raw color_pointer argument itself is not stored.
  /// </summary>
  public static Color _CreateWrapper(global::System.IntPtr color_pointer) {
    return new Color(MaxPlusPINVOKE.Color__CreateWrapper(color_pointer), true);
  }

  /// <summary>
  /// Same ownership rule as _CreateWrapper: the returned Color owns the native result built from
  /// the FPValue pointer.
  /// </summary>
  public static Color _CreateWrapperFromFPValue(global::System.IntPtr fpvalue_pointer) {
    return new Color(MaxPlusPINVOKE.Color__CreateWrapperFromFPValue(fpvalue_pointer), true);
  }

  /// <summary>
  /// The raw pointer goes to native code unchecked. Whatever value it refers to is applied to this
  /// wrapper's native color.
  /// </summary>
  public void _SetValue(global::System.IntPtr color_pointer) {
    MaxPlusPINVOKE.Color__SetValue(swigCPtr, color_pointer);
  }

  public void Black() {
    MaxPlusPINVOKE.Color_Black(swigCPtr);
  }

  public void White() {
    MaxPlusPINVOKE.Color_White(swigCPtr);
  }

  public void ClampMax() {
    MaxPlusPINVOKE.Color_ClampMax(swigCPtr);
  }

  public void ClampMin() {
    MaxPlusPINVOKE.Color_ClampMin(swigCPtr);
  }

  public void ClampMinMax() {
    MaxPlusPINVOKE.Color_ClampMinMax(swigCPtr);
  }

  public uint ToRGB() {
    return MaxPlusPINVOKE.Color_ToRGB(swigCPtr);
  }

  public float GetR() {
    return MaxPlusPINVOKE.Color_GetR(swigCPtr);
  }

  public float GetG() {
    return MaxPlusPINVOKE.Color_GetG(swigCPtr);
  }

  public float GetB() {
    return MaxPlusPINVOKE.Color_GetB(swigCPtr);
  }

  public void SetR(float value) {
    MaxPlusPINVOKE.Color_SetR(swigCPtr, value);
  }

  public void SetG(float value) {
    MaxPlusPINVOKE.Color_SetG(swigCPtr, value);
  }

  public void SetB(float value) {
    MaxPlusPINVOKE.Color_SetB(swigCPtr, value);
  }

  public float GetIntensity() {
    return MaxPlusPINVOKE.Color_GetIntensity(swigCPtr);
  }

  public static uint to_COLORREF(Color c) {
    // The value is read first, and then a pending native exception, if any, is thrown instead of
    // returning it.
    uint ret = MaxPlusPINVOKE.Color_to_COLORREF(Color.getCPtr(c));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Color color_spline(float x, int nknots, Color knot) {
    // x, nknots and the knot handle pass through unchanged. The native result is wrapped as owned
    // before the pending-exception check runs.
    Color ret = new Color(MaxPlusPINVOKE.Color_color_spline(x, nknots, Color.getCPtr(knot)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_WStr _ToString() {
    return new SWIGTYPE_p_WStr(MaxPlusPINVOKE.Color__ToString(swigCPtr), true);
  }
}

}
