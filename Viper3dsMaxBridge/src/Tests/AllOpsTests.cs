/*
 * Checks that the operators and compounds in the global context have unique identifiers and
 * display names, and that compound files on disk have unique base names. TestSetup runs once for
 * the fixture, and teardown writes the list of tested operators to the console.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using MaxPlusDotNet;
using Autodesk.Geometry3D;
using NUnit.Framework;
using ViperEngine;
using ViperEngine.Util;
using ViperGeometry3D;

namespace Viper3dsMaxBridge.Tests
{
    [TestFixture]
    public class AllOpsTests : TestFramework
    {
        [TestFixtureSetUp]
        public void SetUp()
        {
             TestSetup();
        }

        [TestFixtureTearDown]
        public void FixtureTearDown()
        {
            ViperTestFramework.LogTestedOperators(Console.Out);
        }

        /// <summary>
        /// Note that unique identifiers only apply to ops and compounds. they do not apply to maxtools,
        /// which are "self-contained" and only use "relative" path names to information and graph files
        /// </summary>
        [Test]
        public void TestUniqueIdentifiers()
        {
            // GroupBy with Count() > 1 keeps only values that occur twice or more. The query is
            // deferred, so it runs over GetAllOps again each time it is enumerated: once for the
            // count and once for the message, which is built even when the assertion passes.
            var duplicateIdentifiers = ViperContext.GlobalContext.GetAllOps()
                .Values.Select(op => op.Identifier)
                .GroupBy(s => s).Where(g => g.Count() > 1);

            Assert.AreEqual(0, duplicateIdentifiers.Count(),
                "Duplicate identifiers among operators and compounds: " + 
                string.Join("\n", duplicateIdentifiers.Select(g => g.Key).ToArray()));
        }

        /// <summary>
        /// Note this applies only to ops and compounds.
        /// </summary>
        [Test]
        public void TestUniqueDisplayNames()
        {
            var duplicateDisplayNames = ViperContext.GlobalContext.GetAllOps()
                .Values.Select(op => op.DisplayName)
                .GroupBy(s => s).Where(g => g.Count() > 1);

            Assert.AreEqual(0, duplicateDisplayNames.Count(),
                "Duplicate display names among operators and compounds: " + 
                string.Join("\n", duplicateDisplayNames.Select(g => g.Key).ToArray()));
        }

        [Test]
        public void TestCompoundFilenamesFromDisplayNames()
        {
            // Compounds are cleared and SetUp is rerun so the test starts from a fresh TestSetup;
            // if the compounds folder is missing, the test ends without failing.
            ViperContext.GlobalContext.ClearAllCompounds();
            SetUp();
            Assert.IsTrue(Directory.Exists(TestFramework.ViperBaseDirectory));

            if (!Directory.Exists(CompoundsDirectory))
                return;

            List<string> fileNames = 
                (from filepath
                 in Directory.GetFiles(CompoundsDirectory, ViperFileExtensions.Instance.CompoundFilesFilter, SearchOption.AllDirectories)
                 select Path.GetFileNameWithoutExtension(filepath)).ToList();

            // Names are compared without their extension across all subfolders, so a file Foo in
            // two different subfolders counts as a duplicate; the message lists each repeated
            // name.
            Assert.AreEqual(fileNames.Distinct().Count(), fileNames.Count(),
                "Duplicate compound files found in " + CompoundsDirectory + ": " + string.Join("\n", fileNames
                    .GroupBy(s => s).Where(g => g.Count() > 1).Select(g => g.Key).ToArray()));
        }
    }
}
