/*
 * Wraps a native custom UI control, exposing its window handle and its enabled state. The Enabled
 * property maps its setter to Enable(bool) and its getter to IsEnabled, each one native call, so
 * the managed object holds no copy of the state.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class ICustomControl : InterfaceServer {
  private HandleRef swigCPtr;

  internal ICustomControl(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.ICustomControl_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICustomControl obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICustomControl() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_ICustomControl(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public bool Enabled {
    set {
      Enable(value);
    } 
    get {
      return IsEnabled();
    } 
  }

  public static Autodesk.Max.MaxPlus.ICustomControl _CastFrom(Autodesk.Max.MaxPlus.InterfaceServer b) {
    Autodesk.Max.MaxPlus.ICustomControl ret = new Autodesk.Max.MaxPlus.ICustomControl(MaxPlusPINVOKE.ICustomControl__CastFrom(Autodesk.Max.MaxPlus.InterfaceServer.getCPtr(b)), true); if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The window handle comes back in an opaque SWIGTYPE_p_HWND wrapper with ownership set, not as
  /// an IntPtr.
  /// </summary>
  public SWIGTYPE_p_HWND GetHwnd() {
    return new SWIGTYPE_p_HWND(MaxPlusPINVOKE.ICustomControl_GetHwnd(swigCPtr), true);
  }

  public void Enable(bool onOff) {
    MaxPlusPINVOKE.ICustomControl_Enable__SWIG_0(swigCPtr, onOff);
  }

  /// <summary>
  /// Calls a separate native overload with no argument, so the state it leaves is decided natively
  /// rather than by a default passed here.
  /// </summary>
  public void Enable() {
    MaxPlusPINVOKE.ICustomControl_Enable__SWIG_1(swigCPtr);
  }

  public bool IsEnabled() {
    return MaxPlusPINVOKE.ICustomControl_IsEnabled(swigCPtr);
  }

}

}
