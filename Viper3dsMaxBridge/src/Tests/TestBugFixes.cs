/*
 * Evaluates or compiles saved graph and tool files copied into the test files folder. The fixture
 * setup runs TestSetup and then CopyTestFiles once before all tests. Each test combines a file
 * name with TestFilesExePath and either evaluates it with given inputs through EvaluateAsset, or
 * only checks that CompileAndValidateAsset returns a result. Tests of printed output install a
 * TestListener on the global Trace.Listeners collection to capture each line written during
 * evaluation.
 */
using System.Diagnostics;
using System.IO;
using NUnit.Framework;
using System;
using System.Collections.Generic;
using Autodesk.Geometry3D;
using ViperEngine.Util;

namespace Viper3dsMaxBridge.Tests
{
	[TestFixture]
	public class TestBugFixes : TestFramework
	{
		[TestFixtureSetUp]
		public void Setup()
		{
			TestSetup();
			CopyTestFiles();
		}

		[Test]
		public void TestIfBug_AsLogged()
		{
            // Each If variant expects the same behaviour from a different form of the graph:
            // evaluating with false yields a TriMesh, while true must throw.
            string pkg = Path.Combine(TestFilesExePath, "IfTest.mcg");
            Assert.IsTrue(EvaluateAsset(pkg, false) is TriMesh);
            ViperTestFramework.ExpectThrow(() => { EvaluateAsset(pkg, true); });
        }

        [Test]
        public void TestIfBug_ManualMap()
        {
            string tool = Path.Combine(TestFilesExePath, "IfTest_ManualMap.maxtool");
            Assert.IsTrue(EvaluateAsset(tool, false) is TriMesh);
            ViperTestFramework.ExpectThrow(() => { EvaluateAsset(tool, true); });
        }

        [Test]
        public void TestIfBug_AutoMap_ExpandedManual()
        {
            string tool = Path.Combine(TestFilesExePath, "IfTest_AutoExp.maxtool");
            Assert.IsTrue(EvaluateAsset(tool, false) is TriMesh);
            ViperTestFramework.ExpectThrow(() => { EvaluateAsset(tool, true); });
        }

        [Test]
        public void TestIfBug_AutoMap()
        {
            string tool = Path.Combine(TestFilesExePath, "IfTest_AutoMap.maxtool");
            Assert.IsTrue(EvaluateAsset(tool, false) is TriMesh);
            ViperTestFramework.ExpectThrow(() => { EvaluateAsset(tool, true); });
        }
        /// <summary>
        /// Tests that we can check the true branch of a condition when we do index select, but no error occurs
        /// because we check the true branch only.
        /// </summary>
        [Test]
        public void TestMapWithIf()
        {
            string pkg = Path.Combine(TestFilesExePath, "MapError.maxtool");
            Assert.IsNotNull(EvaluateAsset(pkg, 0)); // no error
            ViperTestFramework.ExpectThrow(() => { EvaluateAsset(pkg, 1); }); // divide by zero error (should propagate to the result)
        }

        [Test]
        public void TestPrintOnce()
        {
            string tool = Path.Combine(TestFilesExePath, "PrintOnceTest.maxtool");
            TestListener testListener = new TestListener();
            // Trace.Listeners is shared by the whole process, so the listener is removed in
            // finally; otherwise it would keep capturing output from later tests after a failed
            // assertion.
            Trace.Listeners.Add(testListener);
            try
            {
                // Evaluated with 10 and the text, the tool must write exactly two lines in order,
                // the text and then 10, each stored with a trailing \n by TestListener.WriteLine.
                Assert.IsNotNull(EvaluateAsset(tool, 10, "see me once"));

                Assert.AreEqual(2, testListener.Strings.Count); // should print only once, or possibly get flooded!
                Assert.AreEqual("see me once\n", testListener.Strings[0]);
                Assert.AreEqual("10\n", testListener.Strings[1]);
            }
            finally
            {
                Trace.Listeners.Remove(testListener);
            }
        }

        [Test]
        public void TestMapAtRepeated()
        {
            string tool = Path.Combine(TestFilesExePath, "map_at_test.maxtool");
            Console.WriteLine("If you see the number 10 more than once on the console output this test is failing");
            TestListener testListener = new TestListener();
            Trace.Listeners.Add(testListener);
            try
            {
                Assert.IsNotNull(EvaluateAsset(tool));

                // Exactly one captured line of 10 passes; any repeated print raises the count
                // above 1.
                Assert.AreEqual(1, testListener.Strings.Count); // should print only once, or possibly get flooded!
                Assert.AreEqual("10\n", testListener.Strings[0]);
            }
            finally
            {
                Trace.Listeners.Remove(testListener);
            }
        }

        [Test]
        public void TestIfConditionAsArgument()
        {
            // These compile checks only require a non-null result from compilation and validation;
            // the graphs are not evaluated.
            Assert.IsNotNull(CompileAndValidateAsset(Path.Combine(TestFilesExePath, "if_in_function_broken.maxtool")));
        }

        [Test]
        public void TestSlowCompile()
        {
            Assert.IsNotNull(CompileAndValidateAsset(Path.Combine(TestFilesExePath, "RCTK_Base.mcg")));
        }

        [Test]
        public void TestFunctionEdgeCase()
        {
            Assert.IsNotNull(CompileAndValidateAsset(Path.Combine(TestFilesExePath, "BlockStacker.mcg")));
        }

        [Test]
        public void TestComplexGraphCompileCheck1()
        {
            Assert.IsNotNull(CompileAndValidateAsset(Path.Combine(TestFilesExePath, "Antenna.mcg")));
        }

        [Test]
        public void TestComplexGraphCompileCheck2()
        {
            Assert.IsNotNull(CompileAndValidateAsset(Path.Combine(TestFilesExePath, "NBodyGeoTest.mcg")));
        }

        [Test]
        public void TestComplexGraphCompileCheck3()
        {
            Assert.IsNotNull(CompileAndValidateAsset(Path.Combine(TestFilesExePath, "tree.mcg")));
        }

        /// <summary>
        /// Records every trace message in arrival order and also echoes it to the console.
        /// </summary>
        public class TestListener : TraceListener
        {
            public List<String> Strings = new List<string>();
            public override void Write(string message)
            {
                Strings.Add(message);
                Console.Write(message);
            }

            public override void WriteLine(string message)
            {
                // Stored lines get a plain \n whatever the platform, which is what the assertions
                // compare against, while the console echo uses Console.WriteLine's own line
                // ending.
                Strings.Add(message + "\n");
                Console.WriteLine(message);
            }
        }
    }
}
