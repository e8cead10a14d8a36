/*
 * Keeps the process-wide list of explorer instances behind the singleton Instance. Creating an
 * instance also creates its dialog and a ManagerProxy. OpenExplorer pushes the stored state into a
 * dialog that is not showing, and UpdateState pulls it back before anything is written. Scene-file
 * loading is two steps: LoadState only buffers states, and RestoreConfigFromMax later applies and
 * clears them. RestoreConfigDefaults acts only while no instance exists. ResetContent closes every
 * dialog and drops all instances, buffered states and the active name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using ExplorerFramework;
using ExplorerManagement;
using MaxCustomControls;
using SceneExplorer;

namespace SceneExplorerView {
   /// <summary>
   /// The explorer instances, kept by unique name, and their persistence: with the scene file
   /// (PT_BASIC), in their own INI file (PT_FILE) and as INI defaults under
   /// SceneExplorerFactory.ConfigFolder/Defaults.
   /// </summary>
   public unsafe partial class SceneExplorerManager {
      private static readonly SceneExplorerManager sInstance = new SceneExplorerManager();
      /// <summary>
      /// Kept in creation order. CreateNewInstance adds without checking names, so callers that
      /// need unique names pass them through ValidateExplorerName first.
      /// </summary>
      private readonly List<SceneExplorerInstance> mInstances = new List<SceneExplorerInstance>();
      /// <summary>
      /// Filled by LoadState and applied and then emptied by RestoreConfigFromMax.
      /// </summary>
      private readonly List<SceneExplorerCustomizationState> mSceneFileStates = new List<SceneExplorerCustomizationState>();

      public static SceneExplorerManager Instance {
         get { return sInstance; }
      }

      /// <summary>
      /// Returns the live list itself, so changes made by callers change the manager.
      /// </summary>
      public List<SceneExplorerInstance> InstanceArray {
         get { return mInstances; }
      }

      public string MainInstanceName {
         get { return "Scene Explorer"; }
      }

      /// <summary>
      /// Null until a dialog is shown or selected, and ResetContent sets it back to null;
      /// GetActiveExplorerName then reports the main name.
      /// </summary>
      public string ActiveExplorerName { get; set; }

      public string GetActiveExplorerName() {
         return ActiveExplorerName ?? MainInstanceName;
      }

      public int GetInstancesCount() {
         return mInstances.Count;
      }

      public SceneExplorerInstance FindInstance(string anExplorerName) {
         // Matches with ordinal, case-sensitive string equality and returns the first match, or
         // null.
         return mInstances.Find(instance => instance.InstanceName == anExplorerName);
      }

      public string ValidateExplorerName(string aExplorerName) {
         // A null or whitespace name is replaced by "Scene Explorer" before it is made unique.
         return MakeUniqueName(Utils.IsNullOrWhiteSpace(aExplorerName) ? MainInstanceName : aExplorerName, false);
      }

      private SceneExplorerDialog CreateDialog(SceneExplorerInstance instance) {
         SceneExplorerDialog dialog = new SceneExplorerDialog(instance.InstanceName);
         // Replaces any earlier dialog reference without closing that dialog.
         instance.InstanceDialog = dialog;
         RegisterDialogEvents(dialog, new ManagerProxy(this, instance));
         return dialog;
      }

      public SceneExplorerInstance CreateNewInstance(string anExplorerName) {
         SceneExplorerInstance instance = new SceneExplorerInstance(anExplorerName);
         mInstances.Add(instance);
         // The dialog is created but not shown; OpenExplorer shows it.
         CreateDialog(instance);
         return instance;
      }

      public SceneExplorerInstance CreateInstance(string anExplorerName, bool show) {
         SceneExplorerInstance instance = CreateNewInstance(anExplorerName);
         if (show) {
            OpenExplorer(instance, false, IntPtr.Zero);
         }
         return instance;
      }

      /// <summary>
      /// Opens a new explorer with the given state, under a unique name.
      /// </summary>
      public SceneExplorerInstance CreateExplorer(ExplorerCustomizationState state) {
         // A state of any other type is not used; a new default state takes its place.
         SceneExplorerCustomizationState sceneState = state as SceneExplorerCustomizationState ?? new SceneExplorerCustomizationState();
         SceneExplorerInstance instance = CreateNewInstance(ValidateExplorerName(sceneState.InstanceName));
         // The unique name is captured before InstanceState is replaced, and then assigned again
         // so that it lands in the new state and the caption. For example, a state named after an
         // existing explorer is renamed to the unique name here.
         string name = instance.InstanceName;
         instance.InstanceState = sceneState;
         instance.InstanceName = name;
         OpenExplorer(instance, false, IntPtr.Zero);
         return instance;
      }

      public bool OpenExplorer(string anExplorerName, bool asChild, IntPtr hParent) {
         SceneExplorerInstance instance = FindInstance(anExplorerName);
         // An unknown name returns false without opening anything.
         return instance != null && OpenExplorer(instance, asChild, hParent);
      }

      /// <summary>
      /// A closed explorer gets a new dialog; a dialog not yet shown takes the instance's state.
      /// </summary>
      public bool OpenExplorer(SceneExplorerInstance instance, bool asChild, IntPtr hParent) {
         // Covers both a dialog closed through HandleDialogClosed, which leaves null, and one
         // disposed some other way.
         if (instance.InstanceDialog == null || instance.InstanceDialog.IsDisposed) {
            CreateDialog(instance);
         }
         // The stored state is applied only when the dialog is not showing, so a visible explorer
         // keeps its current view.
         if (!instance.InstanceDialogVisible) {
            SceneExplorerCustomizationState state = instance.InstanceState;
            // A 0x0 FormSize, as in a new state, means the explorer was never placed, so the
            // dialog keeps its default position and size.
            if (!state.TopLevelControlState.FormSize.IsEmpty) {
               instance.InstanceDialog.SetFloatingPosition(state.TopLevelControlState.FormLocation);
               instance.InstanceDialog.SetFloatingSize(state.TopLevelControlState.FormSize);
            }
            instance.InstanceDialog.ExplorerControl.LoadState(state);
            if (state.VisibleColumns != null) {
               SetVisibleColumns(instance, state.VisibleColumns);
            }
            RestoreDockState(instance, state);
         }
         // As a child the dialog is re-parented into hParent instead of shown in its frame. Either
         // way the method returns true.
         if (asChild) {
            SceneExplorerMgrPublishedInterface.ReParent(instance.InstanceDialog, hParent);
         } else {
            instance.InstanceDialog.ShowInFrame();
         }
         return true;
      }

      public void RefreshExplorer(string anExplorerName) {
         RefreshExplorer(FindInstance(anExplorerName));
      }

      public void RefreshExplorer(SceneExplorerInstance anInstance) {
         // A null instance or an explorer that is not showing is skipped.
         if (anInstance != null && anInstance.InstanceDialogVisible) {
            anInstance.InstanceDialog.ExplorerControl.RefreshTree();
         }
      }

      public void UnselectAll(string anExplorerName) {
         SceneExplorerInstance instance = FindInstance(anExplorerName);
         // Dialogs that are not a SceneExplorerDialog are ignored.
         SceneExplorerDialog dialog = instance == null ? null : instance.InstanceDialog as SceneExplorerDialog;
         if (dialog != null) {
            dialog.ExplorerControl.SelectNodes();
         }
      }

      public bool GetExplorerLocation(SceneExplorerInstance instance, Point2* outLocation) {
         if (instance == null) {
            return false;
         }
         // The state is refreshed first so the location is current. For a closed explorer it is
         // the last saved value.
         instance.UpdateState();
         Point location = instance.InstanceState.TopLevelControlState.FormLocation;
         // outLocation must be valid; a null instance returns false without touching it.
         outLocation->x = location.X;
         outLocation->y = location.Y;
         return true;
      }

      public bool GetExplorerSize(SceneExplorerInstance instance, Point2* outSize) {
         if (instance == null) {
            return false;
         }
         instance.UpdateState();
         Size size = instance.InstanceState.TopLevelControlState.FormSize;
         outSize->x = size.Width;
         // As with the location, the size comes from the refreshed state.
         outSize->y = size.Height;
         return true;
      }

      public void UpdateNameChangeWithTheSceneExplorerManager(string aPreviousName, string aNewName) {
         SceneExplorerInstance instance = FindInstance(aPreviousName);
         // A name that did not change or an unknown previous name is ignored. Otherwise the new
         // name is made unique first.
         if (instance != null && aPreviousName != aNewName) {
            instance.InstanceName = MakeUniqueName(aNewName, false);
         }
      }

      public bool WriteExplorerState(SceneExplorerInstance anInstance, MaxSDK.Util.Path* aConfigFilePath) {
         // Fails before touching any state when the instance is null or the path is empty.
         if (anInstance == null || aConfigFilePath->IsEmpty()) {
            return false;
         }
         anInstance.UpdateState();
         // The result is whatever the IO object built for this path reports.
         return SceneExplorerFactory.Instance.CreateExplorerIO(aConfigFilePath).WriteCustomizationState(anInstance.InstanceState);
      }

      public void UpdateDialog(SceneExplorerDialog dialog) {
         // The instance is found by dialog reference. A null dialog or one that belongs to no
         // instance is ignored.
         SceneExplorerInstance instance = mInstances.Find(candidate => candidate.InstanceDialog == dialog);
         if (dialog != null && instance != null) {
            dialog.Text = instance.InstanceName;
            dialog.ExplorerControl.RefreshTree();
         }
      }

      public List<ExplorerDefaultInfo> GetExplorerDefaults() {
         List<ExplorerDefaultInfo> defaults = new List<ExplorerDefaultInfo>();
         string folder = Path.Combine(SceneExplorerFactory.ConfigFolder, "Defaults");
         // A missing Defaults folder yields an empty list.
         if (Directory.Exists(folder)) {
            string[] files = Directory.GetFiles(folder, "*.ini");
            // Ordinal sorting fixes the creation order. For example, "B.ini" comes before "a.ini"
            // because uppercase letters sort first.
            Array.Sort(files, StringComparer.Ordinal);
            foreach (string file in files) {
               SceneExplorerCustomizationState state = new SceneExplorerCustomizationState();
               // Files that cannot be read are skipped.
               if (new INIExplorerIO(file).ReadCustomizationState(state)) {
                  defaults.Add(new ExplorerDefaultInfo { InstanceName = state.InstanceName, State = state });
               }
            }
         }
         return defaults;
      }

      /// <summary>
      /// Writes every kept explorer as a default for later sessions.
      /// </summary>
      public void SaveConfigDefaults() {
         string folder = Path.Combine(SceneExplorerFactory.ConfigFolder, "Defaults");
         // Does nothing if the folder already exists.
         Directory.CreateDirectory(folder);
         foreach (SceneExplorerInstance instance in mInstances) {
            if (instance.Persistence != PersistenceType.PT_NONE) {
               instance.UpdateState();
               // The file takes the instance's name, for example Defaults\Scene Explorer.ini.
               // Files for instances that no longer exist are not removed here.
               new INIExplorerIO(Path.Combine(folder, instance.InstanceName + ".ini")).WriteCustomizationState(instance.InstanceState);
            }
         }
      }

      /// <summary>
      /// Applies the states read from the scene file by LoadState, once.
      /// </summary>
      public void RestoreConfigFromMax() {
         foreach (SceneExplorerCustomizationState state in mSceneFileStates) {
            // A buffered state with no matching instance creates a new PT_BASIC instance, which is
            // not shown.
            SceneExplorerInstance instance = FindInstance(state.InstanceName);
            if (instance == null) {
               instance = CreateNewInstance(state.InstanceName);
               instance.Persistence = PersistenceType.PT_BASIC;
            }
            // An existing instance keeps its persistence mode and takes only the state.
            instance.InstanceState = state;
            // Visible dialogs reload now; hidden ones pick up the state at their next
            // OpenExplorer.
            if (instance.InstanceDialogVisible) {
               instance.InstanceDialog.ExplorerControl.LoadState(state);
            }
         }
         // Clearing makes a second call do nothing until LoadState fills the buffer again.
         mSceneFileStates.Clear();
      }

      /// <summary>
      /// Explorers linked to a config file read it again.
      /// </summary>
      public void RestoreConfigFromIni() {
         // Iterates over a copy so the list can change during the loop without breaking
         // enumeration.
         foreach (SceneExplorerInstance instance in mInstances.ToArray()) {
            if (instance.Persistence == PersistenceType.PT_FILE && !Utils.IsNullOrWhiteSpace(instance.ConfigFileName)) {
               // Pins the string so the char pointer stays valid while the path is built and read.
               fixed (char* fileName = instance.ConfigFileName) {
                  MaxSDK.Util.Path path = new MaxSDK.Util.Path(fileName);
                  ReadExplorerState(instance, &path);
               }
            }
         }
      }

      /// <summary>
      /// With no explorer yet, the saved defaults are created, or else the main explorer.
      /// </summary>
      public void RestoreConfigDefaults() {
         // Runs only with no instances, so explorers already restored, for example from the scene
         // file, are not doubled.
         if (mInstances.Count == 0) {
            foreach (ExplorerDefaultInfo info in GetExplorerDefaults()) {
               SceneExplorerInstance instance = CreateNewInstance(ValidateExplorerName(info.InstanceName));
               // The cast holds because GetExplorerDefaults stores only
               // SceneExplorerCustomizationState objects.
               instance.InstanceState = (SceneExplorerCustomizationState)info.State;
               instance.InstanceName = instance.InstanceState.InstanceName;
               instance.Persistence = PersistenceType.PT_BASIC;
            }
            // If there are no defaults, or none can be read, a single main explorer is created
            // instead.
            if (mInstances.Count == 0) {
               CreateNewInstance(MainInstanceName).Persistence = PersistenceType.PT_BASIC;
            }
         }
      }

      public void RegisterNodeProperties() {
         NodePropertyRegistry registry = NodePropertyRegistry.GetInstance();
         foreach (System.ComponentModel.PropertyDescriptor property in registry.Properties) {
            // Stops as soon as any "Name" property is found, so repeated calls register at most
            // one.
            if (property.Name == "Name") {
               return;
            }
         }
         // Read-only because the setter is null; the value is the node's ToString.
         registry.AddProperty(new NodePropertyDescriptor("Name", "Name", typeof(string), node => node.ToString(), null));
      }

      public void OnFileLoad() {
         // RefreshExplorer skips explorers that are not showing.
         foreach (SceneExplorerInstance instance in mInstances) {
            RefreshExplorer(instance);
         }
      }

      public IOResult SaveState(ISave* iSave) {
         foreach (SceneExplorerInstance instance in mInstances) {
            // Stops at the first failed write and returns IO_ERROR; instances before it have
            // already been written.
            if (instance.Persistence == PersistenceType.PT_BASIC && !WriteExplorerState(instance, iSave)) {
               return IOResult.IO_ERROR;
            }
         }
         return IOResult.IO_OK;
      }

      public IOResult LoadState(ILoad* iLoad) {
         // Clearing first keeps states from an earlier load out of this one.
         mSceneFileStates.Clear();
         IExplorerIO explorerIO = SceneExplorerFactory.Instance.CreateExplorerIO(iLoad);
         SceneExplorerCustomizationState state = new SceneExplorerCustomizationState();
         // Each successful read goes into the buffer under a fresh object. The object used by the
         // final, failed read is discarded. The method returns IO_OK even when nothing was read.
         while (explorerIO.ReadCustomizationState(state)) {
            mSceneFileStates.Add(state);
            state = new SceneExplorerCustomizationState();
         }
         return IOResult.IO_OK;
      }

      public bool ResetContent() {
         // Iterates over a copy, then closes and disposes each live dialog before the lists are
         // emptied.
         foreach (SceneExplorerInstance instance in mInstances.ToArray()) {
            ExplorerContainer dialog = instance.InstanceDialog;
            if (dialog != null && !dialog.IsDisposed) {
               dialog.Close();
               dialog.Dispose();
            }
         }
         mInstances.Clear();
         mSceneFileStates.Clear();
         ActiveExplorerName = null;
         return true;
      }

      /// <summary>
      /// A column whose value a script computes; null for a value type columns cannot show.
      /// </summary>
      public System.ComponentModel.PropertyDescriptor ConstructPropertyDescriptor(ParamType2 propertyType, char* propertyName, char* displayName, Function* getFunction, Function* setFunction) {
         Type valueType;
         // For example, TYPE_FLOAT gives a float column; any type not listed returns null.
         switch (propertyType) {
            case ParamType2.TYPE_FLOAT: valueType = typeof(float); break;
            case ParamType2.TYPE_INT: valueType = typeof(int); break;
            case ParamType2.TYPE_BOOL: valueType = typeof(bool); break;
            case ParamType2.TYPE_STRING: valueType = typeof(string); break;
            default: return null;
         }
         // A column needs a getter; without one nothing is built.
         if (getFunction == null) {
            return null;
         }
         // The Function structs are copied into locals, so the lambdas capture values, not the
         // caller's pointers.
         Function getter = *getFunction;
         Action<object, object> setValue = null;
         if (setFunction != null) {
            Function setter = *setFunction;
            // With no set function, setValue stays null and the column is read-only.
            setValue = (node, value) => setter.Apply(node, value);
         }
         return new NodePropertyDescriptor(new string(propertyName), new string(displayName), valueType, node => getter.Apply(node), setValue);
      }

      public bool ShowModalDialog(ModalSceneExplorerConfigurationPolicy* policy) {
         ModalSceneExplorerInstance modalSEDialog = new ModalSceneExplorerInstance(policy);
         SceneExplorerCustomizationState state = new SceneExplorerCustomizationState();
         state.InstanceName = MainInstanceName;
         ApplyPolicySettings(state, modalSEDialog);
         // A modal dialog outside mInstances, disposed when it closes; only an OK result returns
         // true.
         using (SceneExplorerDialog dialog = new SceneExplorerDialog(state.InstanceName)) {
            dialog.ExplorerControl.LoadState(state);
            return dialog.ShowDialog() == DialogResult.OK;
         }
      }
   }
}
