/*
 * Runs RevitConverter.exe under mono as a child process and answers it through HostEnd, which
 * replies to option and filter requests and collects what the converter sends. RegisterEngine, run
 * once for the fixture, points MONO_REGISTRY_PATH at a temporary folder and records an engine
 * install folder there. One test passes a different registry path to run without that engine. Each
 * run writes a model header with ModelFile, starts a host on a channel named after the process and
 * test, waits for the converter to exit and the channel to close, then checks messages and
 * objects.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using IEDB;
using Microsoft.Win32;
using NUnit.Framework;

namespace RevitConverter.Tests
{
    /// <summary>
    /// Runs RevitConverter.exe as the host does, this test process playing the host through the
    /// host stand-in; the engine stand-in is registered in a Mono registry under a temp folder.
    /// </summary>
    public class ConverterRunTests
    {
        private string work;
        /// <summary>
        /// Standard output of the latest run, kept for tests that check the converter's log text.
        /// </summary>
        private string converterOutput;

        [OneTimeSetUp]
        public void RegisterEngine()
        {
            // The process id keeps concurrent test processes in separate folders.
            work = Path.Combine(Path.GetTempPath(), "RevitConverterTests_" + Process.GetCurrentProcess().Id);
            Directory.CreateDirectory(Path.Combine(work, "engine", "Rx"));
            // Setting the variable in this process makes the Registry calls below write into the
            // temporary folder, and the converter inherits it as a child process.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(work, "registry"));
            using (var key = Registry.LocalMachine.CreateSubKey(@"Software\Autodesk\RevitEngine\2020\RX-06:0000"))
            {
                key.SetValue("INSTALLDIR", Path.Combine(work, "engine"));
                key.Flush(); // Mono writes its file-based registry lazily; the converter reads it at once
            }
        }

        [OneTimeTearDown]
        public void CleanUp() { Directory.Delete(work, true); }

        private static int RunConverter(string arguments, out string output, string registry = null)
        {
            var exe = Path.Combine(TestContext.CurrentContext.TestDirectory, "RevitConverter.exe");
            // The exe path is quoted so a folder with spaces stays one argument; shell execution
            // is off so output can be redirected.
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            // Overriding the variable for this child only lets a test point the converter at
            // another registry.
            if (registry != null)
                start.EnvironmentVariables["MONO_REGISTRY_PATH"] = registry;
            using (var process = Process.Start(start))
            {
                // Reading all output before waiting keeps the child from blocking on a full pipe.
                output = process.StandardOutput.ReadToEnd();
                Assert.That(process.WaitForExit(120000), "converter did not end");
                // Under mono an exit code of -1 reaches the parent as 255, its low eight bits.
                return process.ExitCode;
            }
        }

        /// <summary>
        /// Each of these argument lists must fail before any channel is used, so no host is
        /// started.
        /// </summary>
        [TestCase("ch model.rvt project", "Invalid application arguments")]
        [TestCase("nochannel model.rvt project temp", "Invalid communication channel name,")]
        [TestCase("pid_1 model.rvt project temp", "Invalid communication channel name syntax")]
        public void Main_RejectsBadArguments(string arguments, string message)
        {
            Assert.That(RunConverter(arguments, out var output), Is.EqualTo(255), "exit code -1");
            Assert.That(output, Does.Contain(message));
        }

        private HostEnd Import(string[] options, out int exitCode, out string project, string registry = null)
        {
            var model = Path.Combine(work, "model.rvt");
            // The header says the model was saved in 2020 in ENU, the same year as the engine key
            // registered above.
            ModelFile.Write(model, false, 0, "u", "", "2020 (Build: 20.0.0.377)", "ENU");
            project = Path.Combine(work, "project_" + TestContext.CurrentContext.Test.ID);
            var host = new HostEnd(Process.GetCurrentProcess().Id + "_" + TestContext.CurrentContext.Test.ID);
            host.Options = options;
            // The host returns every offered item except Glass, as a user unticking it would.
            host.SelectFilter = (option, items) => items.Where(i => i != "Glass").ToArray();
            host.Start();
            // Arguments are the channel, model, project folder and work folder, each quoted.
            exitCode = RunConverter(string.Join(" ", new[] { host.ChannelName, model, project, work }.Select(a => "\"" + a + "\"")), out var output, registry);
            TestContext.WriteLine(output);
            converterOutput = output;
            // The run ends only after the converter has closed the channel, so all messages have
            // arrived.
            Assert.That(host.Wait(10000), "channel still open");
            return host;
        }

        [Test]
        public void FullRun_SendsMeshesMaterialsLightsBimAndDaylight()
        {
            // view 0, combine by material, lights, materials, cameras, daylight, BIM
            using (var host = Import(new[] { "0", "0", "3", "1", "1", "1", "1", "0", "0", "1", "0", "0.5" }, out var exitCode, out var project))
            {
                Assert.That(exitCode, Is.EqualTo(0));
                var preImport = host.Messages.First(m => m[0] == "PREIMPORT");
                Assert.That(preImport.Skip(1), Is.EqualTo(new[] { "0", "1", "model.rvt", "2020", "0" }), "read version 2020, no upgrade");
                // The FILTER request gives the item count first, then the items.
                Assert.That(host.Messages.First(m => m[0] == "FILTER").Skip(1), Is.EqualTo(new[] { "3", "Concrete", "Wood", "Glass" }));

                var objects = host.Objects.ToList();
                Assert.That(objects.Where(o => o.Kind == "mesh").Select(o => o["name"]), Is.EquivalentTo(new[] { "Concrete", "Wood" }), "Glass left out by the user");
                var concrete = objects.First(o => o.Kind == "mesh" && o["name"] == "Concrete");
                Assert.That(concrete["vertices"].Split(' ').Select(double.Parse).Max(), Is.EqualTo(20).Within(1e-9), "10 units wall, scale 1/0.5");
                Assert.That(objects.Where(o => o.Kind == "material").Select(o => o["name"]), Is.EquivalentTo(new[] { "Concrete", "Wood", "Glass" }));
                Assert.That(objects.Where(o => o.Kind == "camera").Select(o => o["name"]), Is.EquivalentTo(new[] { "{3D}", "Camera 1" }));
                Assert.That(objects.Single(o => o.Kind == "bim")["data"], Does.Contain("Wattage = 60 W\r\n"));
                Assert.That(objects.Single(o => o.Kind == "daylight")["exposure"], Is.EqualTo("13.5"));
                Assert.That(objects.Any(o => o.Kind == "rpc"), Is.False, "RPC off");
                Assert.That(objects.Count(o => o.Kind == "progress"), Is.EqualTo(2), "one range a walked view");
                Assert.That(objects.Last()["text"], Is.EqualTo(Config.Message.Stage_Done));
                // The light's photometric file is written into the project folder under
                // sceneassets/photometric.
                Assert.That(File.Exists(Path.Combine(project, "sceneassets", "photometric", "Downlight 1.ies")));
            }
        }

        [Test]
        public void RpcOn_SendsTheContentWithItsTypeAndParameters_AtTheChosenDetail()
        {
            // view 0, no combining, RPC, geometry detail 7
            using (var host = Import(new[] { "0", "0", "0", "0", "0", "0", "0", "0", "1", "0", "7", "0.5" }, out var exitCode, out var project))
            {
                Assert.That(exitCode, Is.EqualTo(0));
                var rpc = host.Objects.Single(o => o.Kind == "rpc");
                Assert.That(rpc["referringName"], Is.EqualTo("RPC Tree - Deciduous: Red Maple"));
                Assert.That(rpc["transform"], Is.EqualTo("1 0 0 0 1 0 0 0 1 24 8 0"), "placed at (12, 4, 0), scale 1/0.5");
                Assert.That(rpc["typeId"], Is.EqualTo("RedMaple[12]"));
                // Each RPC parameter arrives as its own "param" value, so they are read through
                // Values rather than the indexer.
                Assert.That(rpc.Values.Where(v => v.Key == "param").Select(v => v.Value), Is.EquivalentTo(new[] { "Height:9.1 m", "Season:Summer" }));
                Assert.That(rpc["params"], Is.EqualTo("Mark = Tree 1\r\n"), "asset values join the BIM text only with BIM on");
                Assert.That(converterOutput, Does.Contain("walked at level of detail 7"));
            }
        }

        [Test]
        public void CancelledOptions_EndWithZeroAndExportNothing()
        {
            // With -1 as the first option the run is cancelled: the converter still exits with 0,
            // sends only stage objects and never asks for the filter.
            using (var host = Import(new[] { "-1", "0", "3", "1", "1", "1", "1", "0", "0", "1", "0", "1" }, out var exitCode, out var project))
            {
                Assert.That(exitCode, Is.EqualTo(0));
                Assert.That(host.Objects.Select(o => o.Kind).Distinct(), Is.EquivalentTo(new[] { "stage" }));
                Assert.That(host.Messages.Any(m => m[0] == "FILTER"), Is.False);
            }
        }

        [Test]
        public void Run_WithoutTheEngineRegistered_EndsWithMinusOneBeforeOpening()
        {
            // The extra path points the converter at a registry folder with no engine key, so it
            // stops before opening the model.
            using (var host = Import(new[] { "0", "0", "0", "1", "1", "0", "1", "0", "0", "1", "0", "1" }, out var exitCode, out var project,
                Path.Combine(work, "empty-registry")))
            {
                Assert.That(exitCode, Is.EqualTo(255));
                Assert.That(host.Messages.Select(m => m[0]), Is.Empty, "nothing asked of the host");
            }
        }
    }
}
