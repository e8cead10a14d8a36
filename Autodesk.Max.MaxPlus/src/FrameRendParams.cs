/*
 * Exposes a native frame-rendering parameter block as getters and setters. It covers ambient,
 * background and global light colours, frame and relative sub-frame durations, an integer region
 * box, and a blow-up centre and factor. The object keeps its own native pointer, while the base
 * class receives the pointer from FrameRendParams_SWIGUpcast. Dispose releases this level first
 * and then calls base.Dispose. _CastFrom builds one from a generic InterfaceServer. In this class,
 * only the calls that pass a wrapped object (Color, Point2 or InterfaceServer) check for a pending
 * native exception afterwards.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

public class FrameRendParams : BaseInterfaceServer {
  /// <summary>
  /// Pointer to this derived native type, kept apart from the upcast pointer that the base class
  /// stores.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base constructor runs first with the upcast pointer and the ownership flag, and only then
  /// is swigCPtr set from the raw cPtr.
  /// </summary>
  internal FrameRendParams(IntPtr cPtr, bool cMemoryOwn) : base(MaxPlusPINVOKE.FrameRendParams_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FrameRendParams obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FrameRendParams() {
    Dispose();
  }

  /// <summary>
  /// Deletes through delete_FrameRendParams when owned and clears the inherited swigCMemOwn flag.
  /// That flag is therefore already false when base.Dispose runs at the end.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_FrameRendParams(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
  /// <summary>
  /// Wraps whatever pointer FrameRendParams__CastFrom returns with ownership true. A null b is
  /// passed as a zero handle through InterfaceServer.getCPtr. Any pending native exception is
  /// thrown before the wrapper is returned.
  /// </summary>
  public static FrameRendParams _CastFrom(InterfaceServer b) {
    FrameRendParams ret = new FrameRendParams(MaxPlusPINVOKE.FrameRendParams__CastFrom(InterfaceServer.getCPtr(b)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each Color or Point2 getter wraps the returned pointer in a new owning wrapper on every call,
  /// so repeated calls give separate C# objects.
  /// </summary>
  public Color GetAmbient() {
    return new Color(MaxPlusPINVOKE.FrameRendParams_GetAmbient(swigCPtr), true);
  }

  public Color GetBackground() {
    return new Color(MaxPlusPINVOKE.FrameRendParams_GetBackground(swigCPtr), true);
  }

  public Color GetGlobalLightLevel() {
    return new Color(MaxPlusPINVOKE.FrameRendParams_GetGlobalLightLevel(swigCPtr), true);
  }

  public float GetFrameDuration() {
    return MaxPlusPINVOKE.FrameRendParams_GetFrameDuration(swigCPtr);
  }

  public float GetRelSubFrameDuration() {
    return MaxPlusPINVOKE.FrameRendParams_GetRelSubFrameDuration(swigCPtr);
  }

  /// <summary>
  /// The four region bounds are read and written by independent calls. Nothing in this class checks
  /// that xmin stays at or below xmax, or that ymin stays at or below ymax.
  /// </summary>
  public int GetRegxmin() {
    return MaxPlusPINVOKE.FrameRendParams_GetRegxmin(swigCPtr);
  }

  public int GetRegxmax() {
    return MaxPlusPINVOKE.FrameRendParams_GetRegxmax(swigCPtr);
  }

  public int GetRegymin() {
    return MaxPlusPINVOKE.FrameRendParams_GetRegymin(swigCPtr);
  }

  public int GetRegymax() {
    return MaxPlusPINVOKE.FrameRendParams_GetRegymax(swigCPtr);
  }

  public Point2 GetBlowupCenter() {
    return new Point2(MaxPlusPINVOKE.FrameRendParams_GetBlowupCenter(swigCPtr), true);
  }

  public Point2 GetBlowupFactor() {
    return new Point2(MaxPlusPINVOKE.FrameRendParams_GetBlowupFactor(swigCPtr), true);
  }

  /// <summary>
  /// value is passed by handle, and any exception raised on the native side is rethrown here after
  /// the call returns.
  /// </summary>
  public void SetAmbient(Color value) {
    MaxPlusPINVOKE.FrameRendParams_SetAmbient(swigCPtr, Color.getCPtr(value));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetBackground(Color value) {
    MaxPlusPINVOKE.FrameRendParams_SetBackground(swigCPtr, Color.getCPtr(value));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetGlobalLightLevel(Color value) {
    MaxPlusPINVOKE.FrameRendParams_SetGlobalLightLevel(swigCPtr, Color.getCPtr(value));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The scalar setters from here through SetRegymax pass plain values and do no pending-exception
  /// check.
  /// </summary>
  public void SetFrameDuration(float value) {
    MaxPlusPINVOKE.FrameRendParams_SetFrameDuration(swigCPtr, value);
  }

  public void SetRelSubFrameDuration(float value) {
    MaxPlusPINVOKE.FrameRendParams_SetRelSubFrameDuration(swigCPtr, value);
  }

  public void SetRegxmin(int value) {
    MaxPlusPINVOKE.FrameRendParams_SetRegxmin(swigCPtr, value);
  }

  public void SetRegxmax(int value) {
    MaxPlusPINVOKE.FrameRendParams_SetRegxmax(swigCPtr, value);
  }

  public void SetRegymin(int value) {
    MaxPlusPINVOKE.FrameRendParams_SetRegymin(swigCPtr, value);
  }

  public void SetRegymax(int value) {
    MaxPlusPINVOKE.FrameRendParams_SetRegymax(swigCPtr, value);
  }

  public void SetBlowupCenter(Point2 value) {
    MaxPlusPINVOKE.FrameRendParams_SetBlowupCenter(swigCPtr, Point2.getCPtr(value));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetBlowupFactor(Point2 value) {
    MaxPlusPINVOKE.FrameRendParams_SetBlowupFactor(swigCPtr, Point2.getCPtr(value));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
