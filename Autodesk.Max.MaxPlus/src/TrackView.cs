namespace Autodesk.Max.MaxPlus {
  using System;
  using System.Runtime.InteropServices;

/// <summary>
/// TrackView related functionality.
/// </summary>
public class TrackView : IDisposable {
  /// <summary>
  /// Native object this wrapper points at. It is reset to the zero handle once released, which is
  /// how Dispose recognises a wrapper with nothing left to free.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object. A wrapper built with false leaves
  /// the native object to whoever owns it.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Internal, so only the binding layer creates wrappers. Every public member of this class is
  /// static, so an instance exists only to carry a native handle and its ownership flag.
  /// </summary>
  internal TrackView(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so the native call receives a null pointer instead of a
  /// NullReferenceException being thrown here.
  /// </summary>
  internal static HandleRef getCPtr(TrackView obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  
  /// <summary>
  /// Fallback for wrappers that were never disposed. It runs on the finalizer thread and frees the
  /// native object only if this wrapper owns it.
  /// </summary>
  ~TrackView() {
    Dispose();
  }

  /// <summary>
  /// Releases the resources of this TrackView object.
  /// </summary>
  public virtual void Dispose() {
    // The lock makes the check-and-release below atomic, so two threads disposing at once delete
    // the native object at most once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete call so that a later Dispose cannot delete the same native
          // object a second time.
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_TrackView(swigCPtr);
        }
        // Zeroing the handle turns every later Dispose into a no-op, including the one the
        // finalizer would make.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when the handle was already zero, because in that case nothing remains for the
      // finalizer to do.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Opens the indicated TrackView window.
  /// </summary>
  /// <param name="tv_name">Indicated TrackView window.</param>
  /// <param name="layoutName">Indicates a layout as defined in the 3ds Max's Track View. If NULL, the TrackView window opens with the default layout.</param>
  /// <param name="pos">The screen coordinates of the new TrackView window.</param>
  /// <param name="width">Width of the new TrackView window.</param>
  /// <param name="height">Height of the new TrackView window.</param>
  /// <param name="dock">
  /// Indicates how to open the new TrackView window. Some of these modes require the use of @c pos and @c width parameters. See the Flags Used by Script Trackview:OPEN section in the 3ds Max SDK Reference for additional details.
  /// - OPEN_NORMAL: Normal movable window mode. @c pos indicates the position of the upper left corner
  /// - OPEN_DOCKED: Dockable window mode.
  /// - OPEN_FLOATING: Floating window mode. @c pos indicates the position of the upper left corner.
  /// - OPEN_TOGGLEDOCK: Toggling mode. If the window is currently docked, this flag undocks the window and sets the position to the specified position and size of the new window. If the window is currently undocked, this flag docks the window.
  /// - OPEN_SETSIZE: If the window is currently docked, this flag ignores the sizes and uses its current size.
  /// </param>
  /// <returns>
  /// 
  /// TRUE if the window opens successfully; FALSE on failure, for example if the window is already open.
  /// 
  /// Example:
  /// 
  ///   TrackView.Open("Track View - Curve Editor")
  /// 
  ///   // Open the TrackView using the Film Track Layout
  ///   TrackView.Open("Track View - Curve Editor", "Film Track Layout")
  /// 
  ///   // Open the Curve Editor and move to position (300, 500), width=500, height=500
  ///    TrackView.Open("Track View - Curve Editor",,(Point2 300 500), 500, 500)
  /// </returns>
  public static bool Open(string tv_name, string layoutName, Point2 pos, int width, int height, int dock) {
    // Native errors come back as a pending exception rather than a managed throw. Checking here,
    // before ret is returned, turns them into an exception for the caller.
    bool ret = MaxPlusPINVOKE.TrackView_Open__SWIG_0(tv_name, layoutName, Point2.getCPtr(pos), width, height, dock);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Opens the indicated TrackView window.
  /// </summary>
  /// <param name="tv_name">Indicated TrackView window.</param>
  /// <param name="layoutName">Indicates a layout as defined in the 3ds Max's Track View. If NULL, the TrackView window opens with the default layout.</param>
  /// <param name="pos">The screen coordinates of the new TrackView window.</param>
  /// <param name="width">Width of the new TrackView window.</param>
  /// <param name="height">Height of the new TrackView window.</param>
  /// <returns>
  /// 
  /// TRUE if the window opens successfully; FALSE on failure, for example if the window is already open.
  /// 
  /// Example:
  /// 
  ///   TrackView.Open("Track View - Curve Editor")
  /// 
  ///   // Open the TrackView using the Film Track Layout
  ///   TrackView.Open("Track View - Curve Editor", "Film Track Layout")
  /// 
  ///   // Open the Curve Editor and move to position (300, 500), width=500, height=500
  ///    TrackView.Open("Track View - Curve Editor",,(Point2 300 500), 500, 500)
  /// </returns>
  public static bool Open(string tv_name, string layoutName, Point2 pos, int width, int height) {
    // Same pending-exception check as the six-argument overload.
    bool ret = MaxPlusPINVOKE.TrackView_Open__SWIG_1(tv_name, layoutName, Point2.getCPtr(pos), width, height);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Opens the indicated TrackView window.
  /// </summary>
  /// <param name="tv_name">Indicated TrackView window.</param>
  /// <param name="layoutName">Indicates a layout as defined in the 3ds Max's Track View. If NULL, the TrackView window opens with the default layout.</param>
  /// <param name="pos">The screen coordinates of the new TrackView window.</param>
  /// <param name="width">Width of the new TrackView window.</param>
  /// <returns>
  /// 
  /// TRUE if the window opens successfully; FALSE on failure, for example if the window is already open.
  /// 
  /// Example:
  /// 
  ///   TrackView.Open("Track View - Curve Editor")
  /// 
  ///   // Open the TrackView using the Film Track Layout
  ///   TrackView.Open("Track View - Curve Editor", "Film Track Layout")
  /// 
  ///   // Open the Curve Editor and move to position (300, 500), width=500, height=500
  ///    TrackView.Open("Track View - Curve Editor",,(Point2 300 500), 500, 500)
  /// </returns>
  public static bool Open(string tv_name, string layoutName, Point2 pos, int width) {
    // Same pending-exception check as the six-argument overload.
    bool ret = MaxPlusPINVOKE.TrackView_Open__SWIG_2(tv_name, layoutName, Point2.getCPtr(pos), width);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Opens the indicated TrackView window.
  /// </summary>
  /// <param name="tv_name">Indicated TrackView window.</param>
  /// <param name="layoutName">Indicates a layout as defined in the 3ds Max's Track View. If NULL, the TrackView window opens with the default layout.</param>
  /// <param name="pos">The screen coordinates of the new TrackView window.</param>
  /// <returns>
  /// 
  /// TRUE if the window opens successfully; FALSE on failure, for example if the window is already open.
  /// 
  /// Example:
  /// 
  ///   TrackView.Open("Track View - Curve Editor")
  /// 
  ///   // Open the TrackView using the Film Track Layout
  ///   TrackView.Open("Track View - Curve Editor", "Film Track Layout")
  /// 
  ///   // Open the Curve Editor and move to position (300, 500), width=500, height=500
  ///    TrackView.Open("Track View - Curve Editor",,(Point2 300 500), 500, 500)
  /// </returns>
  public static bool Open(string tv_name, string layoutName, Point2 pos) {
    // Same pending-exception check as the six-argument overload.
    bool ret = MaxPlusPINVOKE.TrackView_Open__SWIG_3(tv_name, layoutName, Point2.getCPtr(pos));
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Opens the indicated TrackView window.
  /// </summary>
  /// <param name="tv_name">Indicated TrackView window.</param>
  /// <param name="layoutName">Indicates a layout as defined in the 3ds Max's Track View. If NULL, the TrackView window opens with the default layout.</param>
  /// <returns>
  /// 
  /// TRUE if the window opens successfully; FALSE on failure, for example if the window is already open.
  /// 
  /// Example:
  /// 
  ///   TrackView.Open("Track View - Curve Editor")
  /// 
  ///   // Open the TrackView using the Film Track Layout
  ///   TrackView.Open("Track View - Curve Editor", "Film Track Layout")
  /// 
  ///   // Open the Curve Editor and move to position (300, 500), width=500, height=500
  ///    TrackView.Open("Track View - Curve Editor",,(Point2 300 500), 500, 500)
  /// </returns>
  public static bool Open(string tv_name, string layoutName) {
    // Unlike the overloads taking pos, this returns the native result with no pending-exception
    // check.
    return MaxPlusPINVOKE.TrackView_Open__SWIG_4(tv_name, layoutName);
  }

  /// <summary>
  /// Opens the indicated TrackView window.
  /// </summary>
  /// <param name="tv_name">Indicated TrackView window.</param>
  /// <returns>
  /// 
  /// TRUE if the window opens successfully; FALSE on failure, for example if the window is already open.
  /// 
  /// Example:
  /// 
  ///   TrackView.Open("Track View - Curve Editor")
  /// 
  ///   // Open the TrackView using the Film Track Layout
  ///   TrackView.Open("Track View - Curve Editor", "Film Track Layout")
  /// 
  ///   // Open the Curve Editor and move to position (300, 500), width=500, height=500
  ///    TrackView.Open("Track View - Curve Editor",,(Point2 300 500), 500, 500)
  /// </returns>
  public static bool Open(string tv_name) {
    return MaxPlusPINVOKE.TrackView_Open__SWIG_5(tv_name);
  }

  /// <summary>
  /// Closes the indicated TrackView window.
  /// </summary>
  /// <param name="tv_name">Indicated TrackView window.</param>
  /// <returns>
  /// 
  /// TRUE if the window closes successfully; FALSE on failure, for example if the window is not currently open.
  /// 
  /// Example:
  /// 
  ///   TrackView.Close("Function Curve Editor (Open)")
  /// </returns>
  public static bool Close(string tv_name) {
    return MaxPlusPINVOKE.TrackView_Close(tv_name);
  }

  /// <summary>
  /// Gets the number of TrackView widows that are open.
  /// </summary>
  /// <returns>
  /// 
  /// Number of open TrackView windows, or -1 on failure.
  /// 
  /// Example:
  /// 
  ///   TrackView.GetCount()
  /// </returns>
  public static int GetCount() {
    // Check for -1 before using the result as a count. A loop from 0 to GetCount() - 1 runs zero
    // times when the result is -1, since the upper bound becomes -2.
    return MaxPlusPINVOKE.TrackView_GetCount();
  }

  /// <summary>
  /// Zooms in on the selected tracks in the indicated TrackView window.
  /// </summary>
  /// <param name="tv_name">Indicated TrackView window.</param>
  /// <returns>
  /// 
  /// TRUE if the method zooms in on the tracks successfully; FALSE on failure, for example if the window is not currently open.
  /// 
  /// Example:
  /// 
  ///   TrackView.ZoomSelected("Function Curve Editor (Open)")
  /// </returns>
  public static bool ZoomSelected(string tv_name) {
    return MaxPlusPINVOKE.TrackView_ZoomSelected(tv_name);
  }

  /// <summary>
  /// Zooms in on the specified tracks in the indicated TrackView window.
  /// </summary>
  /// <param name="tv_name">Indicated TrackView window.</param>
  /// <param name="parent">The track.</param>
  /// <param name="subNum">Optional param used only for tracks that contain sub-tracks. Specifies which sub-track to zoom to.</param>
  /// <returns>
  /// 
  /// TRUE if the method zooms in on the tracks successfully; FALSE on failure, for example if the window is not currently open.
  /// 
  /// Example:
  /// 
  ///   // Zoom in on the Location track in the Curve Editor.
  ///   theTrack = objects.byname("Teapot01").pos.controller
  ///   TrackView.Zoom("Function Curve Editor (Open)", theTrack)
  /// 
  ///   // Zoom in on the Position X track
  ///   theTrack = objects.byname("Teapot01").pos.controller
  ///   TrackView.Zoom("Function Curve Editor (Open)", theTrack, 0) --> where 0 is Position X
  /// </returns>
  public static bool Zoom(string tv_name, Animatable parent, int subNum) {
    // Same pending-exception check as Open. subNum goes through without any managed range check,
    // so an out-of-range value is left to the native side to reject.
    bool ret = MaxPlusPINVOKE.TrackView_Zoom(tv_name, Animatable.getCPtr(parent), subNum);
    if (MaxPlusPINVOKE.SWIGPendingException.Pending) throw MaxPlusPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets the name of the indicated TrackView window. The window must currently be open.
  /// </summary>
  /// <param name="i">The index of the TrackView window.</param>
  /// <returns>
  /// 
  /// The name of the indicated TrackView, or an empty string on failure.
  /// 
  /// Example:
  /// 
  /// Prints "Track View - Curve Editor" "Track View - Dope Sheet"
  ///   (for 0 to (TrackView.GetCount() - 1)
  ///   do
  ///   print(TrackView.GetName(i))
  /// 
  /// Prints "Function Curve Editor (Open)" "Dope Sheet Editor (Open)"
  ///   for i = 1 to objects.count do
  ///   format "%_%\n" (TrackView.GetName(i))
  /// </returns>
  public static string GetName(int i) {
    // PtrToStringUni copies native UTF-16 text up to its terminator into a managed string. A zero
    // pointer yields null, so callers may receive null as well as the documented empty string.
    string ret = Marshal.PtrToStringUni(MaxPlusPINVOKE.TrackView_GetName(i));
    return ret;
  }

  /// <summary>
  /// Sets the filter flags for the indicated TrackView window.
  /// </summary>
  /// <param name="tv_name">Indicated TrackView window.</param>
  /// <param name="mask">The flag to turn off. See the Track View Filter Flags section in the 3ds Max SDK Reference.</param>
  /// <param name="which">The window pane to affect. TVWNDEDITTRACKS(0), TVWNDEDITKEYS(1).</param>
  ///<param name="redraw">Indicates whether to redraw after setting the flags. Default is TRUE.</param>
  /// <returns>
  /// 
  /// TRUE if the flags are set; FALSE on failure, for example if the window is not already open.
  /// NOTE; If a specific flag is not defined for a pane, it is ignored. The result is still TRUE.
  /// 
  /// Example:
  /// 
  ///   // Shows only curves that have animation, and the height deformer
  ///   TrackView.SetFilter "Track View - Curve Editor" (maxOps.getCurveFilter_Animated() + maxOps.getCurveFilter_Deformers()) TVWNDEDITTRACKS
  /// 
  ///   // Show no curves
  ///   TrackView.SetFilter "Track View - Curve Editor" 0 --
  /// 
  ///   // Show all curves
  ///   TrackView.SetFilter "Track View - Curve Editor" ((int32 -1) >> 1) -- where (int32 -1) >> 1 = 0x7FFFFFFF
  /// </returns>
  public static bool SetFilter(string tv_name, uint mask, int which, bool redraw) {
    // mask is unsigned, so the "show all" example value 0x7FFFFFFF (2147483647, every bit but the
    // top one) passes through unchanged.
    return MaxPlusPINVOKE.TrackView_SetFilter__SWIG_0(tv_name, mask, which, redraw);
  }

  /// <summary>
  /// Sets the filter flags for the indicated TrackView window.
  /// </summary>
  /// <param name="tv_name">Indicated TrackView window.</param>
  /// <param name="mask">The flag to turn off. See the Track View Filter Flags section in the 3ds Max SDK Reference.</param>
  /// <param name="which">The window pane to affect. TVWNDEDITTRACKS(0), TVWNDEDITKEYS(1).</param>
  /// <returns>
  /// 
  /// TRUE if the flags are set; FALSE on failure, for example if the window is not already open.
  /// NOTE; If a specific flag is not defined for a pane, it is ignored. The result is still TRUE.
  /// 
  /// Example:
  /// 
  ///   // Shows only curves that have animation, and the height deformer
  ///   TrackView.SetFilter "Track View - Curve Editor" (maxOps.getCurveFilter_Animated() + maxOps.getCurveFilter_Deformers()) TVWNDEDITTRACKS
  /// 
  ///   // Show no curves
  ///   TrackView.SetFilter "Track View - Curve Editor" 0 --
  /// 
  ///   // Show all curves
  ///   TrackView.SetFilter "Track View - Curve Editor" ((int32 -1) >> 1) -- where (int32 -1) >> 1 = 0x7FFFFFFF
  /// </returns>
  public static bool SetFilter(string tv_name, uint mask, int which) {
    // Same as the four-argument overload, with redraw left to the native default, which is
    // documented as true.
    return MaxPlusPINVOKE.TrackView_SetFilter__SWIG_1(tv_name, mask, which);
  }

  /// <summary>
  /// Clears the filter flags for the indicated TrackView window.
  /// </summary>
  /// <param name="tv_name">Indicated TrackView window.</param>
  /// <param name="mask">The flag to turn off. See the Track View Filter Flags section in the 3ds Max SDK Reference.</param>
  /// <param name="which">The window pane to affect. TVWNDEDITTRACKS(0), TVWNDEDITKEYS(1).</param>
  ///<param name="redraw">Indicates whether to redraw after setting the flags. Default is TRUE.</param>
  /// <returns>
  /// 
  /// TRUE if the flags are cleared; FALSE on failure, for example if the window is not already open.
  /// NOTE: If a specific flag is not defined for a pane, it is ignored. The result is still TRUE.
  /// 
  /// Example:
  /// 
  ///   // Hide scale tracks and pos tracks of the Track View indicated
  ///   theFilterMask = maxOps.getCurveFilter_Scale() + maxOps.getCurveFilter_POS()
  ///   TrackView.ClearFilter "Track View - Curve Editor" theFilterMask TVWNDEDITTRACKS
  /// </returns>
  public static bool ClearFilter(string tv_name, uint mask, int which, bool redraw) {
    // Counterpart of SetFilter with the same meaning for mask, which and redraw. A flag the chosen
    // pane does not define is ignored and still reports true, so true does not prove any visible
    // change.
    return MaxPlusPINVOKE.TrackView_ClearFilter__SWIG_0(tv_name, mask, which, redraw);
  }

  /// <summary>
  /// Clears the filter flags for the indicated TrackView window.
  /// </summary>
  /// <param name="tv_name">Indicated TrackView window.</param>
  /// <param name="mask">The flag to turn off. See the Track View Filter Flags section in the 3ds Max SDK Reference.</param>
  /// <param name="which">The window pane to affect. TVWNDEDITTRACKS(0), TVWNDEDITKEYS(1).</param>
  /// <returns>
  /// 
  /// TRUE if the flags are cleared; FALSE on failure, for example if the window is not already open.
  /// NOTE: If a specific flag is not defined for a pane, it is ignored. The result is still TRUE.
  /// 
  /// Example:
  /// 
  ///   // Hide scale tracks and pos tracks of the Track View indicated
  ///   theFilterMask = maxOps.getCurveFilter_Scale() + maxOps.getCurveFilter_POS()
  ///   TrackView.ClearFilter "Track View - Curve Editor" theFilterMask TVWNDEDITTRACKS
  /// </returns>
  public static bool ClearFilter(string tv_name, uint mask, int which) {
    // Same as the four-argument overload, with redraw left to the native default.
    return MaxPlusPINVOKE.TrackView_ClearFilter__SWIG_1(tv_name, mask, which);
  }

  /// <summary>
  /// Acquires the current filter flag bitmap for the indicated TrackView window.
  /// </summary>
  /// <param name="tv_name">Indicated TrackView window.</param>
  /// <param name="mask">The flag to turn off. See the Track View Filter Flags section in the 3ds Max SDK Reference.</param>
  /// <param name="which">The window pane to affect. TVWNDEDITTRACKS(0), TVWNDEDITKEYS(1).</param>
  /// <returns>
  /// 
  /// The current filter flag bitmap, or 0 on failure (for example if the window is not open).
  /// 
  /// Example:
  /// 
  ///   // See if the curves that have animation, and the height deformer are displayed
  ///   CECurves = TrackView.TestFilter "Track View - Curve Editor" (maxOps.getCurveFilter_Animated() + maxOps.getCurveFilter_Deformers()) TVWNDEDITTRACKS
  /// 
  ///   // See if the specified filter is not displayed
  ///   CECurves = TrackView.TestCurveFilter "Track View - Curve Editor" (maxOps.getCurveFilter_Animated() + maxOps.getCurveFilter_Deformers()) TVWNDEDITTRACKS ==0
  /// </returns>
  public static uint TestFilter(string tv_name, uint mask, int which) {
    // The result is a bitmap, not a yes/no answer, so test it with & against the bits of interest.
    // A 0 comes back both when none of the masked flags are set and when the window is not open.
    // Check the window first when the two cases must be told apart.
    return MaxPlusPINVOKE.TrackView_TestFilter(tv_name, mask, which);
  }

  /// <summary>
  /// Places the indicated TrackView at the top of the layering order, but behind modal dialog boxes and the Materials Editor.
  /// </summary>
  /// <param name="tv_name">Indicated TrackView window.</param>
  /// <returns>
  /// 
  /// TRUE if the indicated TrackView moves to the top of the layering order; FALSE on failure, for example if the window is not open.
  /// </returns>
  public static bool SendToTop(string tv_name) {
    return MaxPlusPINVOKE.TrackView_SendToTop(tv_name);
  }

  /// <summary>
  /// Disables all open TrackView windows for the purpose of speeding up performance.
  /// </summary>
  public static void FlushAll() {
    // Pair every call with UnFlush, in a try/finally where possible, so an exception in between
    // does not leave the open windows disabled.
    MaxPlusPINVOKE.TrackView_FlushAll();
  }

  /// <summary>
  /// Re-enables all open TrackView windows. You should always balance the number of Flush() and UnFlush() calls.
  /// </summary>
  public static void UnFlush() {
    MaxPlusPINVOKE.TrackView_UnFlush();
  }

  /// <summary>
  /// Closes all open TrackView windows.
  /// </summary>
  public static void CloseAll() {
    // Unlike Close, this reports no result, so it cannot tell whether any window was open.
    MaxPlusPINVOKE.TrackView_CloseAll();
  }

}

}
