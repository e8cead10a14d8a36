/*
 * Exposes the viewport background settings as static methods, each forwarding to a MaxPlusPINVOKE
 * entry point. Colors come back as new owning Point3 wrappers, and the controller and image asset
 * come back as new owning Control and Asset wrappers. Wrapped arguments travel by handle, with a
 * null wrapper sent as a zero handle, and the call then rethrows any exception the native side
 * left pending. Instances carry only a native handle and ownership flag for Dispose; no other
 * method uses them.
 */
namespace Autodesk.Max.MaxPlus {

public class ViewportsBackground : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ViewportsBackground(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ViewportsBackground obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ViewportsBackground() {
    Dispose();
  }

  /// <summary>
  /// Same release rule as the other wrappers: delete only when owned, clear the handle either way,
  /// and make a repeated call do nothing but SuppressFinalize.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_ViewportsBackground(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// This overload passes valid by handle alongside t; the parameterless GetColor uses a separate
  /// native entry point and, taking no wrapped arguments, has no pending-exception check.
  /// </summary>
  public static Point3 GetColor(int t, Interval valid) {
    Point3 ret = new Point3(MaxPlusPINVOKE.ViewportsBackground_GetColor__SWIG_0(t, Interval.getCPtr(valid)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both SetColor overloads pass color by handle and check for a pending exception; the one with t
  /// uses its own native entry point.
  /// </summary>
  public static void SetColor(int t, Point3 color) {
    MaxPlusPINVOKE.ViewportsBackground_SetColor__SWIG_0(t, Point3.getCPtr(color));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static Point3 GetColor() {
    Point3 ret = new Point3(MaxPlusPINVOKE.ViewportsBackground_GetColor__SWIG_1(), true);
    return ret;
  }

  public static void SetColor(Point3 color) {
    MaxPlusPINVOKE.ViewportsBackground_SetColor__SWIG_1(Point3.getCPtr(color));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static Control GetColorController() {
    Control ret = new Control(MaxPlusPINVOKE.ViewportsBackground_GetColorController(), true);
    return ret;
  }

  public static void SetColorController(Control c) {
    MaxPlusPINVOKE.ViewportsBackground_SetColorController(Control.getCPtr(c));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static Asset GetImageAsset() {
    Asset ret = new Asset(MaxPlusPINVOKE.ViewportsBackground_GetImageAsset(), true);
    return ret;
  }

  /// <summary>
  /// The bool result comes from the native call and is returned only if no native exception is
  /// pending.
  /// </summary>
  public static bool SetImageAsset(Asset asset) {
    bool ret = MaxPlusPINVOKE.ViewportsBackground_SetImageAsset(Asset.getCPtr(asset));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static void SetImageAspect(int t) {
    MaxPlusPINVOKE.ViewportsBackground_SetImageAspect(t);
  }

  public static int GetImageAspect() {
    int ret = MaxPlusPINVOKE.ViewportsBackground_GetImageAspect();
    return ret;
  }

  public static void SetImageAnimate(bool onOff) {
    MaxPlusPINVOKE.ViewportsBackground_SetImageAnimate(onOff);
  }

  public static bool GetImageAnimate() {
    bool ret = MaxPlusPINVOKE.ViewportsBackground_GetImageAnimate();
    return ret;
  }

  /// <summary>
  /// The three-argument form sends step explicitly; the two-argument form leaves it to the native
  /// overload.
  /// </summary>
  public static void SetFrameRange(int start, int end, int step) {
    MaxPlusPINVOKE.ViewportsBackground_SetFrameRange__SWIG_0(start, end, step);
  }

  public static void SetFrameRange(int start, int end) {
    MaxPlusPINVOKE.ViewportsBackground_SetFrameRange__SWIG_1(start, end);
  }

  public static int GetFrameRange(int which) {
    int ret = MaxPlusPINVOKE.ViewportsBackground_GetFrameRange(which);
    return ret;
  }

  public static void SetOutOfRangeType(int which, int type) {
    MaxPlusPINVOKE.ViewportsBackground_SetOutOfRangeType(which, type);
  }

  public static int GetOutOfRangeType(int which) {
    int ret = MaxPlusPINVOKE.ViewportsBackground_GetOutOfRangeType(which);
    return ret;
  }

  public static void SetStartTime(int t) {
    MaxPlusPINVOKE.ViewportsBackground_SetStartTime(t);
  }

  public static int GetStartTime() {
    int ret = MaxPlusPINVOKE.ViewportsBackground_GetStartTime();
    return ret;
  }

  public static void SetSyncFrame(int f) {
    MaxPlusPINVOKE.ViewportsBackground_SetSyncFrame(f);
  }

  public static int GetSyncFrame() {
    int ret = MaxPlusPINVOKE.ViewportsBackground_GetSyncFrame();
    return ret;
  }

  public static int GetFrameNumber(int t) {
    int ret = MaxPlusPINVOKE.ViewportsBackground_GetFrameNumber(t);
    return ret;
  }

}

}
