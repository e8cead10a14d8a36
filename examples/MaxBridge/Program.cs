// Does the host's part for the bridge (025): sets the host root folder, registers the operators
// and compounds, then calls the entry points that the host's scripts call.
//   dotnet run --project examples/MaxBridge -- compile  <root> <tool>
//   dotnet run --project examples/MaxBridge -- validate <root> <graph>
//   dotnet run --project examples/MaxBridge -- package  <root> <tool> <out folder>
//   dotnet run --project examples/MaxBridge -- evaluate <root> <tool> <number>...
using System;
using System.IO;
using System.Linq;
using System.Text;
using Viper3dsMaxBridge;
using Bridge = Viper3dsMaxBridge.Main;
using ViperEngine;
using ViperEngine.Serialization;

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length < 3)
        {
            Console.Error.WriteLine("usage: compile|validate|package|evaluate <root> <graph file> [out folder | numbers...]");
            return 2;
        }
        string root = Path.GetFullPath(args[1]);
        string file = Path.GetFullPath(args[2]);

        // The host's start: its root folder, then the operators and the system compounds.
        Bridge.MaxSysRootDir = root;
        Bridge.RegisterOperatorsWithViper(false);
        Bridge.LoadAndRegisterCompoundsByFolder(Bridge.SystemCompoundsDirectory, ViperContext.GlobalContext, false);

        var log = new StringBuilder();
        switch (args[0])
        {
            case "compile":
            {
                // Generates the plug-in script beside the tool (the log names the file); evaluating
                // it needs the host.
                bool ok = Wrapper.Compile(file, false, log);
                Console.Write(log);
                Console.WriteLine(ok ? "compiled" : "compile failed");
                return ok ? 0 : 1;
            }
            case "validate":
            {
                bool ok = Wrapper.ValidateGraph(file, log);
                Console.Write(log);
                var deps = new StringBuilder();
                Wrapper.ListDependencies(file, ref deps);
                Console.WriteLine(deps);
                return ok ? 0 : 1;
            }
            case "package":
            {
                string outDir = Path.GetFullPath(args.Length > 3 ? args[3] : Path.Combine(root, "out"));
                Directory.CreateDirectory(outDir);
                string package = Path.Combine(outDir, Path.GetFileNameWithoutExtension(file) + Wrapper.GetPackageFileExt());
                if (!Wrapper.PackageAsset(file, package, ref log))
                {
                    Console.Write(log);
                    return 1;
                }
                Console.WriteLine("package: " + package);
                Console.WriteLine("tool in package: " + Wrapper.GetToolNameFromPackage(package, ref log));
                var info = new GraphObjectModel();
                if (Wrapper.PeekPackageMetaInfo(package, info, log))
                    Console.WriteLine("peek: " + info.Identifier + " version " + info.Version);
                // Install validates, copies and compiles; the last step hands the script to the
                // host, which is not here, so it reports the evaluation as failed.
                string installed = Path.Combine(outDir, "installed", Path.GetFileName(package));
                Directory.CreateDirectory(Path.GetDirectoryName(installed));
                bool installOk = Wrapper.InstallPackage(package, installed, log);
                Console.WriteLine("install: " + (installOk ? "ok" : "copied, not evaluated") + " -> " + installed + " (" + File.Exists(installed) + ")");
                bool unpackOk = Wrapper.UnpackPackage(package, log);
                Console.WriteLine("unpack into " + Bridge.UserToolsDirectory + ": " + (unpackOk ? "ok" : "failed"));
                Console.Write(log);
                return 0;
            }
            case "evaluate":
            {
                // The script the compile step generates creates this instance in the host; the
                // host then calls Execute at a scene time. Here the host's time context is left
                // out and the compiled delegate is called the way Execute calls it.
                var plugin = MAXScriptFunctionPlugin.CreateInstance(file);
                var values = new object[] { plugin.State }.Concat(args.Skip(3).Select(a => (object)float.Parse(a, System.Globalization.CultureInfo.InvariantCulture))).ToArray();
                ViperMain.InitializeEvaluation(plugin.State);
                Console.WriteLine("result: " + plugin.Definition.Function.DynamicInvoke(values));
                return 0;
            }
        }
        Console.Error.WriteLine("unknown verb " + args[0]);
        return 2;
    }
}
