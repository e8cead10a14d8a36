/*
 * Wraps a native sound object: each playback call forwards the stored pointer and its arguments to
 * a MaxPlusPINVOKE function and returns that result unchanged. The native object is deleted on
 * Dispose or finalization only when this wrapper owns it.
 */
namespace Autodesk.Max.MaxPlus {

using global::System;
using global::System.Runtime.InteropServices;

public class SoundObj : ReferenceTarget {
  private HandleRef swigCPtr;

  internal SoundObj(nint cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.SoundObj_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native calls receive a null pointer instead of this
  /// method throwing.
  /// </summary>
  internal static HandleRef getCPtr(SoundObj obj) {
    if (obj != null) {
        return obj.swigCPtr;
    }
    return new HandleRef(null, IntPtr.Zero);
  }

  ~SoundObj() {
    Dispose();
  }

  /// <summary>
  /// Clearing the owner flag and zeroing the handle let a later call, such as the finalizer after
  /// an explicit Dispose, skip the native delete.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_SoundObj(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

    public static SoundObj _CastFrom(InterfaceServer b) {
        SoundObj ret = new SoundObj(MaxPlusPINVOKE.SoundObj__CastFrom(InterfaceServer.getCPtr(b)), true);
        if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
        return ret;
    }

  public bool Play(int tStart, int t0, int t1, int frameStep) {
    return MaxPlusPINVOKE.SoundObj_Play(swigCPtr, tStart, t0, t1, frameStep);
  }

  public void Scrub(int t0, int t1) {
    MaxPlusPINVOKE.SoundObj_Scrub(swigCPtr, t0, t1);
  }

  public int Stop() {
    return MaxPlusPINVOKE.SoundObj_Stop(swigCPtr);
  }

  public int GetTime() {
    return MaxPlusPINVOKE.SoundObj_GetTime(swigCPtr);
  }

  public bool Playing() {
    return MaxPlusPINVOKE.SoundObj_Playing(swigCPtr);
  }

  public void SetMute(bool mute) {
    MaxPlusPINVOKE.SoundObj_SetMute(swigCPtr, mute);
  }

  public bool IsMute() {
    return MaxPlusPINVOKE.SoundObj_IsMute(swigCPtr);
  }

}

}
