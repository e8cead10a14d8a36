/*
 * Connects a native host to the scene explorer manager: it receives raw pointers and native
 * strings, converts them to managed strings, looks up explorer instances by name, and forwards the
 * calls to SceneExplorerManager. SceneExplorerFactory picks how customization state is read and
 * written: from a file path, or through ISave/ILoad streams. Static notification handlers restore
 * configuration at load time and share FileLoadedFlag, which OnEndLoad sets and the post-open and
 * post-merge handlers check. FPSceneExplorerManager is a flat facade over the manager singleton
 * and adds a nesting counter that holds back instance state updates until the outermost
 * aggregation ends.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;

using MaxCustomControls;
using MaxCustomControls.SceneExplorerControls;
using CSharpUtilities;
using ExplorerFramework;
using ExplorerManagement;
using ManagedServices;
using SceneExplorer;

#pragma warning disable 169

namespace SceneExplorerView {
   /// <summary>
   /// Win32 and host entry points used to re-host explorer windows and to force the host frame
   /// layout to be recomputed after an explorer opens or closes.
   /// </summary>
   internal static unsafe class NativeMethods {
      internal const int GWL_STYLE = -16;
      /// <summary>
      /// 0x80000000 is larger than int.MaxValue, so unchecked is needed for the cast; the stored
      /// value is int.MinValue, the bit pattern SetWindowLongW expects for the popup style.
      /// </summary>
      internal const int WS_POPUP = unchecked((int)0x80000000);
      internal const int SW_SHOW = 5;

      /// <summary>
      /// Returns nonzero only when the handle identifies an existing window; ReParent uses it to
      /// reject a stale or zero parent handle.
      /// </summary>
      [DllImport("user32.dll")]
      internal static extern int IsWindow(IntPtr hWnd);

      /// <summary>
      /// Replaces the window long at the given index and returns the previous value, which callers
      /// here ignore.
      /// </summary>
      [DllImport("user32.dll", EntryPoint = "SetWindowLongW")]
      internal static extern int SetWindowLongW(IntPtr hWnd, int nIndex, int dwNewLong);

      [DllImport("user32.dll")]
      internal static extern int ShowWindow(IntPtr hWnd, int nCmdShow);

      [DllImport("user32.dll")]
      internal static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

      /// <summary>
      /// Binds by the exported, decorated symbol name in the host's core library and returns a
      /// native pointer to the frame manager; every RecalcLayout call in this file goes through
      /// this pointer.
      /// </summary>
      [DllImport("core.dll", EntryPoint = "?GetCUIFrameMgr@@YAPEAVCUIFrameMgr@@XZ", CallingConvention = CallingConvention.Cdecl)]
      internal static extern CUIFrameMgr* GetCUIFrameMgr();
   }

   public unsafe partial class SceneExplorerFactory {
      /// <summary>
      /// Dereferences the native path, so aFileName must be non-null; the copied string becomes the
      /// file that the INI-backed reader or writer works on.
      /// </summary>
      public IExplorerIO CreateExplorerIO(MaxSDK.Util.Path* aFileName) {
         return new INIExplorerIO( new string( aFileName->GetCStr() ) );
      }

      /// <summary>
      /// State written through this object goes into the host's save stream instead of a standalone
      /// file.
      /// </summary>
      public IExplorerIO CreateExplorerIO(ISave* iSave) {
         return new MaxFileSceneExplorerIO(iSave);
      }

      /// <summary>
      /// Mirror of the ISave overload, used by the ReadExplorerState overload that takes an ILoad.
      /// </summary>
      public IExplorerIO CreateExplorerIO(ILoad* iLoad) {
         return new MaxFileSceneExplorerIO(iLoad);
      }
   };

   public static partial class Utils {
      /// <summary>
      /// Thin forwarder to String.IsNullOrWhiteSpace: true for null, empty, or whitespace-only
      /// input.
      /// </summary>
      public static bool IsNullOrWhiteSpace(string aString) {
         return String.IsNullOrWhiteSpace( aString );
      }
   };

   public unsafe partial class SceneExplorerMgrPublishedInterface {
      /// <summary>
      /// Stays false until OnEndLoad sees the matching notification value; nothing in this file
      /// sets it back to false, so after the first match the post-open, post-merge and end-load
      /// handlers act on every later call.
      /// </summary>
      internal static bool FileLoadedFlag;

      /// <summary>
      /// Restores configuration in a fixed order: from the host scene data, then from the INI
      /// source, then from defaults. It then registers node properties and calls Initialize last,
      /// so initialization runs after all configuration sources and properties are in place.
      /// </summary>
      public static void OnLoadItem( void* callerObject, NotifyInfo* info ) {
         SceneExplorerManager.Instance.RestoreConfigFromMax();
         SceneExplorerManager.Instance.RestoreConfigFromIni();
         SceneExplorerManager.Instance.RestoreConfigDefaults();
         SceneExplorerManager.Instance.RegisterNodeProperties();
         Initialize();
      }

      public static void OnSaveItem( void* callerObject, NotifyInfo* info ) {
         SceneExplorerManager.Instance.SaveConfigDefaults();
      }

      /// <summary>
      /// Does nothing until OnEndLoad has set FileLoadedFlag.
      /// </summary>
      public static void OnFilePostOpen( void* callerObject, NotifyInfo* info ) {
         if( FileLoadedFlag == true ) SceneExplorerManager.Instance.RestoreConfigFromMax();
      }
      
      /// <summary>
      /// Besides restoring configuration, refreshes only the active explorer so it shows the merged
      /// content; it is skipped entirely before FileLoadedFlag is set.
      /// </summary>
      public static void OnFilePostMerge( void* callerObject, NotifyInfo* info ) {
         if( FileLoadedFlag == true ) {
            SceneExplorerManager smgr = SceneExplorerManager.Instance;
            smgr.RestoreConfigFromMax();
            smgr.RefreshExplorer(smgr.GetActiveExplorerName());
         }
      }
            
      /// <summary>
      /// Reads the first 32-bit field of the notification record and compares it with HOLD; only a
      /// match sets the flag. The check for calling OnFileLoad happens afterwards, so the call that
      /// sets the flag already triggers OnFileLoad.
      /// </summary>
      public static void OnEndLoad( void* callerObject, NotifyInfo* ni ) {
         const Int32 HOLD = 80;
         if( HOLD == *(Int32*)ni ) {
            FileLoadedFlag = true;
         }

         if( FileLoadedFlag == true ) {
            SceneExplorerManager.Instance.OnFileLoad();
         }
      }

      /// <summary>
      /// Embeds a floating explorer form into a native parent window. Forms already hosted as
      /// extended viewports are left untouched, and nothing happens if hParentWnd is not a live
      /// window. The cast to MaxForm throws if the dialog is another kind of container.
      /// </summary>
      public static void ReParent( ExplorerContainer dialog, IntPtr hParentWnd ) {
         if( false == AppSDK.IsExtendedViewport( dialog.Handle ) ) {
            IntPtr hWnd = dialog.Handle;
            IntPtr currentHandle = hWnd;

            if( NativeMethods.IsWindow( hParentWnd ) != 0 ) {
               MaxForm maxFormDialog = (MaxForm) dialog;
               // The managed frame is removed before the native style is replaced, so the form
               // carries no frame once it becomes a child of hParentWnd.
               maxFormDialog.RemoveFrame();
               // Overwrites the entire style with WS_POPUP alone, so every previous style bit is
               // dropped rather than combined with it.
               NativeMethods.SetWindowLongW( currentHandle, NativeMethods.GWL_STYLE, NativeMethods.WS_POPUP ); 
               NativeMethods.ShowWindow( currentHandle, NativeMethods.SW_SHOW ); // shows control
               // Reparenting is the last step, after the new style is set and the window is shown;
               // the previous parent returned by SetParent is discarded.
               NativeMethods.SetParent( currentHandle, hParentWnd ); 
            }
         }
      }
   }

   public unsafe partial class SceneExplorerManager {
      /// <summary>
      /// Warms up the controls assembly and its dependencies. Each reference of MaxCustomControls
      /// is loaded by name, one at a time.
      /// </summary>
      public void PreloadAssemblies() {
         Assembly controlsAssembly = Assembly.Load("MaxCustomControls");
         if (controlsAssembly != null) {
            foreach (AssemblyName reference in controlsAssembly.GetReferencedAssemblies()) {
               Assembly.Load(reference);
            }
         }

         // A throwaway control is built and disposed immediately. Reading
         // PropertyChangeInvalidationGuard.Instance inside the using block makes sure the guard
         // singleton exists before any real explorer is created.
         using (RichSceneExplorerControl control = new RichSceneExplorerControl("initializing...", new DataFacade())) {
            _ = PropertyChangeInvalidationGuard.Instance;
         }
      }

      /// <summary>
      /// Connects six dialog and control events to the proxy. Nothing here removes these handlers,
      /// so calling this twice for the same dialog makes each handler run twice.
      /// </summary>
      public void RegisterDialogEvents(SceneExplorerDialog dialog, ManagerProxy proxy) {
         dialog.ExplorerControl.UserSelectionChanged += proxy.HandleUserSelectionChanged;
         dialog.ExplorerControl.NameChanged += proxy.HandleNameChanged;
         dialog.ExplorerControl.NameChanging += proxy.HandleNameChanging;
         dialog.FormClosed += proxy.HandleDialogClosed;
         dialog.Shown += proxy.HandleDialogShown;
         dialog.ExplorerControl.ViewModified += proxy.HandleViewChanged;
      }

      /// <summary>
      /// Finds the layer explorer by the instance name stored in its default customization state.
      /// An instance without a dialog counts as not found, so IsLayerExplorerOpen is false for an
      /// instance that exists but was never opened or whose dialog is gone.
      /// </summary>
      public SceneExplorerInstance FindLayerExplorer() {
         DefaultLayerExplorerCustomizationState layerState = new DefaultLayerExplorerCustomizationState();
         SceneExplorerFactory.Instance.CreateLayerExplorerIO().ReadCustomizationState(layerState);
         SceneExplorerInstance instance = FindInstance(layerState.InstanceName);
         if (instance != null && instance.InstanceDialog != null) {
            return instance;
         }
         return null;
      }

      /// <summary>
      /// Opens, focuses or creates the layer explorer. An existing instance without a dialog is
      /// reopened through OpenExplorer (null if that fails), and one with a dialog is focused;
      /// either way it is then switched to organize by layers. A missing instance is created and
      /// receives the whole stored layer state instead. The host layout is recalculated before
      /// returning.
      /// </summary>
      public SceneExplorerInstance OpenLayerExplorer() {
         DefaultLayerExplorerCustomizationState layerState = new DefaultLayerExplorerCustomizationState();
         SceneExplorerFactory.Instance.CreateLayerExplorerIO().ReadCustomizationState(layerState);
         SceneExplorerInstance instance = FindInstance(layerState.InstanceName);
         if (instance != null) {
            if (instance.InstanceDialog == null) {
               if (!OpenExplorer(layerState.InstanceName, false, IntPtr.Zero)) {
                  return null;
               }
            } else {
               instance.InstanceDialog.Focus();
            }

            // Runs after OpenExplorer, so it expects that call to have given the same instance a
            // dialog; the view is forced to Layers without replaying the rest of the stored layer
            // state.
            RichSceneExplorerControl control = instance.InstanceDialog.ExplorerControl as RichSceneExplorerControl;
            if (control != null) {
               control.OrganizeViewBy = ViewType.Layers;
            }
         } else {
            instance = CreateInstance(layerState.InstanceName, true);
            if (instance != null) {
               instance.InstanceDialog.ExplorerControl.LoadState(layerState);
            }
         }

         // Asks the host frame manager to recompute its layout so the opened, focused or newly
         // created panel takes its place.
         NativeMethods.GetCUIFrameMgr()->RecalcLayout(0);
         System.Diagnostics.Debug.Assert(instance != null);
         return instance;
      }

      public bool IsLayerExplorerOpen() {
         return FindLayerExplorer() != null;
      }

      /// <summary>
      /// An explorer hosted as an extended viewport is not closed here. The layout is recalculated
      /// even when nothing was closed.
      /// </summary>
      public void CloseLayerExplorer() {
         SceneExplorerInstance instance = FindLayerExplorer();
         if (instance != null && instance.InstanceDialog != null && !IsExplorerExtendedViewport(instance)) {
            instance.InstanceDialog.Close();
         }
         NativeMethods.GetCUIFrameMgr()->RecalcLayout(0);
      }

      /// <summary>
      /// The requested name first goes through ValidateExplorerName. A new instance gets basic
      /// persistence and the given columns before it is shown in a frame; if creation fails, null
      /// is returned and nothing else happens.
      /// </summary>
      public SceneExplorerInstance CreateExplorer(string aExplorerName, string[] visibleColumns) {
         string explorerName = ValidateExplorerName(aExplorerName);
         SceneExplorerInstance instance = CreateNewInstance(explorerName);
         if (instance != null) {
            instance.Persistence = PersistenceType.PT_BASIC;
            SetVisibleColumns(instance, visibleColumns);
            instance.InstanceDialog.ShowInFrame();
         }
         return instance;
      }

      /// <summary>
      /// Silently does nothing when the dialog is not a SceneExplorerDialog or the control is not a
      /// RichSceneExplorerControl. The assert only fires in debug builds; in release a null array
      /// is passed on.
      /// </summary>
      public void SetVisibleColumns(SceneExplorerInstance instance, string[] visibleColumns) {
         if (instance != null) {
            System.Diagnostics.Debug.Assert(visibleColumns != null);
            SceneExplorerDialog dialog = instance.InstanceDialog as SceneExplorerDialog;
            if (dialog != null) {
               RichSceneExplorerControl control = dialog.ExplorerControl as RichSceneExplorerControl;
               if (control != null) {
                  control.SetVisibleColumns(visibleColumns);
               }
            }
         }
      }

      /// <summary>
      /// Returns null in three cases: no instance, a dialog of another type, or a control of
      /// another type. Callers cannot tell these apart from a control that reports null itself.
      /// </summary>
      public string[] GetVisibleColumns(SceneExplorerInstance instance) {
         if (instance == null) {
            return null;
         }
         SceneExplorerDialog dialog = instance.InstanceDialog as SceneExplorerDialog;
         if (dialog == null) {
            return null;
         }
         RichSceneExplorerControl control = dialog.ExplorerControl as RichSceneExplorerControl;
         if (control != null) {
            return control.GetVisibleColumns();
         }
         return null;
      }

      /// <summary>
      /// Policy values overwrite the modal state only when the policy asks for it. Example: with
      /// IsUsePolicyShowHiddenSetting false, ShowHidden keeps the value already in modalState.
      /// </summary>
      public void ApplyPolicySettings(SceneExplorerCustomizationState modalState, ModalSceneExplorerInstance modalSEDialog) {
         if (modalSEDialog.IsUsePolicyShowFrozenSetting) {
            modalState.ShowFrozen = modalSEDialog.DefaultShowFrozenValue;
         }
         if (modalSEDialog.IsUsePolicyShowHiddenSetting) {
            modalState.ShowHidden = modalSEDialog.DefaultShowHiddenValue;
         }
      }

      /// <summary>
      /// Like every std.wstring* overload here, this dereferences the native string without a null
      /// check, then delegates to the managed-string overload.
      /// </summary>
      public bool IsExplorerVisible(std.wstring* anExplorerName) {
         return IsExplorerVisible(new string(anExplorerName->c_str()));
      }

      public bool IsExplorerVisible(string anExplorerName) {
         SceneExplorerInstance instance = FindInstance(anExplorerName);
         return instance != null && instance.InstanceDialogVisible;
      }

      public bool IsExplorerExtendedViewport(std.wstring* anExplorerName) {
         string explorerName = new string(anExplorerName->c_str());
         return IsExplorerExtendedViewport(FindInstance(explorerName));
      }

      /// <summary>
      /// The IsDisposed check runs before Handle is read, because reading Handle on a disposed
      /// WinForms control throws. A null instance or missing dialog gives false.
      /// </summary>
      public bool IsExplorerExtendedViewport(SceneExplorerInstance instance) {
         return instance != null
            && instance.InstanceDialog != null
            && !instance.InstanceDialog.IsDisposed
            && AppSDK.IsExtendedViewport(instance.InstanceDialog.Handle);
      }

      public bool IsExplorerInViewportPanel(std.wstring* anExplorerName) {
         return IsExplorerInViewportPanel(new string(anExplorerName->c_str()));
      }

      /// <summary>
      /// Same guards as IsExplorerExtendedViewport, but asks whether the hosted form sits in a
      /// viewport panel.
      /// </summary>
      public bool IsExplorerInViewportPanel(string anExplorerName) {
         SceneExplorerInstance instance = FindInstance(anExplorerName);
         return instance != null
            && instance.InstanceDialog != null
            && !instance.InstanceDialog.IsDisposed
            && AppSDK.IsExtendedViewportInViewportPanel(instance.InstanceDialog.Handle);
      }

      /// <summary>
      /// Opens as a normal floating explorer, not as a child of any window.
      /// </summary>
      public bool OpenExplorer(std.wstring* anExplorerName) {
         return OpenExplorer(new string(anExplorerName->c_str()), false, IntPtr.Zero);
      }

      /// <summary>
      /// Opens the explorer as a child of the given native window handle.
      /// </summary>
      public bool OpenExplorerAsChild(std.wstring* anExplorerName, IntPtr hParent) {
         return OpenExplorer(new string(anExplorerName->c_str()), true, hParent);
      }

      public void RefreshExplorer(std.wstring* anExplorerName) {
         RefreshExplorer(FindInstance(new string(anExplorerName->c_str())));
      }

      /// <summary>
      /// Only a visible dialog is closed, and the host layout is recalculated only in that case. A
      /// hidden or missing dialog is left alone.
      /// </summary>
      public void CloseExplorer(SceneExplorerInstance anInstance) {
         if (anInstance != null && anInstance.InstanceDialog != null && anInstance.InstanceDialog.Visible) {
            anInstance.InstanceDialog.Close();
            NativeMethods.GetCUIFrameMgr()->RecalcLayout(0);
         }
      }

      public void CloseExplorer(std.wstring* anExplorerName) {
         CloseExplorer(FindInstance(new string(anExplorerName->c_str())));
      }

      public bool GetExplorerLocation(std.wstring* anExplorerName, Point2* outLocation) {
         SceneExplorerInstance instance = FindInstance(new string(anExplorerName->c_str()));
         return GetExplorerLocation(instance, outLocation);
      }

      /// <summary>
      /// Builds the point first, then forwards to the instance overload, which does the validation.
      /// </summary>
      public bool SetExplorerLocation(std.wstring* anExplorerName, int x, int y) {
         Point location = new Point(x, y);
         SceneExplorerInstance instance = FindInstance(new string(anExplorerName->c_str()));
         return SetExplorerLocation(instance, location);
      }

      /// <summary>
      /// A floating position must lie on a screen, but an extended-viewport explorer skips that
      /// check. A visible dialog is moved immediately. Otherwise the location is written into the
      /// stored state so it applies when the dialog is next shown. False means no instance, an
      /// off-screen point, or no stored state.
      /// </summary>
      public bool SetExplorerLocation(SceneExplorerInstance instance, Point location) {
         if (instance == null) {
            return false;
         }
         if (!IsExplorerExtendedViewport(instance) && !UserInterfaceUtilities.IsPointOnScreen(location)) {
            return false;
         }
         if (instance.InstanceDialogVisible) {
            instance.InstanceDialog.SetFloatingPosition(location);
            return true;
         }
         SceneExplorerCustomizationState state = instance.SceneExplorerState;
         if (state != null) {
            state.TopLevelControlState.FormLocation = location;
            return true;
         }
         return false;
      }

      public bool GetExplorerSize(std.wstring* anExplorerName, Point2* outSize) {
         SceneExplorerInstance instance = FindInstance(new string(anExplorerName->c_str()));
         return GetExplorerSize(instance, outSize);
      }

      /// <summary>
      /// Follows the same visible-or-stored rule as SetExplorerLocation but checks no bounds, so
      /// any width and height, including zero or negative values, are passed through.
      /// </summary>
      public bool SetExplorerSize(std.wstring* anExplorerName, int width, int height) {
         SceneExplorerInstance instance = FindInstance(new string(anExplorerName->c_str()));
         if (instance == null) {
            return false;
         }
         Size size = new Size(width, height);
         if (instance.InstanceDialogVisible) {
            instance.InstanceDialog.SetFloatingSize(size);
            return true;
         }
         SceneExplorerCustomizationState state = instance.SceneExplorerState;
         if (state != null) {
            state.TopLevelControlState.FormSize = size;
            return true;
         }
         return false;
      }

      public SceneExplorerInstance FindInstance(std.wstring* anExplorerName) {
         return FindInstance(new string(anExplorerName->c_str()));
      }

      /// <summary>
      /// Converts both native names and forwards them to the managed overload.
      /// </summary>
      public void UpdateNameChangeWithTheSceneExplorerManager(std.wstring* aPreviousName, std.wstring* aNewName) {
         UpdateNameChangeWithTheSceneExplorerManager(new string(aPreviousName->c_str()), new string(aNewName->c_str()));
      }

      public bool WriteExplorerState(std.wstring* anExplorerName, MaxSDK.Util.Path* aConfigFilePath) {
         SceneExplorerInstance instance = FindInstance(new string(anExplorerName->c_str()));
         return WriteExplorerState(instance, aConfigFilePath);
      }

      public bool WriteExplorerState(std.wstring* anExplorerName, ISave* iSave) {
         SceneExplorerInstance instance = FindInstance(new string(anExplorerName->c_str()));
         return WriteExplorerState(instance, iSave);
      }

      /// <summary>
      /// UpdateState runs before the write, so the stream receives InstanceState as UpdateState
      /// leaves it. A null instance or a null stream gives false without writing.
      /// </summary>
      public bool WriteExplorerState(SceneExplorerInstance anInstance, ISave* iSave) {
         if (anInstance != null && iSave != null) {
            anInstance.UpdateState();
            return SceneExplorerFactory.Instance.CreateExplorerIO(iSave).WriteCustomizationState(anInstance.InstanceState);
         }
         return false;
      }

      /// <summary>
      /// Does nothing if the explorer, its dialog or its control is missing; the field name and
      /// order go straight to the control.
      /// </summary>
      public void SortExplorerByColumnFieldName(string explorerName, string fieldName, SortOrder order) {
         SceneExplorerInstance instance = FindInstance(explorerName);
         if (instance != null && instance.InstanceDialog != null && instance.InstanceDialog.ExplorerControl != null) {
            instance.InstanceDialog.ExplorerControl.SortByColumnFieldName(fieldName, order);
         }
      }

      /// <summary>
      /// Same guards as the field-name variant, but the column is chosen by its visible caption.
      /// </summary>
      public void SortExplorerByColumnCaption(string explorerName, string caption, SortOrder order) {
         SceneExplorerInstance instance = FindInstance(explorerName);
         if (instance != null && instance.InstanceDialog != null && instance.InstanceDialog.ExplorerControl != null) {
            instance.InstanceDialog.ExplorerControl.SortByColumnCaption(caption, order);
         }
      }

      /// <summary>
      /// Loads an explorer from a configuration file. An empty path or an unreadable file gives
      /// false. If an instance with the stored name already exists, it is only reopened, the newly
      /// read state is not applied to it, and the result is true whether or not OpenExplorer
      /// succeeds. Otherwise a new instance is created and remembers the persistence type and file
      /// path.
      /// </summary>
      public bool LoadExplorer(MaxSDK.Util.Path* aConfigFilePath, PersistenceType persistType) {
         if (aConfigFilePath->IsEmpty()) {
            return false;
         }

         IExplorerIO explorerIO = SceneExplorerFactory.Instance.CreateExplorerIO(aConfigFilePath);
         SceneExplorerCustomizationState state = new SceneExplorerCustomizationState();
         if (!explorerIO.ReadCustomizationState(state)) {
            return false;
         }

         SceneExplorerInstance instance = FindInstance(state.InstanceName);
         if (instance == null) {
            instance = CreateExplorer(state);
            if (instance == null) {
               return false;
            }
            instance.Persistence = persistType;
            instance.ConfigFileName = new string(aConfigFilePath->GetCStr());
         } else {
            OpenExplorer(instance, false, IntPtr.Zero);
         }
         return true;
      }

      public bool ReadExplorerState(std.wstring* aExplorerName, MaxSDK.Util.Path* aConfigFilePath) {
         return ReadExplorerState(FindInstance(new string(aExplorerName->c_str())), aConfigFilePath);
      }

      /// <summary>
      /// On a successful read the instance always takes the new state, but its control is only
      /// reloaded while the dialog is visible; a hidden explorer uses the state the next time it is
      /// shown. False means no instance, an empty path, or a failed read.
      /// </summary>
      public bool ReadExplorerState(SceneExplorerInstance anInstance, MaxSDK.Util.Path* aConfigFilePath) {
         if (anInstance != null && !aConfigFilePath->IsEmpty()) {
            IExplorerIO explorerIO = SceneExplorerFactory.Instance.CreateExplorerIO(aConfigFilePath);
            SceneExplorerCustomizationState state = new SceneExplorerCustomizationState();
            if (explorerIO.ReadCustomizationState(state)) {
               anInstance.InstanceState = state;
               if (anInstance.InstanceDialogVisible) {
                  anInstance.InstanceDialog.ExplorerControl.LoadState(state);
               }
               return true;
            }
            return false;
         }
         return false;
      }

      public bool ReadExplorerState(std.wstring* anExplorerName, ILoad* iLoad) {
         return ReadExplorerState(FindInstance(new string(anExplorerName->c_str())), iLoad);
      }

      /// <summary>
      /// Unlike the file-path overload, this renames the instance to a unique form of the stored
      /// name and reloads the control whether or not it is visible, so InstanceDialog must already
      /// exist. UpdateDialog receives null if the dialog is not a SceneExplorerDialog.
      /// </summary>
      public bool ReadExplorerState(SceneExplorerInstance anInstance, ILoad* iLoad) {
         if (anInstance != null && iLoad != null) {
            IExplorerIO explorerIO = SceneExplorerFactory.Instance.CreateExplorerIO(iLoad);
            SceneExplorerCustomizationState state = new SceneExplorerCustomizationState();
            if (explorerIO.ReadCustomizationState(state)) {
               anInstance.InstanceState = state;
               anInstance.InstanceName = MakeUniqueName(state.InstanceName, false);
               anInstance.InstanceDialog.ExplorerControl.LoadState(state);
               SceneExplorerDialog dialog = anInstance.InstanceDialog as SceneExplorerDialog;
               UpdateDialog(dialog);
               return true;
            }
            return false;
         }
         return false;
      }

      /// <summary>
      /// Returns aName unchanged when it is free and numbering is not forced; otherwise appends a
      /// space and a counter starting at 1 until the name is free. Example: if "Explorer" and
      /// "Explorer 1" exist, the loop tries "Explorer 1", then returns "Explorer 2". With
      /// forceNumbering true and "Explorer" unused, the result is still "Explorer 1".
      /// </summary>
      public string MakeUniqueName(string aName, bool forceNumbering) {
         if (FindInstance(aName) == null && !forceNumbering) {
            return aName;
         }

         string nameFormat = aName + " {0}";
         UInt64 index = 1;
         string uniqueName;
         do {
            uniqueName = String.Format(nameFormat, index);
            ++index;
         } while (FindInstance(uniqueName) != null);
         return uniqueName;
      }

      public void RemoveNodePropertyFromRegistry(char *propertyName) {
         NodePropertyRegistry.GetInstance().RemoveProperty(new string(propertyName));
      }

      /// <summary>
      /// Linear search by exact, case-sensitive instance name; returns the first match, or null
      /// when the defaults list is null or has no match. Null entries are skipped.
      /// </summary>
      public ExplorerDefaultInfo FindExplorerDefaultInfo(string s) {
         List<ExplorerDefaultInfo> defaults = GetExplorerDefaults();
         if (defaults != null) {
            foreach (ExplorerDefaultInfo info in defaults) {
               if (info != null && info.InstanceName == s) {
                  return info;
               }
            }
         }
         return null;
      }

      /// <summary>
      /// A null defaults list counts as zero entries.
      /// </summary>
      public int GetExplorerDefaultsCount() {
         List<ExplorerDefaultInfo> defaults = GetExplorerDefaults();
         if (defaults != null) {
            return defaults.Count;
         }
         return 0;
      }

      /// <summary>
      /// The saved dock state is applied only when the frame has not already restored its layout,
      /// so an existing restored layout is not overwritten. Any null input makes this a no-op.
      /// </summary>
      public void RestoreDockState(SceneExplorerInstance instance, SceneExplorerCustomizationState state) {
         if (instance != null && instance.InstanceDialog != null && state != null) {
            WinFormDockingFrame frame = instance.InstanceDialog.Frame;
            if (frame != null && !frame.IsLayoutRestored()) {
               frame.SetDockState(state.DockState);
            }
         }
      }

      /// <summary>
      /// Returns true as soon as a default with that name exists, without checking whether
      /// CreateExplorer produced an instance. The cast throws if the stored state is not an
      /// ExplorerCustomizationState.
      /// </summary>
      public bool CreateExplorerFromDefault(string aDefaultName) {
         ExplorerDefaultInfo info = FindExplorerDefaultInfo(aDefaultName);
         if (info != null) {
            CreateExplorer((ExplorerCustomizationState)info.State);
            return true;
         }
         return false;
      }

      /// <summary>
      /// PT_NONE is also what an unknown name returns, so callers cannot tell "no such explorer"
      /// from an explorer with no persistence.
      /// </summary>
      public PersistenceType GetExplorerPersistence(string aExplorerName) {
         SceneExplorerInstance instance = FindInstance(aExplorerName);
         if (instance != null) {
            return instance.Persistence;
         }
         return PersistenceType.PT_NONE;
      }

      /// <summary>
      /// Turns a file-backed or otherwise persisted explorer into a basic one: the file link is
      /// cleared and the name is made unique. Explorers already at PT_BASIC, and unknown names,
      /// give false and are not changed.
      /// </summary>
      public bool ResetExplorerPersistence(string aExplorerName) {
         bool changed = false;
         SceneExplorerInstance instance = FindInstance(aExplorerName);
         if (instance != null && instance.Persistence != PersistenceType.PT_BASIC) {
            instance.Persistence = PersistenceType.PT_BASIC;
            instance.ConfigFileName = "";
            instance.InstanceName = MakeUniqueName(instance.InstanceName, false);
            changed = true;
         }
         return changed;
      }

      /// <summary>
      /// The property name doubles as the display name. Registration is skipped when no descriptor
      /// can be built for the given type.
      /// </summary>
      public void RegisterPropertyFunctions(ParamType2 propertyType, char *propertyName, Function *getFunction, Function *setFunction) {
         System.ComponentModel.PropertyDescriptor propDesc = ConstructPropertyDescriptor(propertyType, propertyName, propertyName, getFunction, setFunction);
         if (propDesc != null) {
            NodePropertyRegistry.GetInstance().AddProperty(propDesc);
         }
      }

      /// <summary>
      /// A null set function makes the registered property read-only.
      /// </summary>
      public void RegisterPropertyGetFunction(ParamType2 propertyType, char *propertyName, Function *getFunction) {
         System.ComponentModel.PropertyDescriptor propDesc = ConstructPropertyDescriptor(propertyType, propertyName, propertyName, getFunction, null);
         if (propDesc != null) {
            NodePropertyRegistry.GetInstance().AddProperty(propDesc);
         }
      }

      /// <summary>
      /// Same as RegisterPropertyFunctions, but with a separate display name.
      /// </summary>
      public void RegisterWithDescriptionPropertyFunctions(ParamType2 propertyType, char *propertyName, char *displayName, Function *getFunction, Function *setFunction) {
         System.ComponentModel.PropertyDescriptor propDesc = ConstructPropertyDescriptor(propertyType, propertyName, displayName, getFunction, setFunction);
         if (propDesc != null) {
            NodePropertyRegistry.GetInstance().AddProperty(propDesc);
         }
      }

      /// <summary>
      /// Read-only variant with a separate display name; null is passed for the setter.
      /// </summary>
      public void RegisterWithDescriptionPropertyGetFunction(ParamType2 propertyType, char *propertyName, char *displayName, Function *getFunction) {
         System.ComponentModel.PropertyDescriptor propDesc = ConstructPropertyDescriptor(propertyType, propertyName, displayName, getFunction, null);
         if (propDesc != null) {
            NodePropertyRegistry.GetInstance().AddProperty(propDesc);
         }
      }
   }

   /// <summary>
   /// Function-publishing facade over the manager singleton. Apart from the aggregation counters,
   /// every member converts arguments if needed and delegates.
   /// </summary>
   public unsafe class FPSceneExplorerManager {
      /// <summary>
      /// Depth of nested IncreaseAggregate/DecreaseAggregate pairs; zero means updates are not
      /// being held back.
      /// </summary>
      internal static Int32 aggregationCount;
      /// <summary>
      /// Records that an update was asked for during aggregation; it is consumed when the count
      /// drops back to zero.
      /// </summary>
      internal static bool updateStateRequested;

      /// <summary>
      /// Returns false instead of failing when the manager singleton is null.
      /// </summary>
      public bool ShowModalDialog(ModalSceneExplorerConfigurationPolicy* policy) {
         SceneExplorerManager manager = SceneExplorerManager.Instance;
         if (manager != null) {
            return manager.ShowModalDialog(policy);
         }

         return false;
      }

      public IOResult Save(ISave* iSave) {
         return SceneExplorerManager.Instance.SaveState(iSave);
      }

      public IOResult Load(ILoad* iLoad) {
         return SceneExplorerManager.Instance.LoadState(iLoad);
      }

      public void RemovePropertyFromRegistry(char *propertyName) {
         SceneExplorerManager.Instance.RemoveNodePropertyFromRegistry(propertyName);
      }

      public int GetInstanceCount() {
         return SceneExplorerManager.Instance.GetInstancesCount();
      }

      /// <summary>
      /// A full garbage collection is run and pending finalizers are awaited before the manager
      /// content is reset, so objects waiting for finalization are finished before ResetContent
      /// runs.
      /// </summary>
      public bool ResetManager() {
         System.GC.Collect();
         System.GC.WaitForPendingFinalizers();
         return SceneExplorerManager.Instance.ResetContent();
      }

      public void OpenLayerExplorer() {
         SceneExplorerManager.Instance.OpenLayerExplorer();
      }

      public bool IsLayerExplorerOpen() {
         return SceneExplorerManager.Instance.IsLayerExplorerOpen();
      }

      public void CloseLayerExplorer() {
         SceneExplorerManager.Instance.CloseLayerExplorer();
      }

      /// <summary>
      /// The nonzero-or-zero ascending flag is passed unchanged to the Utils helper, which turns it
      /// into a sort order.
      /// </summary>
      public void SortExplorerByColumnFieldName(char *explorerName, char *fieldName, Int32 ascending) {
         SceneExplorerView.Utils.SortExplorerByColumnFieldName(explorerName, fieldName, ascending);
      }

      public void SortExplorerByColumnCaption(char *explorerName, char *caption, Int32 ascending) {
         SceneExplorerView.Utils.SortExplorerByColumnCaption(explorerName, caption, ascending);
      }

      public void ClearUserSelection(char *explorerName) {
         SceneExplorerManager.Instance.UnselectAll(new string(explorerName));
      }

      /// <summary>
      /// Returns null when the main instance cannot be found or has no dialog.
      /// </summary>
      public FPMixinInterface* GetFnPubForMainInstance() {
         SceneExplorerInstance instance = SceneExplorerManager.Instance.FindInstance(SceneExplorerManager.Instance.MainInstanceName);
         if (instance != null && instance.InstanceDialog != null) {
            return instance.GetFnPubForInstance();
         }      
         return null;
      }

      public bool CreateExplorerFromDefault(WStr* aDefaultName) {
         return SceneExplorerManager.Instance.CreateExplorerFromDefault(new string(aDefaultName->data()));
      }

      /// <summary>
      /// Suspends the invalidation guard with no sender and no arguments; pair each call with
      /// ResumeUpdate.
      /// </summary>
      public void SuspendUpdate() {
         SceneExplorer.PropertyChangeInvalidationGuard.Suspend(null, null);
      }

      public void ResumeUpdate() {
         SceneExplorer.PropertyChangeInvalidationGuard.Resume(null, null);
      }

      /// <summary>
      /// Each call must later be matched by DecreaseAggregate, or updates stay held back.
      /// </summary>
      public void IncreaseAggregate() {
         aggregationCount++;
      }

      /// <summary>
      /// Extra calls at zero are ignored, so the count never goes negative. When the outermost
      /// aggregation ends with a request pending, UpdateState runs on each non-null instance and
      /// the request is cleared. Example: Increase, Increase, UpdateAggregate, then Decrease leaves
      /// the count at 1 with nothing done; the second Decrease reaches 0 and runs the updates.
      /// </summary>
      public void DecreaseAggregate() {
         if (aggregationCount > 0) {
            aggregationCount--;

            if (aggregationCount == 0 && updateStateRequested) {
               Int32 instanceCount = SceneExplorerManager.Instance.GetInstancesCount();
               // The instance count is read once before the loop, so the loop visits indexes 0
               // through that count minus one in InstanceArray.
               for (Int32 i = 0; i < instanceCount; ++i) {
                  SceneExplorerInstance instance = SceneExplorerManager.Instance.InstanceArray[i];
                  if (null != instance) {
                     instance.UpdateState();
                  }
               }
               updateStateRequested = false;
            }
         }
      }

      public bool IsUpdateAggregated() {
         return aggregationCount > 0;
      }

      /// <summary>
      /// Only sets the flag, even when no aggregation is active. In that case the updates run the
      /// next time a DecreaseAggregate brings the count from one to zero.
      /// </summary>
      public void UpdateAggregate() {
         updateStateRequested = true;
      }
   };
}

#pragma warning restore 169
