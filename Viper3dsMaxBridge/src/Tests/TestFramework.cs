using System;
using System.Linq;
using System.IO;
using System.Diagnostics.Contracts;
using System.Diagnostics;
using NUnit.Framework;
using ViperEngine;
using ViperEngine.Util;
using System.Text;
using ViperEngine.Tests;
using System.Runtime.Versioning;

namespace Viper3dsMaxBridge.Tests
{
    public class TestFramework : ViperTestFramework
    {
        // syncs the test files from scripts/autoMXS/TestSuites/Max_Creation_Graph/ to scne root
        // make sure you've run mxScripts/exportMXS.ms first if you've modified anything there
        // if you just need to update current test files, run exportmxsNoCurveless.ms instead
        public static string TestFilesRelPath =
            Path.Combine("autoMXS", "TestSuites", "Max_Creation_Graph", "NUnitTestData");

        public static string TestFilesExePath =
            Path.Combine(AssemblyDirectory, "scripts", TestFilesRelPath);

        /// <summary>
        /// Four levels up from the assembly directory into the source tree. The folder only exists
        /// in a source checkout, so CopyTestFiles does nothing without it.
        /// </summary>
        public static string TestFilesSrcPath =
            Path.Combine(AssemblyDirectory, "..", "..", "..", "..", "auto_TestSuites", TestFilesRelPath);

        public static void TestSetup()
        {
            Main.MaxSysRootDir = AssemblyDirectory;
            Main.RegisterOperatorsWithViper(false);
            Main.LoadAndRegisterCompoundsByFolder(CompoundsDirectory, ViperContext.GlobalContext, false);
        }

        public static void CopyTestFiles()
        {
            if (!Directory.Exists(TestFilesSrcPath))
            {
                return;
            }
            if (!Directory.Exists(TestFilesExePath))
            {
                // Only the last folder is created here, and its parent has to exist already.
                Assert.IsTrue(Directory.Exists(Path.Combine(TestFilesExePath, "..")));
                Directory.CreateDirectory(TestFilesExePath);
            }
            foreach (var file in Directory.GetFiles(TestFilesSrcPath))
            {
                var testFile = Path.Combine(TestFilesExePath, Path.GetFileName(file));
                if (File.Exists(testFile))
                {
                    // File.Copy without overwrite throws if the target exists, so the old copy is
                    // deleted first.
                    File.Delete(testFile);
                }

                File.Copy(file, testFile);
            }
        }

        public static string ViperBaseDirectory
        {
            get { return Path.Combine(AssemblyDirectory, "MaxCreationGraph"); }
        }

        public static string CompoundsDirectory
        {
            get { return Path.Combine(ViperBaseDirectory, "Compounds"); }
        }

        public static string ToolsDirectory
        {
            get { return Path.Combine(ViperBaseDirectory, "Tools"); }
        }

        public static string PackagesDirectory
        {
            get { return Path.Combine(ViperBaseDirectory, "Packages"); }
        }

        /// <summary>
        /// Evaluates (node interprets the instructions) the tool file. This is distinct from executing 
        /// (where the node generates runtime code, compiles and loads it as a module) because it runs the 
        /// interpreter against graph instructions directly, where ViperGraph.Execute navigates the node tree 
        /// directly recovering the original instructions again and compiling them
        /// </summary>
        public static object EvaluateAsset(string file, params object[] arguments)
        {
            return EvaluateAsset(CompileAsset(new ProceduralAsset(file)), arguments);
        }

        public static object EvaluateAsset(Delegate deleg, params object[] arguments)
        {
            var newArgs = arguments.ToList();
            // Every compiled asset delegate takes an InstanceState as its first parameter, ahead
            // of the graph's inputs.
            newArgs.Insert(0, new InstanceState());
            return deleg.DynamicInvoke(newArgs.ToArray());
        }

        public static Delegate CompileAsset(ProceduralAsset asset)
        {
            var deleg = Performance.OutputTiming(() =>
                {
                    // Timing output wraps the whole compile and delegate conversion step.
                    var info = ViperCompiler.CompileToMethodInfo(asset.Graph, asset.FileName, true);
                    var del = ViperEngine.Util.Util.MethodToDelegate(info);
                    return del;
                }
            );
            return deleg;
        }

        public static Delegate CompileAndValidateAsset(string filename)
        {
            var asset = new ProceduralAsset(filename);
            StringBuilder errorMsg = new StringBuilder();
            asset.Validate(errorMsg);
            // Validation errors are only traced. Compilation goes ahead whatever the validation
            // found.
            Trace.Write(errorMsg);

            var deleg = CompileAsset(asset);
            return deleg;
        }
    }
}
