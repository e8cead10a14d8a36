/*
 * Gives static access to global gamma and dither settings. These are the display, file-in and
 * file-out gamma values, the true-colour and paletted dither flags, and an enable switch. It also
 * offers helpers that apply or remove gamma on a float or ushort value. Every public member except
 * Dispose is static and calls MaxPlusPINVOKE without an instance pointer. The wrapper object
 * therefore matters only for freeing a native GammaMgr that it owns.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class GammaMgr : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Internal only. The static members do not need an instance to be created.
  /// </summary>
  internal GammaMgr(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(GammaMgr obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GammaMgr() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_GammaMgr(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Builds an owning Color wrapper around the native result. It then rethrows any pending native
  /// exception before returning that wrapper.
  /// </summary>
  public static Color DisplayGammaCorrect(Color c) {
    Color ret = new Color(MaxPlusPINVOKE.GammaMgr_DisplayGammaCorrect(Color.getCPtr(c)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool IsEnabled() {
    return MaxPlusPINVOKE.GammaMgr_IsEnabled();
  }

  public static void Enable(bool b) {
    MaxPlusPINVOKE.GammaMgr_Enable__SWIG_0(b);
  }

  /// <summary>
  /// Calls a separate native entry point from Enable(bool) and passes no value from this side.
  /// </summary>
  public static void Enable() {
    MaxPlusPINVOKE.GammaMgr_Enable__SWIG_1();
  }

  public static float GetDisplayGamma() {
    return MaxPlusPINVOKE.GammaMgr_GetDisplayGamma();
  }

  public static float GetFileInGamma() {
    return MaxPlusPINVOKE.GammaMgr_GetFileInGamma();
  }

  public static float GetFileOutGamma() {
    return MaxPlusPINVOKE.GammaMgr_GetFileOutGamma();
  }

  public static bool GetDitherTrue() {
    return MaxPlusPINVOKE.GammaMgr_GetDitherTrue();
  }

  public static bool GetDitherPaletted() {
    return MaxPlusPINVOKE.GammaMgr_GetDitherPaletted();
  }

  public static void SetDisplayGamma(float x) {
    MaxPlusPINVOKE.GammaMgr_SetDisplayGamma(x);
  }

  public static void SetFileInGamma(float x) {
    MaxPlusPINVOKE.GammaMgr_SetFileInGamma(x);
  }

  public static void SetFileOutGamma(float x) {
    MaxPlusPINVOKE.GammaMgr_SetFileOutGamma(x);
  }

  public static void SetDitherTrue(bool x) {
    MaxPlusPINVOKE.GammaMgr_SetDitherTrue(x);
  }

  public static void SetDitherPaletted(bool x) {
    MaxPlusPINVOKE.GammaMgr_SetDitherPaletted(x);
  }

  /// <summary>
  /// The float and ushort overloads reach different native functions and are chosen by argument
  /// type. A float such as 0.5f goes to this one, and a ushort variable goes to the one below.
  /// </summary>
  public static float GammaCorrect(float v, float gamma) {
    return MaxPlusPINVOKE.GammaMgr_GammaCorrect__SWIG_0(v, gamma);
  }

  public static float DeGammaCorrect(float v, float gamma) {
    return MaxPlusPINVOKE.GammaMgr_DeGammaCorrect__SWIG_0(v, gamma);
  }

  /// <summary>
  /// Works on an unsigned 16-bit value, so inputs and results are limited to 0 through 65535 by the
  /// type.
  /// </summary>
  public static ushort GammaCorrect(ushort c, float gamma) {
    return MaxPlusPINVOKE.GammaMgr_GammaCorrect__SWIG_1(c, gamma);
  }

  public static ushort DeGammaCorrect(ushort c, float gamma) {
    return MaxPlusPINVOKE.GammaMgr_DeGammaCorrect__SWIG_1(c, gamma);
  }

}

}
