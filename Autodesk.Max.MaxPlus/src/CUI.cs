namespace Autodesk.Max.MaxPlus {
using System;
using System.Runtime.InteropServices;
using System.Linq.Expressions;

///<summary>
/// Handles 3ds Max's user interface system.
/// </summary>
public class CUI : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// All public members are static; instances only wrap pointers handed over inside this assembly.
  /// </summary>
  internal CUI(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CUI obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CUI() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          MaxPlusPINVOKE.delete_CUI(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Loads the current CUI configuration file.
  /// </summary>
  /// <param name="fileName">The name of the file to load.</param>
  public static void LoadCUIConfig(string fileName) {
    // fileName is passed unchanged, and no pending exception is checked after the call.
    MaxPlusPINVOKE.CUI_LoadCUIConfig(fileName);
  }

  /// <summary>
  /// Writes the CUI config file.
  /// </summary>
  /// <remarks>This method can not be called in single thread mode.</remarks>
  public static void WriteCUIConfig() {
    // Per its remarks, this and the next two calls cannot be made in single thread mode. The
    // wrapper adds no check for that.
    MaxPlusPINVOKE.CUI_WriteCUIConfig();
  }

  /// <summary>
  /// Saves the 3dsmaxUI.cui file.
  /// </summary>
  /// <remarks>This method can not be called in single thread mode.</remarks>
  public static void SaveCUIAs() {
    MaxPlusPINVOKE.CUI_SaveCUIAs();
  }

  /// <summary>
  /// Loads the 3dsmaxUI.cui file.
  /// </summary>
  /// <remarks>This method can not be called in single thread mode.</remarks>
  public static void LoadCUI() {
    MaxPlusPINVOKE.CUI_LoadCUI();
  }

  /// <summary>
  /// Reverts the current CUI to settings last saved with "Save All".
  /// </summary>
  public static void RevertToBackupCUI() {
    // Per its summary, the state restored is the one last written by "Save All"; nothing is
    // restored if that was never done.
    MaxPlusPINVOKE.CUI_RevertToBackupCUI();
  }

  /// <summary>
  /// Loads the parts of the CUI that were different between the currently running version of 3ds Max and the configuration saved on local disk.
  /// </summary>
  public static void ResetToFactoryDefaultCUI() {
    MaxPlusPINVOKE.CUI_ResetToFactoryDefaultCUI();
  }

  /// <summary>
  /// Shows the customize user interface dialog.
  /// </summary>
  ///<param name="startPage">
  /// The CCUICustomizeUIDlg::UI_PAGES to show first. Specify CCUICustomizeUIDlg::UI_PAGES_NONE to show the page the user was last viewing.
  ///</param>
  public static void DoUICustomization(int startPage) {
    // startPage is a raw page value; UI_PAGES_NONE reopens the page last viewed.
    MaxPlusPINVOKE.CUI_DoUICustomization(startPage);
  }

  /// <summary>
  /// Returns cancel status.
  /// </summary>
  /// <returns>True if the current operation has been aborted due to user cancel, false otherwise.</returns>
  public static bool GetCancel() {
    return MaxPlusPINVOKE.CUI_GetCancel();
  }

  /// <summary>
  /// Sets cancel status.
  /// </summary>
  /// <param name="sw">True to cancel the current operation, false otherwise.</param>
  public static void SetCancel(bool sw) {
    // Passing true marks the current operation as cancelled, and false clears it. The flag is not
    // reset by this wrapper.
    MaxPlusPINVOKE.CUI_SetCancel(sw);
  }

  /// <summary>
  /// Controls the Expert mode of the UI.
  /// </summary>
  /// <param name="onOff">True to enable, false to disable.</param>
  public static void SetExpertMode(bool onOff) {
    // The flag is passed through; read it back with GetExpertMode.
    MaxPlusPINVOKE.CUI_SetExpertMode(onOff);
  }

  /// <summary>
  /// Returns the current Expert mode of the UI.
  /// </summary>
  /// <returns>True if enabled, false otherwise.</returns>
  public static bool GetExpertMode() {
    return MaxPlusPINVOKE.CUI_GetExpertMode();
  }

  // Toolbar Button Commands

  /// <summary>
  /// Sets the state of a specific tool button.
  /// </summary>
  /// <param name="button">indicates the tool button to state. This can be set to one of the following:
  /// BTOOL_SELECT<br/>
  /// BTOOL_SELECT_NAMED<br/>
  /// BTOOL_SELECT_FENCE<br/>
  /// BTOOL_SELECT_PAINT<br/>
  /// BTOOL_SELECT_BY_NAME<br/>
  /// BTOOL_SELECT_PAINT_MENU<br/>
  /// BTOOL_SEL_LINK<br/>
  /// BTOOL_SEL_UNLINK<br/>
  /// BTOOL_SEL_BIND<br/>
  /// BTOOL_SEL_MOVE<br/>
  /// BTOOL_SEL_ROTATE<br/>
  /// BTOOL_SEL_UNIFORM<br/>
  /// BTOOL_SEL_SQUASH<br/>
  /// BTOOL_SEL_NONUNISCALE<br/>
  /// BTOOL_REF_COORD_SYS<br/>
  /// BTOOL_SEL_REF_COORD_LIST<br/>
  /// BTOOL_SEL_TRANSFORM_CENTER<br/>
  /// BTOOL_SEL_TRANSFORM_CENTER_LIST<br/>
  /// BTOOL_USE_SELECTION_CENTER<br/>
  /// BTOOL_USE_TRANSFORM_CENTER<br/>
  /// BTOOL_USE_PIVOT_CENTER<br/>
  /// BTOOL_SEL_SELECT_CURVE<br/>
  /// BTOOL_SEL_HINGE<br/>
  /// BTOOL_SEL_PERCENTSNAP<br/>
  /// BTOOL_SEL_SNAP<br/>
  /// BTOOL_SEL_SPINSNAP<br/>
  /// BTOOL_SEL_EDITNAMEDSEL<br/>
  /// BTOOL_SEL_MIRROR<br/>
  /// BTOOL_SEL_ARRAY<br/>
  /// BTOOL_SEL_SPACING<br/>
  /// BTOOL_SEL_ALIGN<br/>
  /// BTOOL_SEL_PREVIEWGRAB<br/>
  /// BTOOL_SEL_PREVIEWSTART<br/>
  /// BTOOL_SEL_PREVIEWEND<br/>
  /// BTOOL_SEL_PREVIEWPREV<br/>
  /// BTOOL_SEL_PREVIEWNEXT<br/>
  /// BTOOL_SEL_RENDER<br/>
  /// BTOOL_SEL_QRENDER<br/>
  /// BTOOL_SEL_RUNLAST<br/>
  /// </param>
  /// <param name="state">TRUE to depress the button; FALSE to pop it up.</param>
  public static void SetToolButtonState(int button, bool state) {
    // The BTOOL names are not defined in this class; pass their numeric values. The button is not
    // validated here.
    MaxPlusPINVOKE.CUI_SetToolButtonState(button, state);
  }

  /// <summary>
  /// Returns the state of a specific tool button.
  /// </summary>
  /// <param name="button">indicates the tool button to state. The button types are described on SetToolButtonState.</param>
  /// <returns>TRUE if the button is depressed; FALSE if it's un-depressed.</returns>
  public static bool GetToolButtonState(int button) {
    // The state is read from the native side on each call; nothing is cached in this wrapper.
    return MaxPlusPINVOKE.CUI_GetToolButtonState(button);
  }

  /// <overloads>
  /// Enables or disables a button on a toolbar.
  /// </overloads>
  /// <summary>
  /// Enables or disables a button on a toolbar.
  /// </summary>
  /// <param name="button">
  /// indicates the tool button to set. The button types are described in the buttons list above.
  /// </param>
  /// <param name="enable">Non-zero to enable the button, zero to disable it.</param>
  public static void EnableToolButton(int button, bool enable) {
    // The overload without enable calls its own native entry point; which state it applies is
    // decided natively.
    MaxPlusPINVOKE.CUI_EnableToolButton__SWIG_0(button, enable);
  }

  /// <summary>
  /// Enables or disables a button on a toolbar.
  /// </summary>
  /// <param name="button">
  /// indicates the tool button to set. The button types are described in the buttons list above.
  /// </param>
  public static void EnableToolButton(int button) {
    MaxPlusPINVOKE.CUI_EnableToolButton__SWIG_1(button);
  }

  /// <summary>
  /// Sets the time in milliseconds between fly-offs in a fly-off toolbar.
  /// </summary>
  /// <param name="msecs">elapsed time in milliseconds.</param>
  public static void SetFlyOffTime(int msecs) {
    // msecs is in milliseconds and is passed without a range check; GetFlyOffTime reads the value
    // back.
    MaxPlusPINVOKE.CUI_SetFlyOffTime(msecs);
  }

  /// <summary>
  /// Returns the time in milliseconds between fly-offs in a fly-off toolbar.
  /// </summary>
  /// <returns>Elapsed time in milliseconds.</returns>
  public static int GetFlyOffTime() {
    return MaxPlusPINVOKE.CUI_GetFlyOffTime();
  }

  /// <summary>
  /// Allows the CUI manager to accelerators again.
  /// </summary>
  public static void EnableAccelerators() {
    // Accelerators stay off after DisableAccelerators until this is called. Pair the two, for
    // example in try/finally, so an exception does not leave them disabled.
    MaxPlusPINVOKE.CUI_EnableAccelerators();
  }

  /// <summary>
  /// Tells the CUI manager to ignore accelerators until further notice.
  /// </summary>
  public static void DisableAccelerators() {
    // The state set here persists past the caller's scope; AreAcceleratorsEnabled reports it.
    MaxPlusPINVOKE.CUI_DisableAccelerators();
  }

  /// <summary>
  /// Returns the state of accelerators in 3dsmax.
  /// </summary>
  /// <returns>True if enabled, false otherwise.</returns>
  public static bool AreAcceleratorsEnabled() {
    return MaxPlusPINVOKE.CUI_AreAcceleratorsEnabled();
  }

  /// <summary>
  /// Shows the customize dialog.
  /// </summary>
  public static void ShowCustomizeDialog() {
    MaxPlusPINVOKE.CUI_ShowCustomizeDialog();
  }

  /// <summary>
  /// Gets the ActionTableId for Actions in the Main UI.
  /// </summary>
  /// <returns>The ID.</returns>
  public static uint GetActionMainUITableId() {
    // Each table and context ID getter below makes a fresh native call and caches nothing. Callers
    // that need an ID often can store it.
    return MaxPlusPINVOKE.CUI_GetActionMainUITableId();
  }

  /// <summary>
  /// Gets the ActionTableId for Actions in TrackView.
  /// </summary>
  /// <returns>The ID.</returns>
  public static uint GetActionTrackViewTableId() {
    return MaxPlusPINVOKE.CUI_GetActionTrackViewTableId();
  }

  /// <summary>
  /// Gets the ActionTableId for Actions in the Material Editor.
  /// </summary>
  /// <returns>The ID.</returns>
  public static uint GetActionMaterialEditorTableId() {
    return MaxPlusPINVOKE.CUI_GetActionMaterialEditorTableId();
  }

  /// <summary>
  /// Gets the ActionTableId for Actions in the Video Post Queue.
  /// </summary>
  /// <returns>The ID.</returns>
  public static uint GetActionVideoPostTableId() {
    return MaxPlusPINVOKE.CUI_GetActionVideoPostTableId();
  }

  /// <summary>
  /// Gets the ActionTableId for Actions in the Schematic View.
  /// </summary>
  /// <returns>The ID.</returns>
  public static uint GetActionSchematicViewTableId() {
    return MaxPlusPINVOKE.CUI_GetActionSchematicViewTableId();
  }

  /// <summary>
  /// Gets the ActionTableId for Common ireshade commands.
  /// </summary>
  /// <returns>The ID.</returns>
  public static uint GetActionCommonIReshadeTableId() {
    return MaxPlusPINVOKE.CUI_GetActionCommonIReshadeTableId();
  }

  /// <summary>
  /// Gets the ActionTableId for Scanline ireshade commands.
  /// </summary>
  /// <returns>The ID.</returns>
  public static uint GetActionScanlineIReshadeTableId() {
    return MaxPlusPINVOKE.CUI_GetActionScanlineIReshadeTableId();
  }

  /// <summary>
  /// Gets the ActionContextId for the Main UI.
  /// </summary>
  /// <returns>The ID.</returns>
  public static uint GetActionMainUIContext() {
    // The context getters return ActionContextId values, a separate set from the ActionTableId
    // values returned above.
    return MaxPlusPINVOKE.CUI_GetActionMainUIContext();
  }

  /// <summary>
  /// Gets the ActionContextId for TrackView.
  /// </summary>
  /// <returns>The ID.</returns>
  public static uint GetActionTrackViewContext() {
    return MaxPlusPINVOKE.CUI_GetActionTrackViewContext();
  }

  /// <summary>
  /// Gets the ActionContextId for the Material Editor.
  /// </summary>
  /// <returns>The ID.</returns>
  public static uint GetActionMaterialEditorContext() {
    return MaxPlusPINVOKE.CUI_GetActionMaterialEditorContext();
  }

  /// <summary>
  /// Gets the ActionContextId for the Video Post Queue.
  /// </summary>
  /// <returns>The ID.</returns>
  public static uint GetActionVideoPostContext() {
    return MaxPlusPINVOKE.CUI_GetActionVideoPostContext();
  }

  /// <summary>
  /// Gets the ActionContextId for the Schematic View.
  /// </summary>
  /// <returns>The ID.</returns>
  public static uint GetActionSchematicViewContext() {
    return MaxPlusPINVOKE.CUI_GetActionSchematicViewContext();
  }

  /// <summary>
  /// Gets the ActionContextId for ireshade commands.
  /// </summary>
  /// <returns>The ID.</returns>
  public static uint GetActionIReshadeContext() {
    return MaxPlusPINVOKE.CUI_GetActionIReshadeContext();
  }

}

}
