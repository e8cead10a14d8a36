/*
 * Exposes native bitmap-manager services as static methods: loading a bitmap described by a
 * BitmapInfo, reading image information with or without a dialog, letting the user pick input and
 * output files or devices, toggling silent mode, freeing scene bitmaps and testing whether a file
 * can be imported. None of the static methods uses an instance handle, so callers need no
 * BitmapManager object. Overloads with fewer parameters call their own native entry points instead
 * of filling in defaults on the managed side. Every method that takes a BitmapInfo checks for a
 * pending native exception after the call.
 */
using System.Runtime.InteropServices;

namespace Autodesk.Max.MaxPlus {
public class BitmapManager : global::System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Instances come only from this internal constructor. The handle and ownership flag are used
  /// only by Dispose, because every other member is static.
  /// </summary>
  internal BitmapManager(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BitmapManager obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~BitmapManager() {
    Dispose();
  }

  /// <summary>
  /// Uses the same release pattern as the other wrappers: delete only if owned, clear ownership
  /// first, zero the handle, suppress finalization.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_BitmapManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public static void FreeSceneBitmaps() {
    MaxPlusPINVOKE.BitmapManager_FreeSceneBitmaps();
  }

  public static bool GetSilentMode() {
    return MaxPlusPINVOKE.BitmapManager_GetSilentMode();
  }

  /// <summary>
  /// The value is kept on the native side, not in this class, and GetSilentMode reads it back.
  /// </summary>
  public static void SetSilentMode(bool x) {
    MaxPlusPINVOKE.BitmapManager_SetSilentMode(x);
  }

  /// <summary>
  /// A null bi is passed as a zero handle. The Bitmap wrapper that owns the returned pointer is
  /// created before the pending-exception check, and the caller must dispose it to release the
  /// native bitmap.
  /// </summary>
  public static Bitmap Load(BitmapInfo bi) {
    Bitmap ret = new Bitmap(MaxPlusPINVOKE.BitmapManager_Load(BitmapInfo.getCPtr(bi)), true);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The ushort result comes straight from the native call and is not interpreted here.
  /// GetImageInfo returns its result the same way.
  /// </summary>
  public static ushort GetImageInfoDlg(SWIGTYPE_p_HWND hWnd, BitmapInfo bi, string filename) {
    ushort ret = MaxPlusPINVOKE.BitmapManager_GetImageInfoDlg__SWIG_0(SWIGTYPE_p_HWND.getCPtr(hWnd), BitmapInfo.getCPtr(bi), filename);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ushort GetImageInfoDlg(SWIGTYPE_p_HWND hWnd, BitmapInfo bi) {
    ushort ret = MaxPlusPINVOKE.BitmapManager_GetImageInfoDlg__SWIG_1(SWIGTYPE_p_HWND.getCPtr(hWnd), BitmapInfo.getCPtr(bi));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ushort GetImageInfo(BitmapInfo bi, string filename) {
    ushort ret = MaxPlusPINVOKE.BitmapManager_GetImageInfo__SWIG_0(BitmapInfo.getCPtr(bi), filename);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ushort GetImageInfo(BitmapInfo bi) {
    ushort ret = MaxPlusPINVOKE.BitmapManager_GetImageInfo__SWIG_1(BitmapInfo.getCPtr(bi));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The hWnd wrapper is converted with SWIGTYPE_p_HWND.getCPtr and passed along with bi. The bool
  /// comes back from the native call unchanged.
  /// </summary>
  public static bool GetImageInputOptions(BitmapInfo bi, SWIGTYPE_p_HWND hWnd) {
    bool ret = MaxPlusPINVOKE.BitmapManager_GetImageInputOptions(BitmapInfo.getCPtr(bi), SWIGTYPE_p_HWND.getCPtr(hWnd));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool SelectDeviceInput(BitmapInfo bi, SWIGTYPE_p_HWND hWnd) {
    bool ret = MaxPlusPINVOKE.BitmapManager_SelectDeviceInput(BitmapInfo.getCPtr(bi), SWIGTYPE_p_HWND.getCPtr(hWnd));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool SelectDeviceOutput(BitmapInfo bi, SWIGTYPE_p_HWND hWnd) {
    bool ret = MaxPlusPINVOKE.BitmapManager_SelectDeviceOutput(BitmapInfo.getCPtr(bi), SWIGTYPE_p_HWND.getCPtr(hWnd));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The two overloads differ only in whether title is supplied, and each maps to its own native
  /// entry point.
  /// </summary>
  public static bool SelectFileOutput(BitmapInfo bi, SWIGTYPE_p_HWND hWnd, string title) {
    bool ret = MaxPlusPINVOKE.BitmapManager_SelectFileOutput__SWIG_0(BitmapInfo.getCPtr(bi), SWIGTYPE_p_HWND.getCPtr(hWnd), title);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool SelectFileOutput(BitmapInfo bi, SWIGTYPE_p_HWND hWnd) {
    bool ret = MaxPlusPINVOKE.BitmapManager_SelectFileOutput__SWIG_1(BitmapInfo.getCPtr(bi), SWIGTYPE_p_HWND.getCPtr(hWnd));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three overloads let callers leave out viewonly, then title, and each maps to its own
  /// native entry point.
  /// </summary>
  public static bool SelectFileInputEx(BitmapInfo bi, SWIGTYPE_p_HWND hWnd, string title, bool viewonly) {
    bool ret = MaxPlusPINVOKE.BitmapManager_SelectFileInputEx__SWIG_0(BitmapInfo.getCPtr(bi), SWIGTYPE_p_HWND.getCPtr(hWnd), title, viewonly);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool SelectFileInputEx(BitmapInfo bi, SWIGTYPE_p_HWND hWnd, string title) {
    bool ret = MaxPlusPINVOKE.BitmapManager_SelectFileInputEx__SWIG_1(BitmapInfo.getCPtr(bi), SWIGTYPE_p_HWND.getCPtr(hWnd), title);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool SelectFileInputEx(BitmapInfo bi, SWIGTYPE_p_HWND hWnd) {
    bool ret = MaxPlusPINVOKE.BitmapManager_SelectFileInputEx__SWIG_2(BitmapInfo.getCPtr(bi), SWIGTYPE_p_HWND.getCPtr(hWnd));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes only a file name and returns the native answer with no pending-exception check.
  /// </summary>
  public static bool CanImport(string filename) {
    return MaxPlusPINVOKE.BitmapManager_CanImport(filename);
  }

}

}
