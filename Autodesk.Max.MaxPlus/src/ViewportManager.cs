/*
 * Exposes viewport state of the host application to managed code as static methods that forward
 * each call to a native entry point in MaxPlusPINVOKE and convert the result back. Returned native
 * objects such as Viewport and Box2 are wrapped in new managed wrappers marked as owning their
 * pointers. An instance holds only a native handle and an ownership flag, which Dispose and the
 * two hide-by-category methods use; those two are the only instance methods. Methods that take
 * wrapped objects pass their handles through getCPtr, then rethrow any exception the native side
 * left pending, so a failing call surfaces as a managed exception right after it returns.
 */
namespace Autodesk.Max.MaxPlus {
using System.Collections.Generic;
using System.Runtime.InteropServices;

public class ViewportManager : global::System.IDisposable {
  /// <summary>
  /// Handle to the native object; HandleRef keeps this wrapper reachable for the duration of each
  /// native call that receives it. Dispose replaces it with a zero handle, so later instance calls
  /// pass a null pointer.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for deleting the native object; Dispose clears it before
  /// deleting, so the delete happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal ViewportManager(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls; a null wrapper becomes a zero handle,
  /// which the native side receives as a null pointer.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ViewportManager obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path for wrappers never disposed explicitly; it runs the same Dispose logic, so an
  /// owned native object is still deleted when the wrapper is collected.
  /// </summary>
  ~ViewportManager() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock serialises Dispose calls on the same object; a second call finds the zero handle
    // and only repeats SuppressFinalize.
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag before the native delete means a re-entered Dispose cannot delete
          // the same native object twice.
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_ViewportManager(swigCPtr);
        }
        // Reset even when not owned, so later calls through this wrapper pass a null pointer
        // rather than a stale one.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // Once disposed there is nothing left for the finalizer to do.
      global::System.GC.SuppressFinalize(this);
    }
  }

  
