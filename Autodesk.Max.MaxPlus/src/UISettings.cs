/*
 * Wraps a native settings object and offers static queries for UI scale factors. Unlike the
 * sibling wrappers, it has no base class and tracks ownership itself.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class UISettings : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native object. It is cleared before the delete so the delete
  /// happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal UISettings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(UISettings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~UISettings() {
    Dispose();
  }

  /// <summary>
  /// Virtual so subclasses can extend cleanup. With no base class, there is no base.Dispose to
  /// chain.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_UISettings(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Static, so it needs no instance or handle. The monitor id is passed through unchecked.
  /// </summary>
  public static float GetUIScaleFactor(int monitorID) {
    return MaxPlusPINVOKE.UISettings_GetUIScaleFactor__SWIG_0(monitorID);
  }

  public static float GetUIScaleFactor() {
    return MaxPlusPINVOKE.UISettings_GetUIScaleFactor__SWIG_1();
  }

  public static float GetUIUserScaleFactor() {
    return MaxPlusPINVOKE.UISettings_GetUIUserScaleFactor();
  }

}

}
