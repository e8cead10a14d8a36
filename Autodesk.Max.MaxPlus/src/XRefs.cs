/*
 * Mostly static native calls that read and change scene external-reference settings, so callers
 * need no instance. An instance only holds a native pointer. Dispose deletes that pointer once if
 * it is owned, then zeroes the handle and suppresses finalization.
 */
namespace Autodesk.Max.MaxPlus;

using System;
using System.Runtime.InteropServices;

public class XRefs : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this object must delete the native pointer. It is cleared before deletion so the
  /// delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal XRefs(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(XRefs obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~XRefs() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_XRefs(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static void SetIncludeInHierarchy(bool onOff) {
    MaxPlusPINVOKE.XRefs_SetIncludeInHierarchy(onOff);
  }

  public static bool GetIncludeInHierarchy() {
    return MaxPlusPINVOKE.XRefs_GetIncludeInHierarchy();
  }

  /// <summary>
  /// Pair this with SetAutoUpdateSuspended to save and restore the suspension state.
  /// </summary>
  public static bool IsAutoUpdateSuspended() {
    return MaxPlusPINVOKE.XRefs_IsAutoUpdateSuspended();
  }

  public static void SetAutoUpdateSuspended(bool onOff) {
    MaxPlusPINVOKE.XRefs_SetAutoUpdateSuspended(onOff);
  }

  /// <summary>
  /// The index, the flag bits f and onOff go to native code unchanged, with no range check here.
  /// </summary>
  public static void SceneSetIgnoreFlag(int index, uint f, bool onOff) {
    MaxPlusPINVOKE.XRefs_SceneSetIgnoreFlag(index, f, onOff);
  }

  public static void UpdateSceneXRefState() {
    MaxPlusPINVOKE.XRefs_UpdateSceneXRefState();
  }

}
