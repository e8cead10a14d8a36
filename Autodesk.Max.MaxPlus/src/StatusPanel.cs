/*
 * Exposes status-bar operations as static calls: progress reporting, the coordinate readout,
 * prompt text and a time slider repaint. Every public member except Dispose is static and forwards
 * straight to MaxPlusPINVOKE, so callers need no instance. The instance part only holds an
 * optional native handle and its ownership flag.
 */
namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;

public class StatusPanel : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Declared here because this class does not derive from Wrapper; Dispose deletes the native
  /// panel only while it is true.
  /// </summary>
  protected bool swigCMemOwn;

  internal StatusPanel(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StatusPanel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StatusPanel() {
    Dispose();
  }

  public virtual void Dispose() {
    // Same release steps as the spline wrappers, but there is no base Dispose to call afterwards.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_StatusPanel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static bool ProgressStart(string title, bool dispBar) {
    // The bool is returned from native code unchanged; the one-argument overload leaves dispBar to
    // native code.
    bool ret = MaxPlusPINVOKE.StatusPanel_ProgressStart__SWIG_0(title, dispBar);
    return ret;
  }

  public static bool ProgressStart(string title) {
    bool ret = MaxPlusPINVOKE.StatusPanel_ProgressStart__SWIG_1(title);
    return ret;
  }

  public static void ProgressUpdate(int pct, bool showPct, string title) {
    // pct is forwarded without clamping; the shorter overloads drop title, then showPct, each
    // through its own native entry.
    MaxPlusPINVOKE.StatusPanel_ProgressUpdate__SWIG_0(pct, showPct, title);
  }

  public static void ProgressUpdate(int pct, bool showPct) {
    MaxPlusPINVOKE.StatusPanel_ProgressUpdate__SWIG_1(pct, showPct);
  }

  public static void ProgressUpdate(int pct) {
    MaxPlusPINVOKE.StatusPanel_ProgressUpdate__SWIG_2(pct);
  }

  public static void ProgressEnd() {
    MaxPlusPINVOKE.StatusPanel_ProgressEnd();
  }

  public static void DisableStatusXYZ() {
    MaxPlusPINVOKE.StatusPanel_DisableStatusXYZ();
  }

  public static void EnableStatusXYZ() {
    MaxPlusPINVOKE.StatusPanel_EnableStatusXYZ();
  }

  public static void SetStatusXYZ(Point3 xyz, int type) {
    // type is forwarded as a raw int; both overloads pass a wrapper handle and so check for a
    // pending native exception.
    MaxPlusPINVOKE.StatusPanel_SetStatusXYZ__SWIG_0(Point3.getCPtr(xyz), type);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void SetStatusXYZ(AngAxis aa) {
    MaxPlusPINVOKE.StatusPanel_SetStatusXYZ__SWIG_1(AngAxis.getCPtr(aa));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void PushPrompt(string s) {
    MaxPlusPINVOKE.StatusPanel_PushPrompt(s);
  }

  public static void PopPrompt() {
    MaxPlusPINVOKE.StatusPanel_PopPrompt();
  }

  public static WStr GetPrompt() {
    // The prompt comes back as a WStr wrapper created with ownership set.
    WStr ret = new WStr(MaxPlusPINVOKE.StatusPanel_GetPrompt(), true);
    return ret;
  }

  public static void ReplacePrompt(string s) {
    MaxPlusPINVOKE.StatusPanel_ReplacePrompt(s);
  }

  public static void DisplayTempPrompt(string s, int msec) {
    // msec is forwarded unchecked; the one-argument overload leaves the display time to native
    // code.
    MaxPlusPINVOKE.StatusPanel_DisplayTempPrompt__SWIG_0(s, msec);
  }

  public static void DisplayTempPrompt(string s) {
    MaxPlusPINVOKE.StatusPanel_DisplayTempPrompt__SWIG_1(s);
  }

  public static void RemoveTempPrompt() {
    MaxPlusPINVOKE.StatusPanel_RemoveTempPrompt();
  }

  public static void RepaintTimeSlider() {
    MaxPlusPINVOKE.StatusPanel_RepaintTimeSlider();
  }

}

}
