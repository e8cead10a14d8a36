/*
 * Wraps a native quaternion so managed code can build, combine and read rotations through
 * MaxPlusPINVOKE calls on a held native pointer. Constructors and the _CreateWrapper factories
 * create or adopt a native object and keep its pointer in swigCPtr. The base Wrapper receives an
 * upcast pointer and the same ownership flag. Methods that return a new Quat mark it as owning,
 * while the Set family, SetEuler, Invert and MakeClosest return non-owning wrappers. Calls that
 * take wrapper arguments check for a pending native exception right after the call and rethrow it
 * before any result is used.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class Quat : Wrapper {
  /// <summary>
  /// Pointer used for every Quat-specific native call; HandleRef keeps this wrapper reachable for
  /// the duration of each P/Invoke, so the finalizer cannot run mid-call.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by Quat_SWIGUpcast, so base-class calls and Quat calls
  /// each get the pointer form their own side expects.
  /// </summary>
  internal Quat(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.Quat_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Quat obj) {
    // A null wrapper maps to a zero handle, so passing null to any method here sends a null native
    // pointer instead of throwing a NullReferenceException on the managed side.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Quat() {
    Dispose();
  }

  public override void Dispose() {
    // The lock stops Dispose and the finalizer from deleting the native object twice. Zeroing the
    // handle makes every later Dispose skip deletion, so repeated calls are harmless.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before deletion, so the inherited ownership flag is already false
          // by the time base.Dispose runs below.
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Quat(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public Quat() : this(MaxPlusPINVOKE.new_Quat__SWIG_0(), true) {
  }

  public Quat(float X, float Y, float Z, float W) : this(MaxPlusPINVOKE.new_Quat__SWIG_1(X, Y, Z, W), true) {
  }

  public Quat(double X, double Y, double Z, double W) : this(MaxPlusPINVOKE.new_Quat__SWIG_2(X, Y, Z, W), true) {
  }

  public Quat(Quat a) : this(MaxPlusPINVOKE.new_Quat__SWIG_3(Quat.getCPtr(a)), true) {
    // Any exception the native side recorded during construction is rethrown here, after this
    // wrapper already holds and owns the returned pointer.
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public Quat(AngAxis aa) : this(MaxPlusPINVOKE.new_Quat__SWIG_4(AngAxis.getCPtr(aa)), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public Quat(Matrix3 m) : this(MaxPlusPINVOKE.new_Quat__SWIG_5(Matrix3.getCPtr(m)), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public Quat(Point3 V, float W) : this(MaxPlusPINVOKE.new_Quat__SWIG_6(Point3.getCPtr(V), W), true) {
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static Quat _CreateWrapper(IntPtr quat_pointer) {
    // The wrapper takes ownership of whatever pointer Quat__CreateWrapper returns, so that object
    // is deleted when this Quat is disposed or finalized.
    return new Quat(MaxPlusPINVOKE.Quat__CreateWrapper(quat_pointer), true);
  }

  public static Quat _CreateWrapperFromFPValue(IntPtr fpvalue_pointer) {
    return new Quat(MaxPlusPINVOKE.Quat__CreateWrapperFromFPValue(fpvalue_pointer), true);
  }

  public void _SetValue(IntPtr quat_pointer) {
    MaxPlusPINVOKE.Quat__SetValue(swigCPtr, quat_pointer);
  }

  public int __len__() {
    return MaxPlusPINVOKE.Quat___len__(swigCPtr);
  }

  public float __getitem__(int i) {
    return MaxPlusPINVOKE.Quat___getitem__(swigCPtr, i);
  }

  public float Scalar() {
    return MaxPlusPINVOKE.Quat_Scalar(swigCPtr);
  }

  public Point3 Vector() {
    return new Point3(MaxPlusPINVOKE.Quat_Vector(swigCPtr), true);
  }

  public Quat Inverse() {
    return new Quat(MaxPlusPINVOKE.Quat_Inverse(swigCPtr), true);
  }

  public Quat Conjugate() {
    return new Quat(MaxPlusPINVOKE.Quat_Conjugate(swigCPtr), true);
  }

  public Quat LogN() {
    return new Quat(MaxPlusPINVOKE.Quat_LogN(swigCPtr), true);
  }

  public Quat Exp() {
    return new Quat(MaxPlusPINVOKE.Quat_Exp(swigCPtr), true);
  }

  public Quat Set(float X, float Y, float Z, float W) {
    // Created with ownership false, so disposing or finalizing the returned wrapper deletes no
    // native memory; Inverse and Conjugate by contrast return owning wrappers.
    Quat ret = new Quat(MaxPlusPINVOKE.Quat_Set__SWIG_0(swigCPtr, X, Y, Z, W), false);
    return ret;
  }

  public Quat Set(double X, double Y, double Z, double W) {
    Quat ret = new Quat(MaxPlusPINVOKE.Quat_Set__SWIG_1(swigCPtr, X, Y, Z, W), false);
    return ret;
  }

  public Quat Set(Point3 V, float W) {
    Quat ret = new Quat(MaxPlusPINVOKE.Quat_Set__SWIG_2(swigCPtr, Point3.getCPtr(V), W), false);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Quat Set(Matrix3 mat) {
    Quat ret = new Quat(MaxPlusPINVOKE.Quat_Set__SWIG_3(swigCPtr, Matrix3.getCPtr(mat)), false);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Quat Set(AngAxis aa) {
    Quat ret = new Quat(MaxPlusPINVOKE.Quat_Set__SWIG_4(swigCPtr, AngAxis.getCPtr(aa)), false);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Quat SetEuler(float X, float Y, float Z) {
    Quat ret = new Quat(MaxPlusPINVOKE.Quat_SetEuler(swigCPtr, X, Y, Z), false);
    return ret;
  }

  public Quat Invert() {
    Quat ret = new Quat(MaxPlusPINVOKE.Quat_Invert(swigCPtr), false);
    return ret;
  }

  public Quat MakeClosest(Quat qto) {
    Quat ret = new Quat(MaxPlusPINVOKE.Quat_MakeClosest(swigCPtr, Quat.getCPtr(qto)), false);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These overloads do not override Equals(object); a call whose argument is typed as object binds
  /// to the inherited Equals, not to these.
  /// </summary>
  public bool Equals(Quat a, float epsilon) {
    bool ret = MaxPlusPINVOKE.Quat_Equals__SWIG_0(swigCPtr, Quat.getCPtr(a), epsilon);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Equals(Quat a) {
    bool ret = MaxPlusPINVOKE.Quat_Equals__SWIG_1(swigCPtr, Quat.getCPtr(a));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Identity() {
    MaxPlusPINVOKE.Quat_Identity(swigCPtr);
  }

  /// <summary>
  /// Passes the native int result through unchanged rather than converting it to bool.
  /// </summary>
  public int IsIdentity() {
    return MaxPlusPINVOKE.Quat_IsIdentity(swigCPtr);
  }

  public void Normalize() {
    MaxPlusPINVOKE.Quat_Normalize(swigCPtr);
  }

  /// <summary>
  /// The three arguments are native float-pointer wrappers, not C# out parameters, so the caller
  /// must create and supply that storage.
  /// </summary>
  public void GetEuler(SWIGTYPE_p_float X, SWIGTYPE_p_float Y, SWIGTYPE_p_float Z) {
    MaxPlusPINVOKE.Quat_GetEuler(swigCPtr, SWIGTYPE_p_float.getCPtr(X), SWIGTYPE_p_float.getCPtr(Y), SWIGTYPE_p_float.getCPtr(Z));
  }

  public Quat Plus(Quat q) {
    // Plus and Minus return owning wrappers, so each result frees its native object when disposed
    // or finalized.
    Quat ret = new Quat(MaxPlusPINVOKE.Quat_Plus(swigCPtr, Quat.getCPtr(q)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Quat Minus(Quat q) {
    Quat ret = new Quat(MaxPlusPINVOKE.Quat_Minus(swigCPtr, Quat.getCPtr(q)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GetX() {
    return MaxPlusPINVOKE.Quat_GetX(swigCPtr);
  }

  public void SetX(float value) {
    MaxPlusPINVOKE.Quat_SetX(swigCPtr, value);
  }

  public float GetY() {
    return MaxPlusPINVOKE.Quat_GetY(swigCPtr);
  }

  public void SetY(float value) {
    MaxPlusPINVOKE.Quat_SetY(swigCPtr, value);
  }

  public float GetZ() {
    return MaxPlusPINVOKE.Quat_GetZ(swigCPtr);
  }

  public void SetZ(float value) {
    MaxPlusPINVOKE.Quat_SetZ(swigCPtr, value);
  }

  public float GetW() {
    return MaxPlusPINVOKE.Quat_GetW(swigCPtr);
  }

  public void SetW(float value) {
    MaxPlusPINVOKE.Quat_SetW(swigCPtr, value);
  }

  public override SWIGTYPE_p_WStr _ToString() {
    return new SWIGTYPE_p_WStr(MaxPlusPINVOKE.Quat__ToString(swigCPtr), true);
  }

  /// <summary>
  /// Each property access goes through GetX or SetX and makes one native call; reading all of X, Y,
  /// Z and W costs four P/Invoke calls.
  /// </summary>
  public float X {
    set {
      SetX(value);
    } 
    get {
      return GetX();
    } 
  }

  public float Y {
    set {
      SetY(value);
    } 
    get {
      return GetY();
    } 
  }

  public float Z {
    set {
      SetZ(value);
    } 
    get {
      return GetZ();
    } 
  }

  public float W {
    set {
      SetW(value);
    } 
    get {
      return GetW();
    } 
  }

}

}
