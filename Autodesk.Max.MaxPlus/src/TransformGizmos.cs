namespace Autodesk.Max.MaxPlus {
  using System;
  using System.Runtime.InteropServices;

/// <summary>
/// Native wrapper with the same handle ownership and Dispose rules as TrackView. All gizmo members
/// are static, so no instance is needed to use them.
/// </summary>
public class TransformGizmos : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TransformGizmos(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TransformGizmos obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  
  ~TransformGizmos() {
    Dispose();
  }

  public virtual void Dispose() {
    // Same locked, at-most-once release as TrackView.Dispose.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_TransformGizmos(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Gets whether the transform gizmos enabled and disabled status.
  /// </summary>
  public static bool GetEnabled() {
    return MaxPlusPINVOKE.TransformGizmos_GetEnabled();
  }

  /// <summary>
  /// This method sets the transform gizmo to hide or show when a node is selected.
  /// </summary>
  /// <param name="onOff">When passing in true before selecting a new object, the transform gizmo will show on the new selected node. When passing in false the transform gizmo will not show when objects are selected.</param>
  public static void SetEnabled(bool onOff) {
    MaxPlusPINVOKE.TransformGizmos_SetEnabled(onOff);
  }

  /// <summary>
  /// This method sets if the gizmo's axis should be restored when a new object is selected.
  /// </summary>
  /// <param name="bOnOff">When passing in true before selecting a new object, the transform gizmo will remember if it was in local axis or grid axis and revert to that one when selecting a new node. When passing in false before selecting a new object, the transform gizmo will always restore to "world" axis. Note that localAxis, wAxis, and gridAxis all did this in previous releases.</param>
  public static void SetRestoreAxis(bool bOnOff) {
    MaxPlusPINVOKE.TransformGizmos_SetRestoreAxis(bOnOff);
  }

  /// <summary>
  /// Gets whether the transform gizmos are restored by keeping the last "axis mode" or by always going back to the "world" mode.
  /// </summary>
  public static bool GetRestoreAxis() {
    return MaxPlusPINVOKE.TransformGizmos_GetRestoreAxis();
  }

  /// <summary>
  /// Deactivates the gizmo. Call this method admist of your node modify loop to prevent stack overflows that prevent the transform gizmos from updating while you are doing modifications.
  /// </summary>
  public static void Deactivate() {
    MaxPlusPINVOKE.TransformGizmos_Deactivate();
  }

  /// <summary>
  /// This gets the transform matrix describing the gizmo orientation.
  /// </summary>
  public static Matrix3 GetTransformMatrix() {
    // Every call wraps a newly returned native pointer in a new Matrix3, passing true as its
    // second constructor argument. Dispose each result when calling this often rather than waiting
    // for finalizers.
    return new Matrix3(MaxPlusPINVOKE.TransformGizmos_GetTransformMatrix(), true);
  }

}

}
