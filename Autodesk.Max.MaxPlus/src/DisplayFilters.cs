namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;
using System.Linq.Expressions;

public class DisplayFilters : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Every public member is static; instances are only built inside this assembly.
  /// </summary>
  internal DisplayFilters(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DisplayFilters obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DisplayFilters() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_DisplayFilters(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// index is passed without a range check; GetCount reports how many filters there are to index.
  /// </summary>
  public static bool GetEnabled(int index) {
    return MaxPlusPINVOKE.DisplayFilters_GetEnabled(index);
  }

  public static void SetEnabled(int index, bool on) {
    MaxPlusPINVOKE.DisplayFilters_SetEnabled(index, on);
  }

  public static int GetCount() {
    return MaxPlusPINVOKE.DisplayFilters_GetCount();
  }

  public static bool IsNodeVisible(int index, int sid, Class_ID cid, INode node) {
    // sid, cid and node are passed to the native test together. A null cid or node becomes a zero
    // handle, and a native exception is rethrown.
    bool ret = MaxPlusPINVOKE.DisplayFilters_IsNodeVisible(index, sid, Class_ID.getCPtr(cid), INode.getCPtr(node));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string GetName(int index) {
    // The name is copied into a managed string, and it is null if the native side returns a zero
    // pointer.
    return Marshal.PtrToStringUni(MaxPlusPINVOKE.DisplayFilters_GetName(index));
  }

  public static bool GetHideFrozen() {
    return MaxPlusPINVOKE.DisplayFilters_GetHideFrozen();
  }

  /// <overloads>
  /// Sets the display flag for the current scene.
  /// </overloads>
  /// <summary>
  /// Sets the display flag for the current scene.
  /// </summary>
  /// <param name="flag">
  /// A numeric flag. Is one of the listed flags.
  /// </param>
  /// <param name="onOff">
  /// The setting: true and false.
  /// </param>
  /// <param name="updateUI">
  /// If true, the UI element based on the flag type, if any, is updated.
  /// </param>
  public static void SetSceneDisplayFlag(uint flag, bool onOff, bool updateUI) {
    // With updateUI true, the UI element tied to the flag is also refreshed. The two-argument
    // overload calls a separate native entry point.
    MaxPlusPINVOKE.DisplayFilters_SetSceneDisplayFlag__SWIG_0(flag, onOff, updateUI);
  }

  /// <summary>
  /// Sets the display flag for the current scene.
  /// </summary>
  /// <param name="flag">
  /// A numeric flag. Is one of the listed flags.
  /// </param>
  /// <param name="onOff">
  /// The setting: true and false.
  /// </param>
  public static void SetSceneDisplayFlag(uint flag, bool onOff) {
    MaxPlusPINVOKE.DisplayFilters_SetSceneDisplayFlag__SWIG_1(flag, onOff);
  }

  /// <summary>
  /// Returns the scene filter setting for the specified flag.
  /// </summary>
  /// <param name="flag">
  /// A numeric flag. Is one of the listed flags.
  /// </param>
  /// <returns>
  /// True the setting is on - false the setting is off.
  /// </returns>
  public static bool GetSceneDisplayFlag(uint flag) {
    // flag is a raw uint and is not checked against the listed flags here.
    return MaxPlusPINVOKE.DisplayFilters_GetSceneDisplayFlag(flag);
  }

}

}
