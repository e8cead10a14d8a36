/*
 * Collects static helpers around native window handles: fetching handles for the main, status
 * panel and viewport windows, registering dialogs, testing hover, and reading or setting button
 * and checkbox state. Window handles travel as SWIGTYPE_p_HWND wrappers; returned ones are new
 * wrappers marked as owners, and passed ones go by handle, with a null wrapper sent as zero. Every
 * method that takes a wrapped argument checks for a pending native exception after the call and
 * throws it.
 */
namespace Autodesk.Max.MaxPlus {

public class Win32 : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Win32(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(Win32 obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~Win32() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_Win32(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public static SWIGTYPE_p_HWND GetMAXHWnd() {
    // Each call builds a new owning wrapper, so two calls give distinct managed objects even for
    // the same window.
    SWIGTYPE_p_HWND ret = new SWIGTYPE_p_HWND(MaxPlusPINVOKE.Win32_GetMAXHWnd(), true);
    return ret;
  }

  /// <summary>
  /// RegisterDialogWindow and UnRegisterDialogWindow are separate native calls; nothing here tracks
  /// which dialogs were registered, and only the unregister call reports a result.
  /// </summary>
  public static void RegisterDialogWindow(SWIGTYPE_p_HWND hDlg) {
    MaxPlusPINVOKE.Win32_RegisterDialogWindow(SWIGTYPE_p_HWND.getCPtr(hDlg));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static bool UnRegisterDialogWindow(SWIGTYPE_p_HWND hDlg) {
    bool ret = MaxPlusPINVOKE.Win32_UnRegisterDialogWindow(SWIGTYPE_p_HWND.getCPtr(hDlg));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// path is passed by its WStr handle, and the bool result comes back from the native call
  /// unchanged.
  /// </summary>
  public static bool RevealInExplorer(WStr path) {
    bool ret = MaxPlusPINVOKE.Win32_RevealInExplorer(WStr.getCPtr(path));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_HWND GetStatusPanelHWnd() {
    SWIGTYPE_p_HWND ret = new SWIGTYPE_p_HWND(MaxPlusPINVOKE.Win32_GetStatusPanelHWnd(), true);
    return ret;
  }

  public static SWIGTYPE_p_HWND GetViewPortHWnd() {
    SWIGTYPE_p_HWND ret = new SWIGTYPE_p_HWND(MaxPlusPINVOKE.Win32_GetViewPortHWnd(), true);
    return ret;
  }

  public static bool IsVistaAeroEnabled() {
    bool ret = MaxPlusPINVOKE.Win32_IsVistaAeroEnabled();
    return ret;
  }

  /// <summary>
  /// The one-argument form leaves the tested point to the native overload; the other sends x and y
  /// explicitly.
  /// </summary>
  public static bool IsHovering(SWIGTYPE_p_HWND hWnd) {
    bool ret = MaxPlusPINVOKE.Win32_IsHovering__SWIG_0(SWIGTYPE_p_HWND.getCPtr(hWnd));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool IsHovering(SWIGTYPE_p_HWND hWnd, int x, int y) {
    bool ret = MaxPlusPINVOKE.Win32_IsHovering__SWIG_1(SWIGTYPE_p_HWND.getCPtr(hWnd), x, y);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static void MakeButton2State(SWIGTYPE_p_HWND hCtrl) {
    MaxPlusPINVOKE.Win32_MakeButton2State(SWIGTYPE_p_HWND.getCPtr(hCtrl));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void MakeButton3State(SWIGTYPE_p_HWND hCtrl) {
    MaxPlusPINVOKE.Win32_MakeButton3State(SWIGTYPE_p_HWND.getCPtr(hCtrl));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// GetCheckBox and SetCheckBox address a control by id within the window hw; the bool is passed
  /// or returned unchanged.
  /// </summary>
  public static bool GetCheckBox(SWIGTYPE_p_HWND hw, int id) {
    bool ret = MaxPlusPINVOKE.Win32_GetCheckBox(SWIGTYPE_p_HWND.getCPtr(hw), id);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static void SetCheckBox(SWIGTYPE_p_HWND hw, int id, bool b) {
    MaxPlusPINVOKE.Win32_SetCheckBox(SWIGTYPE_p_HWND.getCPtr(hw), id, b);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
