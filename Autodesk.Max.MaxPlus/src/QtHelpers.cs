/*
 * Provides static helpers that pass Qt window ids and icon names to native code. The class has an
 * instance wrapper only to dispose of its native handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Max.MaxPlus {

public class QtHelpers : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal QtHelpers(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(QtHelpers obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~QtHelpers() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_QtHelpers(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// winId is a window id carried as a ulong. The one-argument overload calls a separate native
  /// entry without isModelessDlg.
  /// </summary>
  public static void AttachQWidgetToMax(ulong winId, bool isModelessDlg)
{
    MaxPlusPINVOKE.QtHelpers_AttachQWidgetToMax__SWIG_0(winId, isModelessDlg);
  }

  public static void AttachQWidgetToMax(ulong winId)
{
    MaxPlusPINVOKE.QtHelpers_AttachQWidgetToMax__SWIG_1(winId);
  }

  public static ulong GetQmaxMainWindow() {
    return MaxPlusPINVOKE.QtHelpers_GetQmaxMainWindow();
  }

  public static void CreateHIconsFromMultiResIcon(HICONWrapperList hicons, string iconName)
{
    // hicons is passed by handle and iconName as a string, and the method returns nothing, so the
    // caller sees any results through hicons. A native error is rethrown after the call.
    MaxPlusPINVOKE.QtHelpers_CreateHIconsFromMultiResIcon(HICONWrapperList.getCPtr(hicons), iconName);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