#region -- custom methods definition
/// <summary>
/// Lazy sequence of all viewports: nothing runs until enumeration starts, then the count is read
/// once and indices 0 to count-1 are fetched one at a time. With four viewports it yields
/// GetViewport(0) through GetViewport(3); a viewport added during the loop is not included. Each
/// item is a separate wrapper marked as owner.
/// </summary>
public static IEnumerable<Viewport> Viewports
{
    get
    {
        int n = GetNumViewports();
        for( int i = 0; i < n; i++ )
        {
            yield return GetViewport(i);
        }
    }
}
#endregion

  public static int GetNumViewports() {
    int ret = MaxPlusPINVOKE.ViewportManager_GetNumViewports();
    return ret;
  }

  public static Viewport GetViewport(int n) {
    // The wrapper is marked as owning the returned native pointer, and each call constructs a new
    // wrapper, so two calls for the same viewport give two distinct managed objects.
    Viewport ret = new Viewport(MaxPlusPINVOKE.ViewportManager_GetViewport(n), true);
    return ret;
  }

  /// <summary>
  /// Looks a viewport up by an ID rather than by the position GetViewport takes, passing n
  /// unchanged to the native lookup.
  /// </summary>
  public static Viewport GetViewportByID(int n) {
    Viewport ret = new Viewport(MaxPlusPINVOKE.ViewportManager_GetViewportByID(n), true);
    return ret;
  }

  public static Viewport GetActiveViewport() {
    Viewport ret = new Viewport(MaxPlusPINVOKE.ViewportManager_GetActiveViewport(), true);
    return ret;
  }

  public static int GetActiveViewportIndex() {
    int ret = MaxPlusPINVOKE.ViewportManager_GetActiveViewportIndex();
    return ret;
  }

  public static bool SetActiveViewport(int index) {
    bool ret = MaxPlusPINVOKE.ViewportManager_SetActiveViewport(index);
    return ret;
  }

  public static void ResetAllViews() {
    MaxPlusPINVOKE.ViewportManager_ResetAllViews();
  }

  /// <summary>
  /// DisableSceneRedraw and EnableSceneRedraw are separate native calls with no counting or pairing
  /// done on the managed side; IsSceneRedrawDisabled reads the resulting state.
  /// </summary>
  public static void DisableSceneRedraw() {
    MaxPlusPINVOKE.ViewportManager_DisableSceneRedraw();
  }

  public static void EnableSceneRedraw() {
    MaxPlusPINVOKE.ViewportManager_EnableSceneRedraw();
  }

  /// <summary>
  /// The state comes back from the native call as an int and is not converted to bool here.
  /// </summary>
  public static int IsSceneRedrawDisabled() {
    int ret = MaxPlusPINVOKE.ViewportManager_IsSceneRedrawDisabled();
    return ret;
  }

  public static bool GetImportZoomExtents() {
    bool ret = MaxPlusPINVOKE.ViewportManager_GetImportZoomExtents();
    return ret;
  }

  public static void SetImportZoomExtents(bool onOff) {
    MaxPlusPINVOKE.ViewportManager_SetImportZoomExtents(onOff);
  }

  public static void SetCrossHairCur(bool onOff) {
    MaxPlusPINVOKE.ViewportManager_SetCrossHairCur(onOff);
  }

  public static bool GetCrossHairCur() {
    bool ret = MaxPlusPINVOKE.ViewportManager_GetCrossHairCur();
    return ret;
  }

  public static float GetPerspMouseSpeed() {
    float ret = MaxPlusPINVOKE.ViewportManager_GetPerspMouseSpeed();
    return ret;
  }

  public static void SetPerspMouseSpeed(float speed) {
    MaxPlusPINVOKE.ViewportManager_SetPerspMouseSpeed(speed);
  }

  public static void SetMoveModeType(int moveType) {
    MaxPlusPINVOKE.ViewportManager_SetMoveModeType(moveType);
  }

  public static int GetMoveModeType() {
    int ret = MaxPlusPINVOKE.ViewportManager_GetMoveModeType();
    return ret;
  }

  public static void SetRotationIncrement(float inc) {
    MaxPlusPINVOKE.ViewportManager_SetRotationIncrement(inc);
  }

  public static float GetRotationIncrement() {
    float ret = MaxPlusPINVOKE.ViewportManager_GetRotationIncrement();
    return ret;
  }

  public static int GetPaintSelBrushSize() {
    int ret = MaxPlusPINVOKE.ViewportManager_GetPaintSelBrushSize();
    return ret;
  }

  public static void SetPaintSelBrushSize(int size) {
    MaxPlusPINVOKE.ViewportManager_SetPaintSelBrushSize(size);
  }

  /// <summary>
  /// The RedrawViews overloads call three distinct native entry points; when vpFlags or change is
  /// omitted, the value used in its place is chosen on the native side, not here.
  /// </summary>
  public static void RedrawViews(int t, uint vpFlags) {
    MaxPlusPINVOKE.ViewportManager_RedrawViews__SWIG_0(t, vpFlags);
  }

  public static void RedrawViews(int t) {
    MaxPlusPINVOKE.ViewportManager_RedrawViews__SWIG_1(t);
  }

  /// <summary>
  /// A null change is sent as a zero handle. This is the only RedrawViews overload that checks for
  /// a pending native exception, since it alone passes a wrapped object.
  /// </summary>
  public static void RedrawViews(int t, uint vpFlags, ReferenceTarget change) {
    MaxPlusPINVOKE.ViewportManager_RedrawViews__SWIG_2(t, vpFlags, ReferenceTarget.getCPtr(change));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The parameterless ForceCompleteRedraw goes to its own native entry point, so doDisabled is
  /// then decided natively.
  /// </summary>
  public static void ForceCompleteRedraw(bool doDisabled) {
    MaxPlusPINVOKE.ViewportManager_ForceCompleteRedraw__SWIG_0(doDisabled);
  }

  public static void ForceCompleteRedraw() {
    MaxPlusPINVOKE.ViewportManager_ForceCompleteRedraw__SWIG_1();
  }

  /// <summary>
  /// hwnd is passed by its wrapped handle, a null wrapper becoming a zero handle; any pending
  /// native exception is thrown before the bool result is returned.
  /// </summary>
  public static bool SetHWNDAsActiveViewport(SWIGTYPE_p_HWND hwnd) {
    bool ret = MaxPlusPINVOKE.ViewportManager_SetHWNDAsActiveViewport(SWIGTYPE_p_HWND.getCPtr(hwnd));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool SetActiveViewportTransparencyDisplay(int transType) {
    bool ret = MaxPlusPINVOKE.ViewportManager_SetActiveViewportTransparencyDisplay(transType);
    return ret;
  }

  public static void SetExtendedDisplayMode(int flags) {
    MaxPlusPINVOKE.ViewportManager_SetExtendedDisplayMode(flags);
  }

  public static int GetExtendedDisplayMode() {
    int ret = MaxPlusPINVOKE.ViewportManager_GetExtendedDisplayMode();
    return ret;
  }

  public static void MakeExtendedViewportActive(SWIGTYPE_p_HWND hWnd) {
    MaxPlusPINVOKE.ViewportManager_MakeExtendedViewportActive(SWIGTYPE_p_HWND.getCPtr(hWnd));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void SetViewportGridVisible(int index, bool state) {
    MaxPlusPINVOKE.ViewportManager_SetViewportGridVisible(index, state);
  }

  public static bool GetViewportGridVisible(int index) {
    bool ret = MaxPlusPINVOKE.ViewportManager_GetViewportGridVisible(index);
    return ret;
  }

  public static void ViewportInvalidate(int index) {
    MaxPlusPINVOKE.ViewportManager_ViewportInvalidate(index);
  }

  public static void ViewportInvalidateBkgImage(int index) {
    MaxPlusPINVOKE.ViewportManager_ViewportInvalidateBkgImage(index);
  }

  public static void InvalidateAllViewportRects() {
    MaxPlusPINVOKE.ViewportManager_InvalidateAllViewportRects();
  }

  /// <summary>
  /// RedrawViewportsNow and RedrawViewportsLater each have a form without vpFlags that maps to a
  /// separate native entry point.
  /// </summary>
  public static void RedrawViewportsNow(int t, uint vpFlags) {
    MaxPlusPINVOKE.ViewportManager_RedrawViewportsNow__SWIG_0(t, vpFlags);
  }

  public static void RedrawViewportsNow(int t) {
    MaxPlusPINVOKE.ViewportManager_RedrawViewportsNow__SWIG_1(t);
  }

  public static void RedrawViewportsLater(int t, uint vpFlags) {
    MaxPlusPINVOKE.ViewportManager_RedrawViewportsLater__SWIG_0(t, vpFlags);
  }

  public static void RedrawViewportsLater(int t) {
    MaxPlusPINVOKE.ViewportManager_RedrawViewportsLater__SWIG_1(t);
  }

  public static void SetActiveViewportRenderLevel(int level) {
    MaxPlusPINVOKE.ViewportManager_SetActiveViewportRenderLevel(level);
  }

  public static int GetActiveViewportRenderLevel() {
    int ret = MaxPlusPINVOKE.ViewportManager_GetActiveViewportRenderLevel();
    return ret;
  }

  public static void SetActiveViewportShowEdgeFaces(bool show) {
    MaxPlusPINVOKE.ViewportManager_SetActiveViewportShowEdgeFaces(show);
  }

  public static bool GetActiveViewportShowEdgeFaces() {
    bool ret = MaxPlusPINVOKE.ViewportManager_GetActiveViewportShowEdgeFaces();
    return ret;
  }

  public static void SetActiveViewportTransparencyLevel(int level) {
    MaxPlusPINVOKE.ViewportManager_SetActiveViewportTransparencyLevel(level);
  }

  public static int GetActiveViewportTransparencyLevel() {
    int ret = MaxPlusPINVOKE.ViewportManager_GetActiveViewportTransparencyLevel();
    return ret;
  }

  /// <summary>
  /// Marshal.PtrToStringUni copies the UTF-16 text up to its terminating null into a new managed
  /// string and returns null for a zero pointer; the native buffer is not freed here.
  /// </summary>
  public static string getActiveViewportLabel() {
    string ret = Marshal.PtrToStringUni(MaxPlusPINVOKE.ViewportManager_getActiveViewportLabel());
    return ret;
  }

  /// <summary>
  /// Same conversion as getActiveViewportLabel, for the viewport at index.
  /// </summary>
  public static string getViewportLabel(int index) {
    string ret = Marshal.PtrToStringUni(MaxPlusPINVOKE.ViewportManager_getViewportLabel(index));
    return ret;
  }

  public static int GetViewportLayout() {
    int ret = MaxPlusPINVOKE.ViewportManager_GetViewportLayout();
    return ret;
  }

  public static void SetViewportLayout(int layout) {
    MaxPlusPINVOKE.ViewportManager_SetViewportLayout(layout);
  }

  public static bool IsViewportMaxed() {
    bool ret = MaxPlusPINVOKE.ViewportManager_IsViewportMaxed();
    return ret;
  }

  public static void SetViewportMax(bool max) {
    MaxPlusPINVOKE.ViewportManager_SetViewportMax(max);
  }

  public static void ViewportZoomExtents(bool doAll, bool skipPersp) {
    MaxPlusPINVOKE.ViewportManager_ViewportZoomExtents__SWIG_0(doAll, skipPersp);
  }

  public static void ViewportZoomExtents(bool doAll) {
    MaxPlusPINVOKE.ViewportManager_ViewportZoomExtents__SWIG_1(doAll);
  }

  public static void DisplayViewportConfigDialogPage(int i) {
    MaxPlusPINVOKE.ViewportManager_DisplayViewportConfigDialogPage(i);
  }

  /// <summary>
  /// The rectangle is passed by handle and a pending native exception is then rethrown;
  /// GetRegionRect builds a new owning Box2 wrapper on each call.
  /// </summary>
  public static void SetRegionRect(int index, Box2 r) {
    MaxPlusPINVOKE.ViewportManager_SetRegionRect(index, Box2.getCPtr(r));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static Box2 GetRegionRect(int index) {
    Box2 ret = new Box2(MaxPlusPINVOKE.ViewportManager_GetRegionRect(index), true);
    return ret;
  }

  public static void SetBlowupRect(int index, Box2 r) {
    MaxPlusPINVOKE.ViewportManager_SetBlowupRect(index, Box2.getCPtr(r));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static Box2 GetBlowupRect(int index) {
    Box2 ret = new Box2(MaxPlusPINVOKE.ViewportManager_GetBlowupRect(index), true);
    return ret;
  }

  /// <summary>
  /// The methods ending in 2 go to their own native entry points, separate from SetRegionRect,
  /// SetBlowupRect and their getters.
  /// </summary>
  public static void SetRegionRect2(int index, Box2 r) {
    MaxPlusPINVOKE.ViewportManager_SetRegionRect2(index, Box2.getCPtr(r));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static Box2 GetRegionRect2(int index) {
    Box2 ret = new Box2(MaxPlusPINVOKE.ViewportManager_GetRegionRect2(index), true);
    return ret;
  }

  public static void SetBlowupRect2(int index, Box2 r) {
    MaxPlusPINVOKE.ViewportManager_SetBlowupRect2(index, Box2.getCPtr(r));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static Box2 GetBlowupRect2(int index) {
    Box2 ret = new Box2(MaxPlusPINVOKE.ViewportManager_GetBlowupRect2(index), true);
    return ret;
  }

  public static bool GetLockImageAspectRatio() {
    bool ret = MaxPlusPINVOKE.ViewportManager_GetLockImageAspectRatio();
    return ret;
  }

  public static void SetLockImageAspectRatio(bool on) {
    MaxPlusPINVOKE.ViewportManager_SetLockImageAspectRatio(on);
  }

  public static float GetImageAspectRatio() {
    float ret = MaxPlusPINVOKE.ViewportManager_GetImageAspectRatio();
    return ret;
  }

  public static void SetImageAspectRatio(float on) {
    MaxPlusPINVOKE.ViewportManager_SetImageAspectRatio(on);
  }

  public static bool GetLockPixelAspectRatio() {
    bool ret = MaxPlusPINVOKE.ViewportManager_GetLockPixelAspectRatio();
    return ret;
  }

  public static void SetLockPixelAspectRatio(bool on) {
    MaxPlusPINVOKE.ViewportManager_SetLockPixelAspectRatio(on);
  }

  public static float GetPixelAspectRatio() {
    float ret = MaxPlusPINVOKE.ViewportManager_GetPixelAspectRatio();
    return ret;
  }

  public static void SetPixelAspectRatio(float on) {
    MaxPlusPINVOKE.ViewportManager_SetPixelAspectRatio(on);
  }

  public static bool DisplayActiveCameraViewWithMultiPassEffect() {
    bool ret = MaxPlusPINVOKE.ViewportManager_DisplayActiveCameraViewWithMultiPassEffect();
    return ret;
  }

  public static bool GetDualPlanes() {
    bool ret = MaxPlusPINVOKE.ViewportManager_GetDualPlanes();
    return ret;
  }

  public static void SetDualPlanes(bool b) {
    MaxPlusPINVOKE.ViewportManager_SetDualPlanes(b);
  }

  /// <summary>
  /// box may be null, in which case a zero handle is sent to the native call.
  /// </summary>
  public static void ZoomToBounds(bool doAll, Box3 box) {
    MaxPlusPINVOKE.ViewportManager_ZoomToBounds(doAll, Box3.getCPtr(box));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static bool IsConstructionPlaneEdgeOnInView() {
    bool ret = MaxPlusPINVOKE.ViewportManager_IsConstructionPlaneEdgeOnInView();
    return ret;
  }

  /// <summary>
  /// The DeactivateTexture overloads differ only in whether subNum is sent; when it is omitted the
  /// native overload decides. Both pass tx and mtl by handle and rethrow any pending native
  /// exception.
  /// </summary>
  public static void DeactivateTexture(MtlBase tx, Mtl mtl, int subNum) {
    MaxPlusPINVOKE.ViewportManager_DeactivateTexture__SWIG_0(MtlBase.getCPtr(tx), Mtl.getCPtr(mtl), subNum);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void DeactivateTexture(MtlBase tx, Mtl mtl) {
    MaxPlusPINVOKE.ViewportManager_DeactivateTexture__SWIG_1(MtlBase.getCPtr(tx), Mtl.getCPtr(mtl));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Mirrors DeactivateTexture: same argument handling, same exception check, separate native entry
  /// points per overload.
  /// </summary>
  public static void ActivateTexture(MtlBase tx, Mtl mtl, int subNum) {
    MaxPlusPINVOKE.ViewportManager_ActivateTexture__SWIG_0(MtlBase.getCPtr(tx), Mtl.getCPtr(mtl), subNum);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void ActivateTexture(MtlBase tx, Mtl mtl) {
    MaxPlusPINVOKE.ViewportManager_ActivateTexture__SWIG_1(MtlBase.getCPtr(tx), Mtl.getCPtr(mtl));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the rest of the class this is an instance method that passes this wrapper's own handle,
  /// so after Dispose it sends a zero handle to the native call.
  /// </summary>
  public uint GetHideByCategoryFlags() {
    uint ret = MaxPlusPINVOKE.ViewportManager_GetHideByCategoryFlags(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Instance counterpart of GetHideByCategoryFlags; f is passed through unchanged as the full flag
  /// word.
  /// </summary>
  public void SetHideByCategoryFlags(uint f) {
    MaxPlusPINVOKE.ViewportManager_SetHideByCategoryFlags(swigCPtr, f);
  }

}

}
