/*
 * Reads and writes rendering preferences through static Get/Set pairs, each a single
 * MaxPlusPINVOKE call with no caching, validation or range check in managed code. Flags travel as
 * bool and the other settings as int, so any limits on field order, correction method, video
 * standard or threshold are left to native code. The class itself only carries a native handle,
 * which Dispose releases.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Max.MaxPlus {

public class PreferencesRendering : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set by the constructor and cleared by Dispose before deletion, so the native object is deleted
  /// at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal PreferencesRendering(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PreferencesRendering obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PreferencesRendering() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_PreferencesRendering(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Suppressing finalization here means the finalizer never repeats this work after an
      // explicit Dispose.
      GC.SuppressFinalize(this);
    }
  }

  public static bool GetRendDitherTrue() {
    return MaxPlusPINVOKE.PreferencesRendering_GetRendDitherTrue();
  }

  public static void SetRendDitherTrue(bool onOff)
{
    MaxPlusPINVOKE.PreferencesRendering_SetRendDitherTrue(onOff);
  }

  public static bool GetRendDither256() {
    return MaxPlusPINVOKE.PreferencesRendering_GetRendDither256();
  }

  public static void SetRendDither256(bool onOff)
{
    MaxPlusPINVOKE.PreferencesRendering_SetRendDither256(onOff);
  }

  public static bool GetRendMultiThread() {
    return MaxPlusPINVOKE.PreferencesRendering_GetRendMultiThread();
  }

  public static void SetRendMultiThread(bool onOff)
{
    MaxPlusPINVOKE.PreferencesRendering_SetRendMultiThread(onOff);
  }

  public static bool GetRendNThSerial() {
    return MaxPlusPINVOKE.PreferencesRendering_GetRendNThSerial();
  }

  public static void SetRendNThSerial(bool onOff)
{
    MaxPlusPINVOKE.PreferencesRendering_SetRendNThSerial(onOff);
  }

  public static int GetRendFieldOrder() {
    return MaxPlusPINVOKE.PreferencesRendering_GetRendFieldOrder();
  }

  /// <summary>
  /// fo goes through unchanged, and this wrapper does not check it against any range.
  /// </summary>
  public static void SetRendFieldOrder(int fo)
{
    MaxPlusPINVOKE.PreferencesRendering_SetRendFieldOrder(fo);
  }

  public static int GetRendVidCorrectMethod() {
    return MaxPlusPINVOKE.PreferencesRendering_GetRendVidCorrectMethod();
  }

  public static void SetRendVidCorrectMethod(int m)
{
    MaxPlusPINVOKE.PreferencesRendering_SetRendVidCorrectMethod(m);
  }

  public static int GetRendNTSC_PAL() {
    return MaxPlusPINVOKE.PreferencesRendering_GetRendNTSC_PAL();
  }

  public static void SetRendNTSC_PAL(int np)
{
    MaxPlusPINVOKE.PreferencesRendering_SetRendNTSC_PAL(np);
  }

  public static int GetRendSuperBlackThresh() {
    return MaxPlusPINVOKE.PreferencesRendering_GetRendSuperBlackThresh();
  }

  public static void SetRendSuperBlackThresh(int sb)
{
    MaxPlusPINVOKE.PreferencesRendering_SetRendSuperBlackThresh(sb);
  }

}

}
