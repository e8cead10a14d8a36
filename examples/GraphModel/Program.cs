// Does the host's native graph editor's part for the graph-model wrapper (003): loads the wrapper (its
// module start-up runs), reads a tool file into a graph model, holds the model, its nodes and its
// connections in native memory as the editor does (8-byte wrappers pointing at 8-byte holders with a
// GCHandle), reads and writes them through Module1's entry points, then asks the bridge (025) through
// the wrapper to evaluate all tools and packages and to reload the operators.
//   dotnet run --project examples/GraphModel -- <root> <tool>
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using ViperEngine;
using ViperEngine.Serialization;
using ViperGraphObjectModelWrapper;
using Bridge = Viper3dsMaxBridge.Main;

static unsafe class Program
{
    /// <summary>The editor's hold on a model object: a wrapper pointing at a holder with a GCHandle.</summary>
    static T* Wrap<T>(object target) where T : unmanaged
    {
        void** holder = (void**)NativeMemory.Alloc(8);
        *holder = GCHandle.ToIntPtr(GCHandle.Alloc(target)).ToPointer();
        void** wrapper = (void**)NativeMemory.Alloc(8);
        *wrapper = holder;
        return (T*)wrapper;
    }

    /// <summary>The log comes back as a wide string in a native buffer that the caller frees.</summary>
    static string TakeLog(char* log)
    {
        var text = new string(log);
        Marshal.FreeHGlobal((IntPtr)log);
        return text;
    }

    static int Main(string[] args)
    {
        if (args.Length < 2)
        {
            Console.Error.WriteLine("usage: <root> <tool file>");
            return 2;
        }
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        string root = Path.GetFullPath(args[0]);
        string file = Path.GetFullPath(args[1]);

        // The host's start: its root folder, then the operators and the system compounds.
        Bridge.MaxSysRootDir = root;
        Bridge.RegisterOperatorsWithViper(false);
        Bridge.LoadAndRegisterCompoundsByFolder(Bridge.SystemCompoundsDirectory, ViperContext.GlobalContext, false);

        // The editor loads the wrapper; the first touch of the assembly runs its module start-up.
        Console.WriteLine("module started: " + Module1.IsModuleReady());

        var gom = new GraphObjectModel();
        try
        {
            GomSerialization.LoadGraphObjectModelFromXElement(gom, new GraphXML(file), ViperContext.GlobalContext);
        }
        catch (Exception e) when (e is IOException || e is XmlException || e is FormatException)
        {
            Console.Error.WriteLine("cannot read " + file + ": " + e.Message);
            return 1;
        }

        // The model, each node and each connection with its two sockets are held the editor's way.
        var model = Wrap<GraphObjectModelWrapper>(gom);
        var nodes = new NodeWrapper*[gom.Nodes.Count];
        var connections = new ConnectionWrapper*[gom.Connections.Count];
        Console.WriteLine("graph " + file + ": " + nodes.Length + " nodes, " + connections.Length + " connections, "
            + gom.Groups.Count + " groups, " + Module1.GetGraphErrorCount(model) + " errors");
        for (int i = 0; i < nodes.Length; i++)
        {
            var node = nodes[i] = Wrap<NodeWrapper>(gom.Nodes[i]);
            Console.Write("node " + Module1.GetNodeWrapperId(node) + " at (" + Module1.GetNodeXPos(node) + ", " + Module1.GetNodeYPos(node)
                + ") size " + Module1.GetNodeWidth(node) + " x " + Module1.GetNodeHeight(node)
                + (Module1.GetNodeIsInput(node) ? ", input" : "") + (Module1.GetNodeIsOutput(node) ? ", output" : "")
                + (Module1.GetNodeIsCompound(node) ? ", compound" : "") + (Module1.GetNodeIsConstant(node) ? ", constant" : "")
                + (Module1.GetNodeValidity(node) ? "" : ", invalid") + "; " + Module1.GetNodeSlotCount(node) + " slots:");
            foreach (var s in gom.Nodes[i].Slots)
            {
                var slot = Wrap<SlotWrapper>(s);
                Console.Write(" " + Module1.GetSlotIndex(slot) + (Module1.SlotHasInputSocket(slot) ? " in" : "")
                    + (Module1.SlotHasOutputSocket(slot) ? " out" : "") + ";");
                Module1.DisposeSlotWrapper(slot);
                NativeMemory.Free(slot);
            }
            Console.WriteLine();
        }
        for (int i = 0; i < connections.Length; i++)
        {
            connections[i] = Wrap<ConnectionWrapper>(gom.Connections[i]);
            var from = Wrap<SocketWrapper>(gom.Connections[i].Source);
            var to = Wrap<SocketWrapper>(gom.Connections[i].Target);
            Console.WriteLine("connection node " + Module1.GetSocketNodeId(from) + " slot " + Module1.GetSocketSlotIndex(from)
                + " -> node " + Module1.GetSocketNodeId(to) + " slot " + Module1.GetSocketSlotIndex(to));
            Module1.DisposeSocketWrapper(from);
            Module1.DisposeSocketWrapper(to);
            NativeMemory.Free(from);
            NativeMemory.Free(to);
        }

        // The editor moves a node and changes an input's setting, then reads both back.
        if (nodes.Length > 0)
        {
            Module1.SetNodeXPos(nodes[0], Module1.GetNodeXPos(nodes[0]) + 50);
            Module1.SetNodeYPos(nodes[0], Module1.GetNodeYPos(nodes[0]) - 25);
            Console.WriteLine("node " + Module1.GetNodeWrapperId(nodes[0]) + " moved to (" + Module1.GetNodeXPos(nodes[0]) + ", " + Module1.GetNodeYPos(nodes[0]) + ")");
        }
        var withInput = gom.Nodes.Find(n => n.InputData != null);
        if (withInput != null)
        {
            var input = Wrap<InputNodeDataWrapper>(withInput.InputData);
            bool units = Module1.GetInputUseSystemUnits(input);
            Module1.SetInputUseSystemUnits(input, !units);
            Console.WriteLine("input of node " + withInput.NodeId + ": system units " + units + " -> " + Module1.GetInputUseSystemUnits(input));
            Module1.ReleaseInputNodeDataWrapper(input, 1);
        }

        // The editor's two calls into the bridge, over the root folder's tools, packages and compounds.
        char* log = null;
        Module1.EvaluateAllToolsAndPackages(&log);
        Console.WriteLine("evaluate all tools and packages:");
        Console.Write(TakeLog(log));
        Module1.ReloadOperatorsToErrorLog(&log);
        Console.WriteLine("reload operators:");
        Console.Write(TakeLog(log));

        // The editor lets go: each wrapper, its holder and the holder's GCHandle.
        foreach (var connection in connections)
        {
            Module1.DisposeConnectionWrapper(connection);
            NativeMemory.Free(connection);
        }
        foreach (var node in nodes)
        {
            Module1.ReleaseNodeWrapper(node, 1);
        }
        Module1.ReleaseGraphObjectModelWrapper(model, 1);
        return 0;
    }
}
