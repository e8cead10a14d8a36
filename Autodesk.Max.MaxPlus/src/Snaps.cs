namespace Autodesk.Max.MaxPlus {

/// <summary>
/// All public members are static, so an instance only matters for releasing a native Snaps object
/// it owns.
/// </summary>
public class Snaps : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Snaps has no wrapper base class, so it tracks ownership itself.
  /// </summary>
  internal Snaps(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(Snaps obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~Snaps() {
    Dispose();
  }

  /// <summary>
  /// Virtual so subclasses can extend it. It deletes at most once under the lock, then zeroes the
  /// handle; there is no base Dispose to call.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Snaps(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  ///<summary>
  /// Call when conditions change that will effect how object snapping to
  /// vertex/edge occurs.
  /// </summary>
  public static void InvalidateOsnapdraw() {
    MaxPlusPINVOKE.Snaps_InvalidateOsnapdraw();
  }

  /// <summary>
  /// Each overload calls its own native entry point, so omitted flags take the native defaults.
  /// </summary>
  public static float SnapAngle(float angleIn, bool fastSnap, bool forceSnap) {
    return MaxPlusPINVOKE.Snaps_SnapAngle__SWIG_0(angleIn, fastSnap, forceSnap);
  }

  public static float SnapAngle(float angleIn, bool fastSnap) {
    return MaxPlusPINVOKE.Snaps_SnapAngle__SWIG_1(angleIn, fastSnap);
  }

  public static float SnapAngle(float angleIn) {
    return MaxPlusPINVOKE.Snaps_SnapAngle__SWIG_2(angleIn);
  }

  public static float SnapPercent(float percentIn) {
    return MaxPlusPINVOKE.Snaps_SnapPercent(percentIn);
  }

  ///<summary>
  /// Returns the snapping state.
  /// </summary>
  public static bool GetSnapState() {
    return MaxPlusPINVOKE.Snaps_GetSnapState();
  }

  ///<summary>
  /// Returns the current snap mode.
  /// </summary>
  public static int GetSnapMode() {
    // Mode and type travel as raw native int values; this wrapper defines no named constants for
    // them.
    return MaxPlusPINVOKE.Snaps_GetSnapMode();
  }

  ///<summary>
  /// Sets the current snap mode.
  /// </summary>
  public static bool SetSnapMode(int mode) {
    // mode is passed through unchecked, and the native bool result is returned as is.
    return MaxPlusPINVOKE.Snaps_SetSnapMode(mode);
  }

  ///<summary>
  /// Set/get the active state of snapping.
  /// </summary>
  public static bool GetSnapActive() {
    return MaxPlusPINVOKE.Snaps_GetSnapActive();
  }

  ///<summary>
  /// Set/get the active state of snapping.
  /// </summary>
  public static void SetSnapActive(bool onOff) {
    MaxPlusPINVOKE.Snaps_SetSnapActive(onOff);
  }

  ///<summary>
  /// Gets the current snap type
  /// The current snap type defines actual snapping of the object. Such as
  /// vertex of object or face's edge centers.
  /// </summary>
  public static int GetSnapType() {
    return MaxPlusPINVOKE.Snaps_GetSnapType();
  }

  ///<summary>
  /// Sets the current snap type
  /// The current snap type defines actual snapping of the object. Such as
  /// vertex of object or face's edge centers.
  /// </summary>
  public static void SetSnapType(int type) {
    MaxPlusPINVOKE.Snaps_SetSnapType(type);
  }

  ///<summary>
  /// Toggles the global angle snap value.
  /// </summary>
  public static void ToggleAngleSnap() {
    MaxPlusPINVOKE.Snaps_ToggleAngleSnap();
  }

  ///<summary>
  /// Gets/sets if angle snap is enabled.
  /// </summary>
  public static bool GetAngleSnapStatus() {
    return MaxPlusPINVOKE.Snaps_GetAngleSnapStatus();
  }

  ///<summary>
  /// Toggles the global percent snap value.
  /// </summary>
  public static void TogglePercentSnap() {
    MaxPlusPINVOKE.Snaps_TogglePercentSnap();
  }

  ///<summary>
  /// Gets/sets the percent snap status.
  /// </summary>
  public static bool GetPercentSnapStatus() {
    return MaxPlusPINVOKE.Snaps_GetPercentSnapStatus();
  }

  ///<summary>
  /// Gets the angle snap value.
  /// </summary>
  public static float GetSnapAngle() {
    return MaxPlusPINVOKE.Snaps_GetSnapAngle();
  }

  ///<summary>
  /// Sets the angle snap value.
  /// </summary>
  public static void SetSnapAngle(float newVal) {
    MaxPlusPINVOKE.Snaps_SetSnapAngle(newVal);
  }

  ///<summary>
  /// Gets the percent snap value
  /// </summary>
  public static float GetSnapPercent() {
    return MaxPlusPINVOKE.Snaps_GetSnapPercent();
  }

  ///<summary>
  /// Sets the percent snap value
  /// </summary>
  public static void SetSnapPercent(float newVal) {
    MaxPlusPINVOKE.Snaps_SetSnapPercent(newVal);
  }

}

}
