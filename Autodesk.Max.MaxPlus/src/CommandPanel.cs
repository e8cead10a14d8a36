/*
 * CommandPanel is a static facade: every operation is a static method that forwards directly to a
 * native CommandPanel function, and instances hold only a pointer for Dispose. The panel's open
 * state, editing suspension and current edit object all live on the native side and are shared by
 * every caller. SuspendEditing and ResumeEditing have matching overloads, and SuspendMotionEditing
 * pairs with ResumeMotionEditing.
 */
namespace Autodesk.Max.MaxPlus {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The instance pointer is used only by Dispose; all public behaviour is static.
/// </summary>
public class CommandPanel : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Same ownership rule as the other wrappers: Dispose deletes the native object only when
  /// cMemoryOwn was true.
  /// </summary>
  internal CommandPanel(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CommandPanel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CommandPanel() {
    Dispose();
  }

  /// <summary>
  /// The flag is cleared before delete so the finalizer cannot delete a second time.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_CommandPanel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Queries the native side every time, so the result reflects SetOpen calls from any caller.
  /// </summary>
  public static bool GetIsOpen() {
    bool ret = MaxPlusPINVOKE.CommandPanel_GetIsOpen();
    return ret;
  }

  public static void SetOpen(bool openClose) {
    MaxPlusPINVOKE.CommandPanel_SetOpen(openClose);
  }

  /// <summary>
  /// Each overload has its own native entry point, so the values used for omitted arguments are
  /// decided natively, not here.
  /// </summary>
  public static void SuspendEditing(uint whichPanels, bool alwaysSuspend) {
    MaxPlusPINVOKE.CommandPanel_SuspendEditing__SWIG_0(whichPanels, alwaysSuspend);
  }

  public static void SuspendEditing(uint whichPanels) {
    MaxPlusPINVOKE.CommandPanel_SuspendEditing__SWIG_1(whichPanels);
  }

  public static void SuspendEditing() {
    MaxPlusPINVOKE.CommandPanel_SuspendEditing__SWIG_2();
  }

  /// <summary>
  /// Mirrors SuspendEditing overload by overload; calls are normally made with the same arguments
  /// as the matching suspend.
  /// </summary>
  public static void ResumeEditing(uint whichPanels, bool alwaysSuspend) {
    MaxPlusPINVOKE.CommandPanel_ResumeEditing__SWIG_0(whichPanels, alwaysSuspend);
  }

  public static void ResumeEditing(uint whichPanels) {
    MaxPlusPINVOKE.CommandPanel_ResumeEditing__SWIG_1(whichPanels);
  }

  public static void ResumeEditing() {
    MaxPlusPINVOKE.CommandPanel_ResumeEditing__SWIG_2();
  }

  public static void SuspendMotionEditing() {
    MaxPlusPINVOKE.CommandPanel_SuspendMotionEditing();
  }

  public static void ResumeMotionEditing() {
    MaxPlusPINVOKE.CommandPanel_ResumeMotionEditing();
  }

  /// <summary>
  /// A null object is sent as a zero pointer; a native error is rethrown here as a managed
  /// exception.
  /// </summary>
  public static void SetCurrentEditObject(BaseObject obj) {
    MaxPlusPINVOKE.CommandPanel_SetCurrentEditObject(BaseObject.getCPtr(obj));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The result is wrapped as owned, so disposing it deletes the native object it points to.
  /// </summary>
  public static BaseObject GetCurEditObject() {
    IntPtr cPtr = MaxPlusPINVOKE.CommandPanel_GetCurEditObject();
    BaseObject ret = new BaseObject(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Reads the shared native editing state rather than anything held by this class.
  /// </summary>
  public static bool IsEditing() {
    bool ret = MaxPlusPINVOKE.CommandPanel_IsEditing();
    return ret;
  }
}

}
