/*
 * Wraps a native four-channel color (red, green, blue, alpha) that lives in unmanaged memory.
 * Every constructor and method forwards to MaxPlusPINVOKE with the stored handle, so the managed
 * object holds no channel values of its own. Constructors and static operations that take other
 * wrappers pass those wrappers' handles through getCPtr and then rethrow any exception the native
 * side left pending. Objects built by the public constructors and factories own their native
 * color. Dispose frees that color once, clears the handle and then runs the base Wrapper's
 * Dispose.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class AColor : Wrapper {
  /// <summary>
  /// Keeps the pointer exactly as received; the base Wrapper is given the AColor_SWIGUpcast form of
  /// the same pointer instead, so AColor-specific calls must use this field.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal AColor(global::System.IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.AColor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(AColor obj) {
    // A null wrapper becomes a zero handle, so the native function receives a null pointer rather
    // than the managed call throwing.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs the same Dispose, so an undisposed color is still freed when collected,
  /// unless ownership was never taken.
  /// </summary>
  ~AColor() {
    Dispose();
  }

  public override void Dispose() {
    // Locking on the instance stops an explicit Dispose and the finalizer from both deleting the
    // native color; ownership is cleared before the delete, so a repeated call skips it.
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_AColor(swigCPtr);
        }
        // The handle is cleared even when this wrapper did not own the memory, so later calls pass
        // a zero pointer instead of a stale one.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // After an explicit Dispose nothing is left for the finalizer to do, so finalization is
      // suppressed.
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public AColor() : this(MaxPlusPINVOKE.new_AColor__SWIG_0(), true) {
  }

  public AColor(float R, float G, float B, float A) : this(MaxPlusPINVOKE.new_AColor__SWIG_1(R, G, B, A), true) {
  }

  public AColor(float R, float G, float B) : this(MaxPlusPINVOKE.new_AColor__SWIG_2(R, G, B), true) {
  }

  public AColor(double R, double G, double B, double A) : this(MaxPlusPINVOKE.new_AColor__SWIG_3(R, G, B, A), true) {
  }

  public AColor(double R, double G, double B) : this(MaxPlusPINVOKE.new_AColor__SWIG_4(R, G, B), true) {
  }

  public AColor(int R, int G, int B, int A) : this(MaxPlusPINVOKE.new_AColor__SWIG_5(R, G, B, A), true) {
  }

  public AColor(int R, int G, int B) : this(MaxPlusPINVOKE.new_AColor__SWIG_6(R, G, B), true) {
  }

  /// <summary>
  /// Copy constructor: the native side builds a separate color from c, and this wrapper owns it
  /// independently of c.
  /// </summary>
  public AColor(AColor c) : this(MaxPlusPINVOKE.new_AColor__SWIG_7(AColor.getCPtr(c)), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public AColor(Color c, float alph) : this(MaxPlusPINVOKE.new_AColor__SWIG_8(Color.getCPtr(c), alph), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public AColor(Color c) : this(MaxPlusPINVOKE.new_AColor__SWIG_9(Color.getCPtr(c)), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public AColor(uint rgb, float alph) : this(MaxPlusPINVOKE.new_AColor__SWIG_10(rgb, alph), true) {
  }

  public AColor(uint rgb) : this(MaxPlusPINVOKE.new_AColor__SWIG_11(rgb), true) {
  }

  public AColor(Point4 p) : this(MaxPlusPINVOKE.new_AColor__SWIG_12(Point4.getCPtr(p)), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wraps whatever pointer the native helper returns from the raw pointer and marks it owned, so
  /// disposing the result deletes that native object.
  /// </summary>
  public static AColor _CreateWrapper(IntPtr acolor_pointer) {
    return new AColor(MaxPlusPINVOKE.AColor__CreateWrapper(acolor_pointer), true);
  }

  public static AColor _CreateWrapperFromFPValue(IntPtr fpvalue_pointer) {
    return new AColor(MaxPlusPINVOKE.AColor__CreateWrapperFromFPValue(fpvalue_pointer), true);
  }

  /// <summary>
  /// Modifies this color in place through its own handle; no new wrapper is created.
  /// </summary>
  public void _SetValue(IntPtr acolor_pointer) {
    MaxPlusPINVOKE.AColor__SetValue(swigCPtr, acolor_pointer);
  }

  public void Black() {
    MaxPlusPINVOKE.AColor_Black(swigCPtr);
  }

  public void White() {
    MaxPlusPINVOKE.AColor_White(swigCPtr);
  }

  /// <summary>
  /// ClampMax, ClampMin and ClampMinMax change this color in place and return nothing; call GetR to
  /// GetA afterwards to read the result.
  /// </summary>
  public void ClampMax() {
    MaxPlusPINVOKE.AColor_ClampMax(swigCPtr);
  }

  public void ClampMin() {
    MaxPlusPINVOKE.AColor_ClampMin(swigCPtr);
  }

  public void ClampMinMax() {
    MaxPlusPINVOKE.AColor_ClampMinMax(swigCPtr);
  }

  public uint ToRGB() {
    return MaxPlusPINVOKE.AColor_ToRGB(swigCPtr);
  }

  public float GetR() {
    return MaxPlusPINVOKE.AColor_GetR(swigCPtr);
  }

  public float GetG() {
    return MaxPlusPINVOKE.AColor_GetG(swigCPtr);
  }

  public float GetB() {
    return MaxPlusPINVOKE.AColor_GetB(swigCPtr);
  }

  public float GetA() {
    return MaxPlusPINVOKE.AColor_GetA(swigCPtr);
  }

  public void SetR(float value) {
    MaxPlusPINVOKE.AColor_SetR(swigCPtr, value);
  }

  public void SetG(float value) {
    MaxPlusPINVOKE.AColor_SetG(swigCPtr, value);
  }

  public void SetB(float value) {
    MaxPlusPINVOKE.AColor_SetB(swigCPtr, value);
  }

  public void SetA(float value) {
    MaxPlusPINVOKE.AColor_SetA(swigCPtr, value);
  }

  public float GetIntensity() {
    return MaxPlusPINVOKE.AColor_GetIntensity(swigCPtr);
  }

  /// <summary>
  /// Both static compositing calls return a new owned color. The pending-exception check runs only
  /// after that wrapper exists, so if it throws, the wrapper is left for the finalizer.
  /// </summary>
  public static AColor CompositeOver(AColor fg, AColor bg) {
    AColor ret = new AColor(MaxPlusPINVOKE.AColor_CompositeOver(AColor.getCPtr(fg), AColor.getCPtr(bg)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AColor AComp(AColor cbot, AColor ctop) {
    AColor ret = new AColor(MaxPlusPINVOKE.AColor_AComp(AColor.getCPtr(cbot), AColor.getCPtr(ctop)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owned handle to a native wide string, not a managed string.
  /// </summary>
  public override SWIGTYPE_p_WStr _ToString() {
    return new SWIGTYPE_p_WStr(MaxPlusPINVOKE.AColor__ToString(swigCPtr), true);
  }

}

}
