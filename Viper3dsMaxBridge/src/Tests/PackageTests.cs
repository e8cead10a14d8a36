/*
 * Tests packaging of graphs: each shipped .mcg package must load and compile, and a full workflow
 * builds two compounds and a graph that uses them, packs it, reads it back and evaluates both the
 * loose tool and the package. The workflow then redefines the compounds under the same names and
 * expects the loose tool to follow the new definitions while the package still gives the old
 * results. Finally the same package file is installed and unpacked, and each unpacked compound is
 * loaded into a fresh context and validated. Operators and shipped compounds are registered once
 * for the fixture, and the temporary files all live under MCGPackagingTest in the temp path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using NUnit.Framework;
using ViperEngine;
using ViperEngine.Tests;
using ViperEngine.Util;

namespace Viper3dsMaxBridge.Tests
{

    [TestFixture]
    public class PackageTests : TestFramework
    {
        [TestFixtureSetUp]
        public void SetUp()
        {
            // Runs once for the whole fixture, registering operators and the shipped compounds
            // into the global context before any package is read.
            TestSetup();
        }

        [Test]
        public void EvalPackageStandAloneTest()
        {
            if (!Directory.Exists(PackagesDirectory))
            {
                // With no packages directory the test returns early and passes without checking
                // anything.
                return;
            }

            // Every .mcg file in the packages tree, including subfolders, must load without error
            // and compile into a delegate.
            foreach (var file in Directory.GetFiles(PackagesDirectory, "*.mcg", SearchOption.AllDirectories))
            {
                var errorMsg = new StringBuilder();
                var package = new ViperPackage(file, errorMsg);
                if (package.Failed)
                {
                    throw new Exception(errorMsg.ToString());
                }

                Assert.IsTrue(package.PackageFile == file);
                Assert.IsTrue(package.ToolName != "");
                Assert.IsTrue(package.ToolXml != null);
                Assert.IsTrue(package.ToolXml.Descendants("graph_version") != null);
                var d = CompileAsset(new ProceduralAsset(file));
                Assert.IsTrue(d != null);
            }
        }

        [Test]
        /// <summary>
        /// This test is about simulating the user workflow for creating a package that uses compounds. It does everything an artist 
        /// would do from creating the compounds -> creating the graph. Creating a package of the graph - > loading the 
        /// package -> registering the compounds that were inside of the package - > and then finally 
        /// making sure that it evaluates correctly. Note that there are some sections when we're testing the compounds that are 
        /// meant to find possible problems that the users user might encounter like where we save off the compounds and then 
        /// read them in and register them
        /// </summary>
        public void TestPackagingUserWorkflow()
        {
            System.Console.WriteLine("TestPackagingUserWorkflow Start");

            System.Console.WriteLine("Make Compunds");
            string filePrefix = "packagingTest";
            string tempDirTestBase = Path.Combine(Path.GetTempPath(), "MCGPackagingTest");
            // CreateDirectory does nothing when the folder already exists, so repeated runs reuse
            // the same temp folders and overwrite files in them.
            Directory.CreateDirectory(tempDirTestBase);
            string compoundsDir = Path.Combine(tempDirTestBase, "Compounds Dir");
            Directory.CreateDirectory(compoundsDir);

            // The first pair of definitions: _Add sums its two inputs and _Plus100 adds the
            // constant 100.0 to its input.
            var addCompound_Orig = new ViperCompound(filePrefix + "_Add",
                Node("Output: compound", Node("Add", Input("any", "in_One"), Input("any", "in_Two"))));

            var plus100Compound_Orig = new ViperCompound(filePrefix + "_Plus100",
                Node("Output: compound",
                     Node("Add", Input("any", "in_One"), Constant("100.0"))));

            string addCompoundFile_Orig = CompoundSaveToFolder(addCompound_Orig, compoundsDir);
            if (!File.Exists(addCompoundFile_Orig))
            {
                Assert.Fail("Compound was not created on disc: " + addCompoundFile_Orig);
            }
            string plus100CompoundFile_Orig = CompoundSaveToFolder(plus100Compound_Orig, compoundsDir);
            if (!File.Exists(plus100CompoundFile_Orig))
            {
                Assert.Fail("Compound was not created on disc: " + plus100CompoundFile_Orig);
            }

            System.Console.WriteLine("Register the new compounds");

            // The first registration of these names is done without overwriting what the op
            // context already holds.
            bool overWriteOpContextOp = false;
            Main.LoadAndRegisterCompoundsByFolder(compoundsDir, ViperContext.GlobalContext, overWriteOpContextOp);

            System.Console.WriteLine("Make tool that uses new compounds");
            // The graph feeds paramA and paramB into _Add and then into _Plus100, giving (paramA +
            // paramB) + 100.
            var toolNode = Node("Output: Float Controller",
                Node("packagingTest_Plus100", Node("packagingTest_Add", Param("Single", "paramA"), Param("Single", "paramB"))));

            string toolName = filePrefix + "_graph1";
            var tool = new ViperGraph(toolNode, toolNode.NodeTree, toolName, default(Guid));
            // The two dependencies are the two compounds the graph uses.
            Assert.IsTrue(tool.Dependencies.Count == 2);

            string toolFile_Orig = Path.Combine(tempDirTestBase, toolName) + ViperFileExtensions.Instance.ToolFileExt;
            SaveViperGraph(tool, toolFile_Orig);
            if (!File.Exists(toolFile_Orig))
            {
                Assert.Fail("Tool was not created on disc: " + toolFile_Orig);
            }

            System.Console.WriteLine("test the tool");
            // EvaluateAsset puts an InstanceState in front of these values, so paramA is 10 and
            // paramB is 5: (10 + 5) + 100 = 115.
            float result = (float)EvaluateAsset(toolFile_Orig, 10f, 5f);
            float expectedResult = 115f;
            if (Math.Abs(result - expectedResult) > 0.0001f)
            {
                throw new Exception("Failed to run tool, result was: " + result + ", but expected " + expectedResult);
            }

            System.Console.WriteLine("Create a package out of the tool");
            // The package path is the tool path with the package extension, so it sits in the same
            // temp folder as the tool.
            string packageFile = Path.ChangeExtension(toolFile_Orig, ViperFileExtensions.Instance.PackageFileExt);
            var errorMsg = new StringBuilder();
            if (ViperPackage.CreatePackage(toolFile_Orig, packageFile, errorMsg))
            {
                throw new Exception(errorMsg.ToString());
            }
            if (!File.Exists(packageFile))
            {
                Assert.Fail("Package was not created on disc: " + packageFile);
            }

            System.Console.WriteLine("Test reading the package");
            var readingErrorMsg = new StringBuilder(); ;
            var package = new ViperPackage(packageFile, readingErrorMsg);
            if (package.Failed)
            {
                throw new Exception(readingErrorMsg.ToString());
            }

            Assert.IsTrue(package.PackageFile == packageFile);
            Assert.IsTrue(package.ToolName == toolName);
            // The package carries its own copies of both compounds.
            Assert.IsTrue(package.PackageContext.GetAllCompounds().Count == 2);
            Assert.IsTrue(package.ToolXml != null);
            Assert.IsTrue(package.ToolXml.Descendants("graph_version") != null);

            System.Console.WriteLine("Test evaluate the package");

            ProceduralAsset asset = new ProceduralAsset(packageFile);
            // An asset built from the package takes its graph identifier from the tool it was
            // built from.
            Assert.IsTrue(asset.GraphIdentifier == toolName, "Asset of the package had the wrong name, supposed to be the tool name:" + 
                toolName + ", but was:" + asset.GraphIdentifier);
            result = (float)EvaluateAsset(packageFile, 10f, 5f);
            expectedResult = 115f;
            if (Math.Abs(result - expectedResult) > 0.0001f)
            {
                throw new Exception("Failed to run package, result was: " + result + ", but expected " + expectedResult);
            }


            System.Console.WriteLine("Refine the compounds to be completely different");

            // the math definitions in the compounds have changed. If we reference them after registering then we expect to 
            // get different results from the previous tests

            var addCompound = new ViperCompound(filePrefix + "_Add",
                Node("Output: compound", Node("Multiply", Input("any", "in_One"), Input("any", "in_Two"))));

            // _Plus100 now subtracts 100 and _Add (line above) now multiplies, while both keep
            // their names so the same graph picks them up.
            var plus100Compound = new ViperCompound(filePrefix + "_Plus100",
                Node("Output: compound",
                     Node("Subtract", Input("any", "in_One"), Constant("100.0"))));

            string addCompoundFile = CompoundSaveToFolder(addCompound, compoundsDir);
            if (!File.Exists(addCompoundFile))
            {
                Assert.Fail("Compound was not created on disc: " + addCompoundFile);
            }
            string plus100CompoundFile = CompoundSaveToFolder(plus100Compound, compoundsDir);
            if (!File.Exists(plus100CompoundFile))
            {
                Assert.Fail("Compound was not created on disc: " + plus100CompoundFile);
            }

            System.Console.WriteLine("Register the updated compounds");

            // Overwriting is on here so the redefined compounds take the place of the ones
            // registered earlier under the same names; the 700 expected below relies on this.
            bool overWriteOpContextOp2 = true;
            Main.LoadAndRegisterCompoundsByFolder(compoundsDir, ViperContext.GlobalContext, overWriteOpContextOp2);

            System.Console.WriteLine("Reload the tool that uses compounds");
            var toolNode2 = Node("Output: Float Controller",
                Node("packagingTest_Plus100", Node("packagingTest_Add", Param("Single", "paramA"), Param("Single", "paramB"))));

            var tool2 = new ViperGraph(toolNode2, toolNode2.NodeTree, toolName, default(Guid));
            Assert.IsTrue(tool2.Dependencies.Count == 2);

            // Saves over the earlier tool file at the same path, so later loads of the tool see
            // only the redefined graph.
            SaveViperGraph(tool2, toolFile_Orig);
            if (!File.Exists(toolFile_Orig))
            {
                Assert.Fail("Tool was not created on disc: " + toolFile_Orig);
            }

            System.Console.WriteLine("test the tool with the redefined compounds");
            // With the new definitions (200 × 4) − 100 = 700.
            result = (float)EvaluateAsset(toolFile_Orig, 200f, 4f);
            expectedResult = 700f;
            if (Math.Abs(result - expectedResult) > 0.0001f)
            {
                throw new Exception("Failed to run tool, result was: " + result + ", but expected " + expectedResult);
            }

            System.Console.WriteLine("Eval the package again");
            // The package is expected to still use the compounds packed into it, so 10 and 5 still
            // give (10 + 5) + 100 = 115.
            result = (float)EvaluateAsset(packageFile, 10f, 5f);
            expectedResult = 115f;
            if (Math.Abs(result - expectedResult) > 0.0001f)
            {
                throw new Exception("Failed to run package, result was: " + result + ", but expected " + expectedResult);
            }

            System.Console.WriteLine("Evaluate the package again again!");
            // Again the packed compounds apply: (200 + 4) + 100 = 304, where the redefined global
            // ones would have given 700.
            result = (float)EvaluateAsset(packageFile, 200f, 4f);
            expectedResult = 304f;
            if (Math.Abs(result - expectedResult) > 0.0001f)
            {
                throw new Exception("Failed to run package, result was: " + result + ", but expected " + expectedResult);
            }

            System.Console.WriteLine("TestPackagingUserWorkflow End");

            // Install and unpack are run on the package built above, so they only run after the
            // whole workflow has passed.
            TestPackageInstall(packageFile);

            TestPackageUnpack(packageFile);
        }

        public static void TestPackageInstall(string packageFile)
        {
            System.Console.WriteLine("TestPackageInstall");
            // The install destination is a folder named after the package, without its extension,
            // inside MCGPackagingTest, holding a file with the package's own name.
            string tempDirTestBase = Path.Combine(Path.Combine(Path.GetTempPath(), "MCGPackagingTest"), Path.GetFileNameWithoutExtension(packageFile));
            string destPackageFile = Path.Combine(tempDirTestBase, Path.GetFileName(packageFile));
            var errorMsg = new StringBuilder();
            bool success = ViperPackage.InstallPackage(packageFile, destPackageFile, errorMsg);
            System.Diagnostics.Trace.WriteLine(errorMsg);
            Assert.IsTrue(success);
            Assert.IsTrue(File.Exists(destPackageFile));
        }

        /// <summary>
        /// Unpacks into MCGPackagingTest, fills files with the unpacked paths, and expects exactly
        /// one tool file, with every other file a compound that loads and validates.
        /// </summary>
        public static void TestPackageUnpack(string packageFile)
        {
            System.Console.WriteLine("TestPackageUnpack");
            string tempDirTestBase = Path.Combine(Path.GetTempPath(), "MCGPackagingTest");
            var errorMsg = new StringBuilder();
            var files = new List<string>();
            bool success = ViperPackage.UnpackPackage(packageFile, tempDirTestBase, files, errorMsg);
            System.Diagnostics.Trace.WriteLine(errorMsg);
            Assert.IsTrue(success);
            Assert.IsTrue(files.Count > 0);

            // error check - make sure only one tool
            var toolFiles = files.Where(file => Path.GetExtension(file) == ViperFileExtensions.Instance.ToolFileExt).ToList();
            Assert.IsTrue(toolFiles.Count == 1);
            // remove the tool, doesn't need to be tested
            files.Remove(toolFiles.First());
            // now go only through compounds
            CmpndAndOpContext newContext = new CmpndAndOpContext(ViperContext.OpContext); // don't allow compounds to override stock operators
            // Any file left after removing the tool must have the compound extension, and each is
            // loaded with a new GraphXML into newContext and then validated.
            foreach (var file in files)
            {
                Assert.IsTrue(Path.GetExtension(file) == ViperFileExtensions.Instance.CompoundFileExt);
                string opName = Path.GetFileNameWithoutExtension(file);
                var compound = ViperCompound.Load(new GraphXML(file), newContext);
                compound.Validate();
            }
        }
    }
}
