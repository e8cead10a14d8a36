/*
 * Holds the per-explorer objects and the native-facing entry points that route calls to the
 * manager singleton. SceneExplorerInstance keeps a name, a persistence mode, an optional dialog
 * and a customization state, and UpdateState copies the live dialog's layout back into that state
 * before anything reads or writes it. ManagerProxy binds one instance to the manager so that its
 * handler methods either make that instance the active explorer or refresh its state.
 * MaxFileSceneExplorerIO is built for either saving or loading and hands the INI format to
 * INIExplorerIO. NodePropertyDescriptor turns a getter delegate and an optional setter delegate
 * into a column.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using MaxCustomControls;
using MaxCustomControls.SceneExplorerControls;
using ExplorerFramework;
using ExplorerManagement;

namespace SceneExplorerView {
   /// <summary>
   /// PT_NONE: not kept; PT_BASIC: kept with the scene and the INI defaults; PT_FILE: linked to
   /// its own config file.
   /// </summary>
   public enum PersistenceType {
      /// <summary>
      /// The manager checks these values. SaveState writes only PT_BASIC instances.
      /// RestoreConfigFromIni rereads only PT_FILE instances that have a non-blank ConfigFileName.
      /// SaveConfigDefaults writes every instance except PT_NONE ones.
      /// </summary>
      PT_NONE,
      PT_BASIC,
      PT_FILE
   }

   /// <summary>
   /// Extends the framework state with the fields the manager saves per explorer, and is the object
   /// that UpdateState fills and OpenExplorer applies.
   /// </summary>
   public class SceneExplorerCustomizationState : ExplorerCustomizationState {
      public string InstanceName { get; set; }
      public bool ShowFrozen { get; set; }
      public bool ShowHidden { get; set; }
      /// <summary>
      /// Filled from the dialog frame's DockState in UpdateState and given back through
      /// RestoreDockState when the dialog is opened.
      /// </summary>
      public int DockState { get; set; }
      /// <summary>
      /// Null means the columns are left as they are: OpenExplorer applies this only when it is
      /// non-null.
      /// </summary>
      public string[] VisibleColumns { get; set; }
   }

   public class DefaultLayerExplorerCustomizationState : SceneExplorerCustomizationState {
      public DefaultLayerExplorerCustomizationState() {
         InstanceName = "Layer Explorer";
      }
   }

   public class ExplorerDefaultInfo {
      public string InstanceName { get; set; }
      public ICustomizationState State { get; set; }
   }

   public class SceneExplorerDialog : ExplorerContainer {
      public SceneExplorerDialog(string name) {
         Text = name;
         // Each dialog gets its own RichSceneExplorerControl with a new DataFacade, so two dialogs
         // share no control data.
         base.ExplorerControl = new RichSceneExplorerControl(name, new DataFacade());
      }

      /// <summary>
      /// Hides the base property to give typed access. The cast holds as long as the base property
      /// still holds the control set in the constructor.
      /// </summary>
      public new RichSceneExplorerControl ExplorerControl {
         get { return (RichSceneExplorerControl)base.ExplorerControl; }
      }
   }

   /// <summary>
   /// Pairs one explorer's settings with the dialog currently showing them. The dialog may be null
   /// or disposed while the settings live on.
   /// </summary>
   public unsafe class SceneExplorerInstance {
      private string mInstanceName;
      /// <summary>
      /// Null until GetFnPubForInstance first runs; after that it keeps the same native block.
      /// </summary>
      private FPMixinInterface* mFnPub;

      public SceneExplorerInstance(string name) {
         // InstanceState must be assigned before InstanceName, because the InstanceName setter
         // writes into InstanceState and would throw on a null state.
         InstanceState = new SceneExplorerCustomizationState();
         InstanceName = name;
         Persistence = PersistenceType.PT_NONE;
         // An empty name counts as blank, so RestoreConfigFromIni skips this instance even if it
         // is later set to PT_FILE.
         ConfigFileName = "";
      }

      public string InstanceName {
         get { return mInstanceName; }
         // Keeps three copies of the name in step: the field, the state's InstanceName and the
         // dialog caption, when a dialog exists.
         set {
            mInstanceName = value;
            InstanceState.InstanceName = value;
            if (InstanceDialog != null) {
               InstanceDialog.Text = value;
            }
         }
      }

      public PersistenceType Persistence { get; set; }
      public string ConfigFileName { get; set; }
      public ExplorerContainer InstanceDialog { get; set; }
      public SceneExplorerCustomizationState InstanceState { get; set; }

      /// <summary>
      /// Returns the same object as InstanceState, not a copy.
      /// </summary>
      public SceneExplorerCustomizationState SceneExplorerState {
         get { return InstanceState; }
      }

      public bool InstanceDialogVisible {
         // False for a missing, disposed or hidden dialog. OpenExplorer uses false as its cue to
         // push the stored state into the dialog again.
         get { return InstanceDialog != null && !InstanceDialog.IsDisposed && InstanceDialog.Visible; }
      }

      /// <summary>
      /// Copies the dialog's place, size, docking, columns and sort into InstanceState.
      /// </summary>
      public void UpdateState() {
         // The name is copied even when there is no dialog, so the state always carries the
         // current name.
         InstanceState.InstanceName = InstanceName;
         // Without a live dialog the geometry, docking and columns from the last call stay in the
         // state. This is how a closed explorer keeps its last layout.
         if (InstanceDialog != null && !InstanceDialog.IsDisposed) {
            InstanceState.TopLevelControlState.FormLocation = InstanceDialog.Location;
            InstanceState.TopLevelControlState.FormSize = InstanceDialog.Size;
            InstanceState.DockState = InstanceDialog.Frame.DockState;
            // The control writes its own settings into the same state object before the columns
            // are captured.
            InstanceDialog.ExplorerControl.SaveState(InstanceState);
            // Only a RichSceneExplorerControl reports columns; with any other control,
            // VisibleColumns keeps its earlier value.
            RichSceneExplorerControl control = InstanceDialog.ExplorerControl as RichSceneExplorerControl;
            if (control != null) {
               InstanceState.VisibleColumns = control.GetVisibleColumns();
            }
         }
      }

      public FPMixinInterface* GetFnPubForInstance() {
         if (mFnPub == null) {
            // Allocated on the first call only; every later call returns this same pointer.
            mFnPub = (FPMixinInterface*)Marshal.AllocHGlobal(sizeof(FPMixinInterface));
         }
         return mFnPub;
      }
   }

   public unsafe class ModalSceneExplorerInstance {
      /// <summary>
      /// The four policy flags are read once here, so later changes to the policy struct are not
      /// seen. The pointer must be valid, because it is dereferenced at once.
      /// </summary>
      public ModalSceneExplorerInstance(ModalSceneExplorerConfigurationPolicy* policy) {
         IsUsePolicyShowFrozenSetting = policy->UsePolicyShowFrozenSetting;
         DefaultShowFrozenValue = policy->DefaultShowFrozenValue;
         IsUsePolicyShowHiddenSetting = policy->UsePolicyShowHiddenSetting;
         DefaultShowHiddenValue = policy->DefaultShowHiddenValue;
      }

      public bool IsUsePolicyShowFrozenSetting { get; private set; }
      public bool DefaultShowFrozenValue { get; private set; }
      public bool IsUsePolicyShowHiddenSetting { get; private set; }
      public bool DefaultShowHiddenValue { get; private set; }
   }

   /// <summary>
   /// Passes one dialog's events on to the manager.
   /// </summary>
   public class ManagerProxy {
      private readonly SceneExplorerManager mManager;
      private readonly SceneExplorerInstance mInstance;

      public ManagerProxy(SceneExplorerManager manager, SceneExplorerInstance instance) {
         mManager = manager;
         mInstance = instance;
      }

      public void HandleUserSelectionChanged(object sender, EventArgs args) {
         // Makes this instance the one GetActiveExplorerName reports.
         mManager.ActiveExplorerName = mInstance.InstanceName;
      }

      public void HandleNameChanging(object sender, EventArgs args) {
         // Captures the layout while the dialog still has its old name.
         mInstance.UpdateState();
      }

      public void HandleNameChanged(object sender, EventArgs args) {
         // The instance is found under its old InstanceName, and the sender's Control.Name is the
         // new name. The sender must be a Control or the cast throws.
         mManager.UpdateNameChangeWithTheSceneExplorerManager(mInstance.InstanceName, ((Control)sender).Name);
      }

      public void HandleDialogClosed(object sender, FormClosedEventArgs args) {
         // Saving before the dialog reference is dropped keeps the final layout. With
         // InstanceDialog null, the next OpenExplorer builds a new dialog from this state.
         mInstance.UpdateState();
         mInstance.InstanceDialog = null;
      }

      public void HandleDialogShown(object sender, EventArgs args) {
         mManager.ActiveExplorerName = mInstance.InstanceName;
      }

      public void HandleViewChanged(object sender, EventArgs args) {
         mInstance.UpdateState();
      }
   }

   /// <summary>
   /// Keeps explorer states in the scene file, one INI section each.
   /// </summary>
   public unsafe class MaxFileSceneExplorerIO : IExplorerIO {
      /// <summary>
      /// Only the field matching the constructor used is set, so an object built for saving fails
      /// every read and one built for loading fails every write.
      /// </summary>
      private readonly ISave* mSave;
      private readonly ILoad* mLoad;

      public MaxFileSceneExplorerIO(ISave* iSave) {
         mSave = iSave;
      }

      public MaxFileSceneExplorerIO(ILoad* iLoad) {
         mLoad = iLoad;
      }

      public bool ReadCustomizationState(ICustomizationState state) {
         // False when built for saving. Otherwise it returns INIExplorerIO.Read's result, and the
         // manager's LoadState keeps reading until this is false.
         return mLoad != null && INIExplorerIO.Read(state, mLoad->Reader);
      }

      public bool WriteCustomizationState(ICustomizationState state) {
         // Fails for an object built for loading or for a null state; otherwise it reports success
         // once the write call returns.
         if (mSave == null || state == null) {
            return false;
         }
         INIExplorerIO.Write(state, mSave->Writer);
         return true;
      }
   }

   /// <summary>
   /// A node column whose value comes from script functions (or a delegate).
   /// </summary>
   public class NodePropertyDescriptor : PropertyDescriptor {
      private readonly Type mType;
      private readonly Func<object, object> mGetter;
      private readonly Action<object, object> mSetter;

      public NodePropertyDescriptor(string name, string displayName, Type type, Func<object, object> getter, Action<object, object> setter)
         : base(name, new Attribute[] { new DisplayNameAttribute(displayName) }) {
         mType = type;
         mGetter = getter;
         mSetter = setter;
      }

      public override Type ComponentType { get { return typeof(TraversalNode); } }
      /// <summary>
      /// A descriptor with no setter delegate is read-only, and SetValue throws for it.
      /// </summary>
      public override bool IsReadOnly { get { return mSetter == null; } }
      public override Type PropertyType { get { return mType; } }
      public override bool CanResetValue(object component) { return false; }
      public override void ResetValue(object component) { }
      public override bool ShouldSerializeValue(object component) { return false; }

      public override object GetValue(object component) {
         return mGetter(component);
      }

      public override void SetValue(object component, object value) {
         if (mSetter == null) {
            throw new InvalidOperationException(Name + " is read-only");
         }
         mSetter(component, value);
      }
   }

   public unsafe partial class SceneExplorerFactory {
      /// <summary>
      /// A mutable static: paths are built from it at call time, so changing it moves every later
      /// default and layer-explorer file.
      /// </summary>
      public static string ConfigFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SceneExplorer");

      private static readonly SceneExplorerFactory sInstance = new SceneExplorerFactory();

      public static SceneExplorerFactory Instance {
         get { return sInstance; }
      }

      public IExplorerIO CreateLayerExplorerIO() {
         // For example, with SceneExplorer under the base directory, the layer explorer file is
         // SceneExplorer\DefaultLayerExplorer.ini.
         return new INIExplorerIO(Path.Combine(ConfigFolder, "DefaultLayerExplorer.ini"));
      }
   }

   public static unsafe partial class Utils {
      private static SortOrder Order(Int32 ascending) {
         // Any non-zero value, such as 1 or -1, means ascending; only 0 gives descending.
         return ascending != 0 ? SortOrder.Ascending : SortOrder.Descending;
      }

      public static void SortExplorerByColumnFieldName(char* explorerName, char* fieldName, Int32 ascending) {
         // Both char pointers are read as null-terminated strings, so they must be valid when this
         // is called.
         SceneExplorerManager.Instance.SortExplorerByColumnFieldName(new string(explorerName), new string(fieldName), Order(ascending));
      }

      public static void SortExplorerByColumnCaption(char* explorerName, char* caption, Int32 ascending) {
         SceneExplorerManager.Instance.SortExplorerByColumnCaption(new string(explorerName), new string(caption), Order(ascending));
      }
   }

   public unsafe partial class SceneExplorerMgrPublishedInterface {
      /// <summary>
      /// Run once the configuration is restored: loads the control assemblies ahead of the first
      /// explorer.
      /// </summary>
      public static void Initialize() {
         SceneExplorerManager.Instance.PreloadAssemblies();
      }
   }
}
