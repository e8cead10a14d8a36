/*
 * Exercises the scene explorer manager singleton two ways: through its managed API and through the
 * FPSceneExplorerManager script interface. Names and paths go to the native-style overloads as
 * pointers to stack-built values. Each test gets its own configuration folder under the temp path,
 * and the manager is reset before and after it. The tests cover unique naming and reopening at a
 * recorded location, the layer explorer, writing state to an ini file and loading it back, scene
 * save/load notifications, and update suspension and aggregation counting.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MaxCustomControls.SceneExplorerControls;
using NUnit.Framework;
using SceneExplorer;
using SceneExplorerView;

namespace SceneExplorerView.Tests
{
    [TestFixture]
    public unsafe class SceneExplorerManagerTests
    {
        /// <summary>
        /// The manager is a process-wide singleton, so explorers can outlive a test unless
        /// ResetManager clears them through mScript.
        /// </summary>
        private SceneExplorerManager mManager;
        private FPSceneExplorerManager mScript;
        private string mFolder;

        [SetUp]
        public void SetUp()
        {
            // The "N" format gives 32 hex digits with no hyphens, so each test's folder name is
            // new and path-safe.
            mFolder = Path.Combine(Path.GetTempPath(), "SceneExplorerTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(mFolder);
            // Config files written by the manager go here, for example Defaults/Saved.ini at the
            // end of the scene-file test, so TearDown can remove them all.
            SceneExplorerFactory.ConfigFolder = mFolder;
            // This static flag is cleared so each test starts from the same published-interface
            // state, whichever test ran before it.
            SceneExplorerMgrPublishedInterface.FileLoadedFlag = false;
            mManager = SceneExplorerManager.Instance;
            mScript = new FPSceneExplorerManager();
            // Resetting here as well as in TearDown covers explorers left by a test that failed
            // before its own TearDown reset ran.
            mScript.ResetManager();
        }

        [TearDown]
        public void TearDown()
        {
            mScript.ResetManager();
            // The recursive delete also removes the Defaults subfolder that OnSaveItem creates.
            Directory.Delete(mFolder, true);
        }

        private delegate T NameCall<T>(std.wstring* name);

        /// <summary>
        /// The string is pinned with fixed so its char pointer stays valid while the native wstring
        /// is built and the callback runs. The wstring lives on this stack frame, so the callback
        /// must not keep its address after returning.
        /// </summary>
        private static T WithName<T>(string name, NameCall<T> call)
        {
            fixed (char* text = name)
            {
                std.wstring native = new std.wstring(text);
                return call(&native);
            }
        }

        private delegate T PathCall<T>(MaxSDK.Util.Path* path);

        /// <summary>
        /// This uses the same pin-and-pass pattern as WithName, for a native Path built from the
        /// file string.
        /// </summary>
        private static T WithPath<T>(string file, PathCall<T> call)
        {
            fixed (char* text = file)
            {
                MaxSDK.Util.Path native = new MaxSDK.Util.Path(text);
                return call(&native);
            }
        }

        [Test]
        public void ExplorersGetUniqueNamesAndReopenWhereTheyWereClosed()
        {
            // The second explorer asks for the same base name and is given "Explorer 1". Its empty
            // column array does not affect the first explorer's columns.
            SceneExplorerInstance first = mManager.CreateExplorer("Explorer", new[] { "Name", "Layer" });
            SceneExplorerInstance second = mManager.CreateExplorer("Explorer", new string[0]);
            Assert.That(second.InstanceName, Is.EqualTo("Explorer 1"));
            Assert.That(mScript.GetInstanceCount(), Is.EqualTo(2));
            Assert.That(mManager.GetVisibleColumns(first), Is.EqualTo(new[] { "Name", "Layer" }));
            Assert.That(WithName("Explorer", n => mManager.IsExplorerVisible(n)), Is.True);

            Assert.That(WithName("Explorer", n => mManager.SetExplorerLocation(n, 40, 50)), Is.True);
            // The lambda returns 0 only so that WithName has a result type; CloseExplorer's
            // outcome is checked through InstanceDialog and IsExplorerVisible instead.
            WithName("Explorer", n => { mManager.CloseExplorer(n); return 0; });
            // Closing drops the dialog but keeps the instance, so `first` can still be used after
            // OpenExplorer recreates the dialog.
            Assert.That(first.InstanceDialog, Is.Null);
            Assert.That(mManager.IsExplorerVisible("Explorer"), Is.False);

            Assert.That(WithName("Explorer", n => mManager.OpenExplorer(n)), Is.True);
            Assert.That(first.InstanceDialog.Location, Is.EqualTo(new Point(40, 50)));
            Assert.That(mManager.GetVisibleColumns(first), Is.EqualTo(new[] { "Name", "Layer" }));
            // "Explorer" and "Explorer 1" are both taken, so the next free suffix is 2.
            Assert.That(mManager.MakeUniqueName("Explorer", true), Is.EqualTo("Explorer 2"));
            // A base name holding a brace item such as {x} makes MakeUniqueName throw
            // FormatException rather than return a name.
            Assert.Throws<FormatException>(() => mManager.MakeUniqueName("Explorer {x}", true));
        }

        [Test]
        public void LayerExplorerOpensOrganizedByLayersAndCloses()
        {
            Assert.That(mScript.IsLayerExplorerOpen(), Is.False);
            mScript.OpenLayerExplorer();
            Assert.That(mScript.IsLayerExplorerOpen(), Is.True);
            // The layer explorer is registered under the fixed name "Layer Explorer".
            SceneExplorerInstance layers = mManager.FindInstance("Layer Explorer");
            // A second open while it is already open must reuse the instance, so the count stays
            // at 1.
            mScript.OpenLayerExplorer();
            Assert.That(mScript.GetInstanceCount(), Is.EqualTo(1));
            Assert.That(((RichSceneExplorerControl)layers.InstanceDialog.ExplorerControl).OrganizeViewBy, Is.EqualTo(ViewType.Layers));
            mScript.CloseLayerExplorer();
            Assert.That(mScript.IsLayerExplorerOpen(), Is.False);
        }

        [Test]
        public void StateWrittenToAnIniFileLoadsBackAsAFileLinkedExplorer()
        {
            string file = Path.Combine(mFolder, "mine.ini");
            SceneExplorerInstance instance = mManager.CreateExplorer("Mine", new[] { "Name" });
            instance.InstanceDialog.Location = new Point(60, 70);
            // The calls are nested so that both native pointers are alive while WriteExplorerState
            // runs.
            Assert.That(WithName("Mine", n => WithPath(file, p => mManager.WriteExplorerState(n, p))), Is.True);

            // After this reset, "Mine" can only come back from the ini file.
            mScript.ResetManager();
            Assert.That(WithPath(file, p => mManager.LoadExplorer(p, PersistenceType.PT_FILE)), Is.True);
            SceneExplorerInstance loaded = mManager.FindInstance("Mine");
            Assert.That(loaded.InstanceDialog.Location, Is.EqualTo(new Point(60, 70)));
            // Loading with PT_FILE links the instance to the file it came from.
            Assert.That(loaded.ConfigFileName, Is.EqualTo(file));
            Assert.That(mManager.GetExplorerPersistence("Mine"), Is.EqualTo(PersistenceType.PT_FILE));

            // The first reset unlinks the file and returns true. A second reset finds nothing
            // linked and returns false.
            Assert.That(mManager.ResetExplorerPersistence("Mine"), Is.True);
            Assert.That(loaded.ConfigFileName, Is.Empty);
            Assert.That(mManager.ResetExplorerPersistence("Mine"), Is.False);
            // Loading from an empty path fails and returns false.
            Assert.That(WithPath("", p => mManager.LoadExplorer(p, PersistenceType.PT_FILE)), Is.False);
        }

        [Test]
        public void SceneFileHandlersSaveAndRestoreExplorersAfterTheFileIsLoaded()
        {
            mManager.CreateExplorer("Saved", new string[0]).InstanceDialog.Location = new Point(80, 90);
            var text = new StringWriter();
            ISave save = new ISave(text);
            Assert.That(mScript.Save(&save), Is.EqualTo(IOResult.IO_OK));
            save.Release();
            mScript.ResetManager();

            ILoad load = new ILoad(new StringReader(text.ToString()));
            mScript.Load(&load);
            load.Release();
            NotifyInfo info = new NotifyInfo();
            SceneExplorerMgrPublishedInterface.OnFilePostOpen(null, &info);
            Assert.That(mManager.FindInstance("Saved"), Is.Null);

            // With intcode set before OnEndLoad, the following OnFilePostOpen recreates the
            // explorer. Its stored state holds the saved location even before a dialog exists.
            info.intcode = 80;
            SceneExplorerMgrPublishedInterface.OnEndLoad(null, &info);
            SceneExplorerMgrPublishedInterface.OnFilePostOpen(null, &info);
            SceneExplorerInstance restored = mManager.FindInstance("Saved");
            Assert.That(restored.InstanceState.TopLevelControlState.FormLocation, Is.EqualTo(new Point(80, 90)));
            // Opening the restored explorer builds its dialog at the location held in its state.
            Assert.That(mManager.OpenExplorer("Saved", false, IntPtr.Zero), Is.True);
            Assert.That(restored.InstanceDialog.Location, Is.EqualTo(new Point(80, 90)));

            // OnSaveItem writes each explorer's defaults to <config folder>/Defaults/<name>.ini.
            SceneExplorerMgrPublishedInterface.OnSaveItem(null, &info);
            Assert.That(File.Exists(Path.Combine(mFolder, "Defaults", "Saved.ini")), Is.True);
            mScript.ResetManager();
            // After a reset, OnLoadItem recreates "Saved" from that defaults file, giving exactly
            // one default.
            SceneExplorerMgrPublishedInterface.OnLoadItem(null, &info);
            Assert.That(mManager.FindInstance("Saved"), Is.Not.Null);
            Assert.That(mManager.GetExplorerDefaultsCount(), Is.EqualTo(1));
        }

        [Test]
        public void UpdatesAreSuspendedAndAggregatedUntilTheOutermostRelease()
        {
            // SuspendUpdate and ResumeUpdate drive the shared PropertyChangeInvalidationGuard
            // singleton's IsSuspended flag.
            mScript.SuspendUpdate();
            Assert.That(PropertyChangeInvalidationGuard.Instance.IsSuspended, Is.True);
            mScript.ResumeUpdate();
            Assert.That(PropertyChangeInvalidationGuard.Instance.IsSuspended, Is.False);

            SceneExplorerInstance instance = mManager.CreateExplorer("Batched", new string[0]);
            mScript.IncreaseAggregate();
            mScript.IncreaseAggregate();
            mScript.UpdateAggregate();
            instance.InstanceDialog.Location = new Point(33, 44);
            mScript.DecreaseAggregate();
            Assert.That(mScript.IsUpdateAggregated(), Is.True);
            Assert.That(instance.InstanceState.TopLevelControlState.FormLocation, Is.Not.EqualTo(new Point(33, 44)));
            // At depth 0 the pending update is applied, so the state now holds (33, 44).
            mScript.DecreaseAggregate();
            Assert.That(instance.InstanceState.TopLevelControlState.FormLocation, Is.EqualTo(new Point(33, 44)));
            // A third decrease follows, and afterwards IsUpdateAggregated reports false.
            mScript.DecreaseAggregate();
            Assert.That(mScript.IsUpdateAggregated(), Is.False);
        }
    }
}
