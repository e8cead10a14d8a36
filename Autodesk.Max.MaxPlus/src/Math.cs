namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// This class contains assorted math helper functions wrapped for python.<br>
/// eg.<br>
/// Point3 zdir,xdir,ydir;<br>
/// Math::BasisFromZDir(zdir,xdir,ydir);<br>
/// Math::Noise1(0.3);<br>
/// 
/// </summary>
public class Math : IDisposable {
  /// <summary>
  /// Every helper is static. An instance only carries a handle so it can be disposed.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Math(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Math obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Math() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Math(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

/// <summary>
/// Take the zDir as input and modify the xDir and yDir as output parameters.<br>
/// This function will not verify that zDir is unit vector.<br>
/// 
/// </summary>
  public static void BasisFromZDir(Point3 zDir, Point3 xDir, Point3 yDir) {
    // xDir and yDir are written through their native pointers, so pass already-constructed Point3
    // objects. Whatever they held before is replaced. zDir should already be unit length, since it
    // is not checked.
    MaxPlusPINVOKE.Math_BasisFromZDir(Point3.getCPtr(zDir), Point3.getCPtr(xDir), Point3.getCPtr(yDir));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Perform a bias on scalars a and b .<br>
/// 
/// </summary>
  public static float Bias(float a, float b) {
    // Plain float in and out. No handle is involved and no pending check follows.
    return MaxPlusPINVOKE.Math_Bias(a, b);
  }

/// <summary>
/// Perform a gain adjustment on scalars a and b.<br>
/// 
/// </summary>
  public static float Gain(float a, float b) {
    return MaxPlusPINVOKE.Math_Gain(a, b);
  }

/// <summary>
/// Perform a box step on scalars a , b <br>
/// and scale x .<br>
/// 
/// </summary>
  public static float BoxStep(float a, float b, float x) {
    // Argument order is a, b, then x. SRamp and Threshold take x first, so check the order when
    // switching between them.
    return MaxPlusPINVOKE.Math_BoxStep(a, b, x);
  }

/// <summary>
/// Perform a smooth step on scalars a , b <br>
/// and scale x .<br>
/// 
/// </summary>
  public static float SmoothStep(float a, float b, float x) {
    return MaxPlusPINVOKE.Math_SmoothStep(a, b, x);
  }

/// <summary>
/// Perform an SRamp() on scalars x , a , b <br>
/// and delta variable d .<br>
/// 
/// </summary>
  public static float SRamp(float x, float a, float b, float d) {
    return MaxPlusPINVOKE.Math_SRamp(x, a, b, d);
  }

/// <summary>
/// Perform a threshold() call on scalars x , a, <br>
/// and b .<br>
/// 
/// </summary>
  public static float Threshold(float x, float a, float b) {
    return MaxPlusPINVOKE.Math_Threshold(x, a, b);
  }

/// <summary>
/// Perform a 1D noise operation on scalar arg .<br>
/// 
/// </summary>
  public static float Noise1(float arg) {
    return MaxPlusPINVOKE.Math_Noise1(arg);
  }

/// <summary>
/// Perform a 2D noise operation on Point2 p .<br>
/// 
/// </summary>
  public static float Noise2(Point2 p) {
    // A null point becomes a zero handle through getCPtr. Native errors come back as a pending
    // exception.
    float ret = MaxPlusPINVOKE.Math_Noise2(Point2.getCPtr(p));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Perform a 3D noise operation on Point3 p .<br>
/// 
/// </summary>
  public static float Noise3(Point3 p) {
    float ret = MaxPlusPINVOKE.Math_Noise3(Point3.getCPtr(p));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Perform a 4D noise operation on Point3 p and scalar time.<br>
/// 
/// </summary>
  public static float Noise4(Point3 p, float time) {
    // time acts as a fourth coordinate. With p fixed and time varying, the value changes smoothly
    // at one spot.
    float ret = MaxPlusPINVOKE.Math_Noise4(Point3.getCPtr(p), time);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Perform a 3DS-compatible 3D noise operation on Point3 p .<br>
/// This function is included in 3DS MAX for 3DS-file compatibility.<br>
/// 
/// </summary>
  public static float Noise3DS(Point3 p) {
    // Kept separate from Noise3 for 3DS-file compatibility, so the two need not give equal values
    // for the same p.
    float ret = MaxPlusPINVOKE.Math_Noise3DS(Point3.getCPtr(p));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Perform a turbulence operation on Point3 p and scalar freq.<br>
/// 
/// </summary>
  public static float Turbulence(Point3 p, float freq) {
    float ret = MaxPlusPINVOKE.Math_Turbulence(Point3.getCPtr(p), freq);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
