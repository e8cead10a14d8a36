/*
 * Exposes a native graphics window to managed code: callers set a transform and a hit region,
 * clear the hit code, and read or set render limits, each through one P/Invoke call on the window
 * handle. Calls that take wrapper arguments pass their handles via getCPtr and then rethrow any
 * exception the native side left pending. Calls with plain values skip that check.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class GraphicsWindow : InterfaceServer {
  private HandleRef swigCPtr;

  internal GraphicsWindow(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.GraphicsWindow_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(GraphicsWindow obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GraphicsWindow() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_GraphicsWindow(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static Autodesk.Max.MaxPlus.GraphicsWindow _CastFrom(Autodesk.Max.MaxPlus.InterfaceServer b) {
    Autodesk.Max.MaxPlus.GraphicsWindow ret = new Autodesk.Max.MaxPlus.GraphicsWindow(MaxPlusPINVOKE.GraphicsWindow__CastFrom(Autodesk.Max.MaxPlus.InterfaceServer.getCPtr(b)), true); if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null m reaches native code as a zero handle, because getCPtr maps null to IntPtr.Zero.
  /// </summary>
  public void setTransform(Matrix3 m) {
    MaxPlusPINVOKE.GraphicsWindow_setTransform(swigCPtr, Matrix3.getCPtr(m)); 
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setHitRegion(Autodesk.Max.MaxPlus.HitRegion rgn) {
    MaxPlusPINVOKE.GraphicsWindow_setHitRegion(swigCPtr, Autodesk.Max.MaxPlus.HitRegion.getCPtr(rgn)); 
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void clearHitCode() {
    MaxPlusPINVOKE.GraphicsWindow_clearHitCode(swigCPtr);
  }

  /// <summary>
  /// setRndLimits takes a uint while getRndLimits returns an int, so callers comparing the two need
  /// a cast.
  /// </summary>
  public void setRndLimits(uint l) {
    MaxPlusPINVOKE.GraphicsWindow_setRndLimits(swigCPtr, l);
  }

  public int getRndLimits() {
    return MaxPlusPINVOKE.GraphicsWindow_getRndLimits(swigCPtr);
  }

}

}
