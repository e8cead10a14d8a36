/*
 * Drives the Boolean explorer manager through open, close, reset, save and load, refresh and
 * viewport docking, against a scene built in `StandInScene`, and checks the WinForms dialog it
 * shows. SetUp gives each test its own temporary folder, points `Module1.DefaultLayoutFile` into
 * it, builds one boolean with two operands and resets the manager. TearDown resets again before
 * deleting the folder. `Dialog()` recovers the form from the manager's native window handle.
 * `WithPath` hands a managed string to calls that take a native path pointer.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BooleanExplorerView;
using MaxBooleanBindings;
using MaxCustomControls.BooleanExplorerControls;
using MaxExplorerBindings;
using NUnit.Framework;

namespace BooleanExplorerView.Tests
{
    [TestFixture]
    public unsafe class BooleanExplorerManagerTests
    {
        private BooleanExplorerManager mManager;
        private string mFolder;

        [SetUp]
        public void SetUp()
        {
            // A fresh folder per test keeps a default layout saved by one test from being read by
            // another.
            mFolder = Path.Combine(Path.GetTempPath(), "BooleanExplorerTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(mFolder);
            // This is set before the reset so that saving and loading the default layout use this
            // test's file.
            Module1.DefaultLayoutFile = Path.Combine(mFolder, "default.ini");
            StandInScene.Objects.Clear();
            var boolean = new SceneObject("Bool001");
            boolean.Operands.Add(new SceneObject("Box001"));
            boolean.Operands.Add(new SceneObject("Cylinder001"));
            StandInScene.Objects.Add(boolean);
            mManager = BooleanExplorerManager.GetManager();
            // The manager comes from `GetManager`, and resetting it here discards any layout state
            // from an earlier test.
            mManager.ResetBooleanExplorer();
        }

        [TearDown]
        public void TearDown()
        {
            // The reset runs before the folder is deleted, while the layout file can still be
            // reached.
            mManager.ResetBooleanExplorer();
            Directory.Delete(mFolder, true);
        }

        private BooleanExplorerDialog Dialog()
        {
            // The cast expects the handle to belong to a `BooleanExplorerDialog`. Call this only
            // while the explorer is open.
            return (BooleanExplorerDialog)Control.FromHandle((IntPtr)mManager.GetBooleanExplorerHWND());
        }

        private delegate bool PathCall(MaxSDK.Util.Path* path);

        /// <summary>
        /// This pins the string and passes the address of a local that holds its first character,
        /// reinterpreted as a path pointer. The pin and the local last only for the call, so the
        /// callee must not keep the pointer.
        /// </summary>
        private static bool WithPath(string file, PathCall call)
        {
            fixed (char* text = file)
            {
                char* native = text;
                return call((MaxSDK.Util.Path*)&native);
            }
        }

        [Test]
        public void OpenShowsTheSceneBooleansAndCloseKeepsTheLayoutUntilReset()
        {
            Assert.That(mManager.OpenBooleanExplorer(), Is.True);
            Assert.That(mManager.IsBooleanExplorerOpen(), Is.True);
            TreeView tree = Dialog().ExplorerControl.TreeList;
            Assert.That(tree.Nodes.Cast<TreeNode>().Select(n => n.Text), Is.EqualTo(new[] { "Bool001" }));
            Assert.That(tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text), Is.EqualTo(new[] { "Box001", "Cylinder001" }));

            // The position is moved so the test can see whether it survives closing and reopening.
            Dialog().Location = new Point(210, 220);
            mManager.CloseBooleanExplorer();
            Assert.That(mManager.IsBooleanExplorerOpen(), Is.False);
            Assert.That(mManager.GetBooleanExplorerHWND() == null, Is.True);

            mManager.OpenBooleanExplorer();
            Assert.That(Dialog().Location, Is.EqualTo(new Point(210, 220)));

            mManager.ResetBooleanExplorer();
            mManager.OpenBooleanExplorer();
            // After a reset, reopening falls back to the default customization state's location,
            // not the last position used.
            Assert.That(Dialog().Location, Is.EqualTo(new DefaultBooleanExplorerCustomizationState().TopLevelControlState.FormLocation));
        }

        [Test]
        public void LayoutSavedToAFileLoadsBack()
        {
            string file = Path.Combine(mFolder, "layout.ini");
            mManager.OpenBooleanExplorer();
            Dialog().Location = new Point(150, 160);
            Assert.That(WithPath(file, p => mManager.SaveBooleanExplorer(p)), Is.True);
            // The saved layout is text with one key=value line per setting, and the location is
            // written as "x, y".
            Assert.That(File.ReadAllText(file), Does.Contain("TopLevelControlState.FormLocation=150, 160"));

            Dialog().Location = new Point(300, 310);
            Assert.That(WithPath(file, p => mManager.LoadBooleanExplorer(p)), Is.True);
            Assert.That(Dialog().Location, Is.EqualTo(new Point(150, 160)));

            // An empty path makes the save fail.
            Assert.That(WithPath("", p => mManager.SaveBooleanExplorer(p)), Is.False);
            Assert.That(WithPath(Path.Combine(mFolder, "missing.ini"), p => mManager.LoadBooleanExplorer(p)), Is.False);
            // A failed load of a missing file leaves the current layout unchanged.
            Assert.That(Dialog().Location, Is.EqualTo(new Point(150, 160)));
        }

        [Test]
        public void LayoutSavedAsDefaultIsUsedAfterReset()
        {
            mManager.OpenBooleanExplorer();
            Dialog().Location = new Point(170, 180);
            // The menu item writes `DefaultLayoutFile`, and the next reset then reads that file
            // instead of the built-in defaults.
            Dialog().SaveLayoutAsDefaultMenuItem.PerformClick();
            Assert.That(File.Exists(Module1.DefaultLayoutFile), Is.True);

            mManager.ResetBooleanExplorer();
            mManager.OpenBooleanExplorer();
            Assert.That(Dialog().Location, Is.EqualTo(new Point(170, 180)));
        }

        [Test]
        public void OpenShowsTheRegistryColumnsWithTheSceneValuesAndIcons()
        {
            // This sets the operation type on the second operand, Cylinder001.
            StandInScene.Objects[0].Operands[1].Parameters["OperationType"] = OperationTypeType.Subtraction;
            mManager.OpenBooleanExplorer();
            ListView list = Dialog().ExplorerControl.PropertyList;
            // The list columns follow the property registry's order and names.
            Assert.That(list.Columns.Cast<ColumnHeader>().Select(c => c.Text), Is.EqualTo(SceneBooleanPropertyRegistry.GetInstance().Properties.Select(p => p.Name)));
            // Item 2 is the Cylinder001 row, as its first cell shows. Its fourth column shows the
            // operation type set above.
            Assert.That(list.Items[2].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(v => v.Text).Take(4), Is.EqualTo(new[] { "Cylinder001", "", "", "Subtraction" }));
            Assert.That(list.Items[2].ImageIndex, Is.Not.EqualTo(-1));
        }

        [Test]
        public void RefreshShowsChangedNodes()
        {
            mManager.OpenBooleanExplorer();
            StandInScene.Objects[0].Operands[0].Name = "Box002";
            mManager.RefreshUI();
            Assert.That(Dialog().ExplorerControl.TreeList.Nodes[0].Nodes[0].Text, Is.EqualTo("Box002"));
        }

        [Test]
        public void OpenInViewportDocksIntoTheParentWindow()
        {
            using (var viewport = new Form())
            {
                viewport.Show();
                // The arguments 5, 6, 200 and 100 give bounds with x 5, y 6, width 100 and height
                // 200. The third argument is the height and the fourth is the width.
                Assert.That(mManager.OpenBooleanExplorerInViewport((HWND__*)viewport.Handle, 5, 6, 200, 100), Is.True);
                Assert.That(mManager.IsBooleanExplorerInViewport(), Is.True);
                Assert.That(mManager.IsBooleanExplorerOpen(), Is.True);
                Assert.That(Dialog().Parent, Is.SameAs(viewport));
                Assert.That(Dialog().Bounds, Is.EqualTo(new Rectangle(5, 6, 100, 200)));
            }
        }
    }
}
