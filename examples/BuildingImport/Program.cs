// Example: plays the modelling host for one import through the building-design converter. It writes a
// small model file, registers the engine stand-in, serves the converter's channel with the host
// stand-in (stubs/IEDB), starts RevitConverter.exe and prints what the host received.
//   mono BuildingImport.exe [work folder] [--cancel] [--no-rpc]
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using IEDB;
using Microsoft.Win32;

namespace BuildingImport
{
    static class Program
    {
        static int Main(string[] args)
        {
            var cancel = args.Contains("--cancel");
            var rpc = !args.Contains("--no-rpc");
            var work = Path.GetFullPath(args.FirstOrDefault(a => !a.StartsWith("--")) ?? Path.Combine(Path.GetTempPath(), "BuildingImport"));
            var here = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(work);

            // Where the converter looks for the engine: Mono keeps the registry in files, here under the work folder.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(work, "registry"));
            using (var key = Registry.LocalMachine.CreateSubKey(@"Software\Autodesk\RevitEngine\2020\RX-06:0000"))
            {
                key.SetValue("INSTALLDIR", Path.Combine(here, "engine"));
                key.Flush(); // Mono writes its file-based registry lazily; the converter reads it at once
            }

            var model = Path.Combine(work, "model.rvt");
            WriteModelFile(model, "2020 (Build: 20.0.0.377)");
            var project = Path.Combine(work, "project");
            var temp = Path.Combine(work, "temp");
            Directory.CreateDirectory(project);
            Directory.CreateDirectory(temp);

            var channel = Process.GetCurrentProcess().Id + "_1";
            using (var host = new HostEnd(channel))
            {
                // view 0, detail as is, combine by material, lights, materials, cameras, daylight, RPC, BIM, geometry detail 10
                host.Options = new[] { cancel ? "-1" : "0", "0", "3", "1", "1", "1", "1", "0", rpc ? "1" : "0", "1", "10", "1" };
                host.Start();

                var converter = Path.Combine(here, "RevitConverter.exe");
                var onWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;
                var argLine = string.Join(" ", new[] { channel, model, project, temp }.Select(a => "\"" + a + "\""));
                var start = new ProcessStartInfo(onWindows ? converter : "mono", onWindows ? argLine : "\"" + converter + "\" " + argLine) { UseShellExecute = false };
                Console.WriteLine("Starting converter: " + start.FileName + " " + start.Arguments);
                var process = Process.Start(start);
                process.WaitForExit();
                host.Wait(5000);

                Console.WriteLine();
                Console.WriteLine("Converter exit code: " + process.ExitCode);
                foreach (var m in host.Messages.Where(m => m[0] != "OBJECT"))
                    Console.WriteLine("request " + m[0] + ": " + string.Join(" | ", m.Skip(1)));
                foreach (var o in host.Objects.Where(o => o.Kind != "progress"))
                    Console.WriteLine(Describe(o));
                Console.WriteLine("progress reports: " + host.Objects.Count(o => o.Kind == "progress"));
                return process.ExitCode;
            }
        }

        static string Describe(ExchangeObject o)
        {
            switch (o.Kind)
            {
                case "mesh":
                    var parts = o.Values.Where(v => v.Key == "vertices").Select(v => v.Value.Split(' ').Length / 3).ToList();
                    return string.Format("mesh '{0}': {1} part(s), {2} vertices, materials {3}", o["name"], parts.Count, parts.Sum(),
                        string.Join(", ", o.Values.Where(v => v.Key == "material").Select(v => v.Value).Distinct()));
                case "bim":
                    return "bim '" + o["name"] + "': " + o["data"].Replace("\r\n", "; ");
                default:
                    return o.Kind + ": " + string.Join(", ", o.Values.Select(v => v.Key + "=" + v.Value.Replace("\r\n", "; ")));
            }
        }

        /// <summary>A compound file with the header stream the converter reads (BasicFileInfo, record version 7).</summary>
        static void WriteModelFile(string path, string savedIn)
        {
            var data = new MemoryStream();
            var w = new BinaryWriter(data, Encoding.Unicode);
            Action<string> text = s => { w.Write(s.Length); w.Write(Encoding.Unicode.GetBytes(s)); };
            w.Write(7);
            w.Write(false);
            w.Write((byte)0);
            text(Environment.UserName);
            text("");
            text(savedIn);
            text("");
            w.Write(20190101);
            w.Write(false);
            text(Guid.NewGuid().ToString());
            text("ENU");
            w.Write(true);
            w.Flush();

            if (File.Exists(path))
                File.Delete(path);
            using (var root = OpenMcdf.RootStorage.Create(path))
            using (var stream = root.CreateStream("BasicFileInfo"))
                stream.Write(data.ToArray(), 0, (int)data.Length);
        }
    }
}
