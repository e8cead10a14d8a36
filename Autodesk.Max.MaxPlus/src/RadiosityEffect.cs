/*
 * Wraps a native radiosity effect, a SpecialFX subtype, letting managed code set it active or
 * inactive at a given time value and pass light nodes to it. Instances come from _CastFrom, which
 * converts an InterfaceServer into an owning RadiosityEffect wrapper. Disposal deletes the native
 * object only when it is owned, then clears the handle and calls SpecialFX.Dispose.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class RadiosityEffect : SpecialFX {
  private HandleRef swigCPtr;

  internal RadiosityEffect(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.RadiosityEffect_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RadiosityEffect obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~RadiosityEffect() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_RadiosityEffect(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static RadiosityEffect _CastFrom(InterfaceServer b) {
    // The result is marked as owning its native pointer, and any native exception raised during
    // the cast is rethrown before the wrapper is returned.
    RadiosityEffect ret = new RadiosityEffect(MaxPlusPINVOKE.RadiosityEffect__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetActive(bool active, int t) {
    // The int t is passed straight to the native call with no range check here.
    MaxPlusPINVOKE.RadiosityEffect_SetActive(swigCPtr, active, t);
  }

  public bool UseLight(INode node, bool recalcSolution) {
    bool ret = MaxPlusPINVOKE.RadiosityEffect_UseLight__SWIG_0(swigCPtr, INode.getCPtr(node), recalcSolution);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload omits recalcSolution and calls a separate native overload, so whatever behaviour
  /// applies without that argument is decided on the native side.
  /// </summary>
  public bool UseLight(INode node) {
    bool ret = MaxPlusPINVOKE.RadiosityEffect_UseLight__SWIG_1(swigCPtr, INode.getCPtr(node));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
