// Does the host's part for the explorer windows: loads the plug-ins (class registration through
// the assembly loader), builds a small stand-in scene, and opens the Boolean explorer or a scene
// and a layer explorer, saving their layout to the INI file named on the command line.
extern alias BooleanView;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AssemblyLoader;
using BooleanExplorerManager = BooleanView::BooleanExplorerView.BooleanExplorerManager;
using ManagedBootstrap;
using ManagedServices;
using MaxBooleanBindings;
using MaxExplorerBindings;
using SceneExplorerView;

namespace ExplorerWindows
{
    /// <summary>
    /// Main loads this assembly through Loader.LoadAssembly and then prints AppSDK.ClassDescs,
    /// where this factory's single "ExampleBoolean" entry is meant to appear.
    /// </summary>
    public class ExampleClassDescFactory : ClassDescFactory
    {
        public override IEnumerable<ClassDescWrapper> CreateClassDescs()
        {
            return new[] { new ClassDescWrapper("ExampleBoolean") };
        }
    }

    public static unsafe class Program
    {
        /// <summary>
        /// Depth-first, adding two spaces of indent per tree level.
        /// </summary>
        private static void Print(TreeNodeCollection nodes, string indent)
        {
            foreach (TreeNode node in nodes)
            {
                Console.WriteLine(indent + node.Text);
                Print(node.Nodes, indent + "  ");
            }
        }

        private static int Boolean(string layoutFile, int secondsShown)
        {
            // OSDIterations belongs to the Boolean object itself, while each operand carries its
            // own operation, seam and solo/disable values. The second operand differs from the
            // first in every enum field.
            var boolean = new SceneObject("Bool001") { Parameters = { ["OSDIterations"] = 1 } };
            boolean.Operands.Add(new SceneObject("Box001") { Parameters = {
                ["OperationType"] = OperationTypeType.Union, ["OperationOption"] = OperationOptionType.None,
                ["SeamType"] = SeamTypeType.Simple, ["SeamSize"] = 0.0f, ["Solo"] = false, ["Disable"] = false } });
            boolean.Operands.Add(new SceneObject("Sphere001") { Parameters = {
                ["OperationType"] = OperationTypeType.Subtraction, ["OperationOption"] = OperationOptionType.Imprint,
                ["SeamType"] = SeamTypeType.Fillet, ["SeamSize"] = 2.5f, ["Solo"] = true, ["Disable"] = false } });
            StandInScene.Objects.Add(boolean);

            BooleanExplorerManager manager = BooleanExplorerManager.GetManager();
            manager.OpenBooleanExplorer();
            // Pumps pending window messages so the dialog exists before its handle is turned into
            // a Form.
            Application.DoEvents();
            // Control.FromHandle maps the native handle back to its managed control, which is then
            // cast down to the dialog type to reach the explorer control.
            var dialog = (Form)Control.FromHandle((IntPtr)manager.GetBooleanExplorerHWND());
            Console.WriteLine("Boolean explorer open: " + manager.IsBooleanExplorerOpen() + " at " + dialog.Location);
            var explorer = ((MaxCustomControls.BooleanExplorerControls.BooleanExplorerDialog)dialog).ExplorerControl;
            Print(explorer.TreeList.Nodes, "  ");
            // Prints the column headers first, then one line per property row, with cells joined
            // by " | ".
            Console.WriteLine("  " + string.Join(" | ", explorer.PropertyList.Columns.Cast<ColumnHeader>().Select(column => column.Text)));
            foreach (ListViewItem row in explorer.PropertyList.Items)
            {
                Console.WriteLine("  " + string.Join(" | ", row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(value => value.Text)));
            }
            // Pumps messages every 50 ms so the window stays responsive while shown. With 0
            // seconds the loop ends at once.
            for (DateTime shownUntil = DateTime.Now.AddSeconds(secondsShown); DateTime.Now < shownUntil; System.Threading.Thread.Sleep(50))
            {
                Application.DoEvents();
            }
            bool saved;
            // The string stays pinned for the whole call. The address of a local char pointer is
            // passed as the Path pointer, so the call must stay inside the fixed block.
            fixed (char* text = layoutFile)
            {
                char* path = text;
                saved = manager.SaveBooleanExplorer((BooleanView::MaxSDK.Util.Path*)&path);
            }
            Console.WriteLine("Layout saved to " + layoutFile + ": " + saved);
            manager.CloseBooleanExplorer();
            return saved ? 0 : 1;
        }

        private static int Scene(string layoutFile)
        {
            SceneExplorerManager manager = SceneExplorerManager.Instance;
            SceneExplorerInstance explorer = manager.CreateExplorer("Scene Explorer", new[] { "Name", "Layer" });
            manager.OpenLayerExplorer();
            Application.DoEvents();
            foreach (SceneExplorerInstance instance in manager.InstanceArray)
            {
                Console.WriteLine(instance.InstanceName + " open: " + manager.IsExplorerVisible(instance.InstanceName));
            }
            bool saved;
            // Both strings stay pinned while the wstring and Path are built from their pointers
            // and passed by address.
            fixed (char* name = explorer.InstanceName)
            fixed (char* file = layoutFile)
            {
                std.wstring explorerName = new std.wstring(name);
                MaxSDK.Util.Path path = new MaxSDK.Util.Path(file);
                saved = manager.WriteExplorerState(&explorerName, &path);
            }
            Console.WriteLine("State of " + explorer.InstanceName + " saved to " + layoutFile + ": " + saved);
            // Closes the layer explorer first, then the explorer created above.
            manager.CloseLayerExplorer();
            manager.CloseExplorer(explorer);
            return saved ? 0 : 1;
        }

        public static int Main(string[] args)
        {
            // "crease" runs without the bootstrap or the plug-in loading.
            if (args.Length == 1 && args[0] == "crease")
            {
                return Crease.Run();
            }
            // shown is true only for "boolean" with three arguments. So "scene x.ini extra" fails
            // the length test and prints the usage, returning 2.
            bool shown = args.Length == 3 && args[0] == "boolean";
            if ((args.Length != 2 && !shown) || (args[0] != "boolean" && args[0] != "scene"))
            {
                Console.Error.WriteLine("usage: ExplorerWindows.exe boolean <layout.ini> [seconds shown] | scene <layout.ini> | crease");
                return 2;
            }
            // The bootstrap stays active until the chosen explorer returns, and is disposed after
            // that.
            using (ManagedBootstrapEntry.Start())
            {
                Loader.LoadAssembly(typeof(Program).Assembly);
                foreach (ClassDescWrapper classDesc in AppSDK.ClassDescs)
                {
                    Console.WriteLine("Registered class: " + classDesc.ClassName);
                }
                // A seconds argument that is not a whole number makes int.Parse throw.
                return args[0] == "boolean" ? Boolean(args[1], shown ? int.Parse(args[2]) : 0) : Scene(args[1]);
            }
        }
    }
}
