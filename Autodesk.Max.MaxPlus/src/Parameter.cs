/*
 * Wraps a native parameter behind a handle so managed code can read its name, type and flags, and
 * can get or set its value and controller. Each member passes swigCPtr to a MaxPlusPINVOKE entry
 * point and wraps any returned pointer in a new owning wrapper. Setters check for a pending native
 * exception and rethrow it. Dispose deletes the native object only when this wrapper owns it, then
 * zeroes the handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Max.MaxPlus {

public class Parameter : System.IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable until each native call that receives it has returned.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native object; false for borrowed pointers.
  /// </summary>
  protected bool swigCMemOwn;

  internal Parameter(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Parameter obj) {
    // A null wrapper maps to a zero handle, so callers such as _CastFrom can pass null without a
    // NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Parameter() {
    Dispose();
  }

  /// <summary>
  /// The lock stops concurrent Dispose calls from deleting the same native object twice.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before deleting, so it never claims an object that has already
          // been freed.
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Parameter(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owns the object, so a repeat Dispose
        // does nothing and later calls pass IntPtr.Zero.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // After disposal the finalizer has nothing left to free, so it is skipped.
      GC.SuppressFinalize(this);
    }
  }

  public static Parameter _CastFrom(ArrayParameter p) {
    // The result is marked as owned, so disposing the returned Parameter deletes the native object
    // it wraps, while p is left untouched.
    Parameter ret = new Parameter(MaxPlusPINVOKE.Parameter__CastFrom(ArrayParameter.getCPtr(p)), true);
    return ret;
  }

  public WStr Name { get {
    return GetName();
  } }

  public int Type { get {
    return GetParamType();
  } }

  public int TabIndex { get {
    return GetTabIndex();
  } }

  public bool IsArrayParameter { get {
    return GetIsArrayParameter();
  } }

  public bool IsObsolete { get {
    return GetIsObsolete();
  } }

  public bool IsAnimatable { get {
    return GetIsAnimatable();
  } }

  public bool IsReadOnly { get {
    return GetIsReadOnly();
  } }

  public bool IsArrayData { get {
    return GetIsArrayData();
  } }

  /// <summary>
  /// Each get builds a fresh FPValue through GetValue(), so two reads return two distinct wrappers
  /// that must each be disposed.
  /// </summary>
  public FPValue Value { get {
    return GetValue();
  }
    set {
    SetValue(value);
  } }

  public Control Controller { get {
    return GetController();
  }
    set {
    SetController(value);
  } }

  public virtual WStr GetName() {
    // Each call wraps a newly returned native string with ownership, so every read of Name
    // allocates another WStr.
    return new WStr(MaxPlusPINVOKE.Parameter_GetName(swigCPtr), true);
  }

  public virtual int GetParamType() {
    return MaxPlusPINVOKE.Parameter_GetParamType(swigCPtr);
  }

  public virtual int GetTabIndex() {
    return MaxPlusPINVOKE.Parameter_GetTabIndex(swigCPtr);
  }

  public virtual bool GetIsArrayParameter() {
    return MaxPlusPINVOKE.Parameter_GetIsArrayParameter(swigCPtr);
  }

  public virtual bool GetIsObsolete() {
    return MaxPlusPINVOKE.Parameter_GetIsObsolete(swigCPtr);
  }

  public virtual bool GetIsAnimatable() {
    return MaxPlusPINVOKE.Parameter_GetIsAnimatable(swigCPtr);
  }

  public virtual bool GetIsReadOnly() {
    return MaxPlusPINVOKE.Parameter_GetIsReadOnly(swigCPtr);
  }

  public virtual bool GetIsArrayData() {
    return MaxPlusPINVOKE.Parameter_GetIsArrayData(swigCPtr);
  }

  public FPValue GetValue(int t) {
    FPValue ret = new FPValue(MaxPlusPINVOKE.Parameter_GetValue__SWIG_0(swigCPtr, t), true);
    return ret;
  }

  public FPValue GetValue() {
    FPValue ret = new FPValue(MaxPlusPINVOKE.Parameter_GetValue__SWIG_1(swigCPtr), true);
    return ret;
  }

  public void SetValue(FPValue x, int t) {
    MaxPlusPINVOKE.Parameter_SetValue__SWIG_0(swigCPtr, FPValue.getCPtr(x), t);
    // Native errors are stored as pending instead of crossing the boundary; this rethrows them, so
    // a failed set surfaces as a managed exception from this call.
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetValue(FPValue x) {
    MaxPlusPINVOKE.Parameter_SetValue__SWIG_1(swigCPtr, FPValue.getCPtr(x));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public Control GetController() {
    Control ret = new Control(MaxPlusPINVOKE.Parameter_GetController(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// preserveFrame0Value is passed through unchanged; the one-argument overload, which the
  /// Controller setter uses, calls a separate native entry point without it.
  /// </summary>
  public void SetController(Control c, bool preserveFrame0Value) {
    MaxPlusPINVOKE.Parameter_SetController__SWIG_0(swigCPtr, Control.getCPtr(c), preserveFrame0Value);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetController(Control c) {
    MaxPlusPINVOKE.Parameter_SetController__SWIG_1(swigCPtr, Control.getCPtr(c));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void ReplaceController(Control c, bool preserveFrame0Value) {
    MaxPlusPINVOKE.Parameter_ReplaceController__SWIG_0(swigCPtr, Control.getCPtr(c), preserveFrame0Value);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void ReplaceController(Control c) {
    MaxPlusPINVOKE.Parameter_ReplaceController__SWIG_1(swigCPtr, Control.getCPtr(c));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
