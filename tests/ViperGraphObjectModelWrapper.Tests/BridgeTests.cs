/*
 * Checks that the bridge's two native entry points each return a log that names a broken graph
 * file. Every test first points Main.MaxSysRootDir at a fresh temporary folder. It then writes a
 * "<graph />" file of the right extension under the creation-graph folder and calls the entry
 * point with the address of a null char pointer. Last, it copies out the returned text, frees the
 * buffer, and looks for the file's path in it.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using NUnit.Framework;
using Viper3dsMaxBridge;
using ViperEngine;

namespace ViperGraphObjectModelWrapper.Tests
{
    /// <summary>
    /// The two calls the native editor makes into the bridge (025): each hands back its log as a
    /// wide string in a native buffer. The system folder is a temporary one holding a broken file.
    /// </summary>
    [TestFixture]
    public unsafe class BridgeTests
    {
        private string root;

        [SetUp]
        public void SetUp()
        {
            // A new GUID per test keeps runs apart; the "N" format yields digits without hyphens,
            // so the folder name is plain.
            root = Path.Combine(Path.GetTempPath(), "ViperGraphObjectModelWrapperTests", Guid.NewGuid().ToString("N"));
            Main.MaxSysRootDir = root;
        }

        [TearDown]
        public void TearDown()
        {
            // Recursive delete removes the written graph files too; it would throw if no test had
            // created the folder.
            Directory.Delete(root, true);
        }

        private string WriteBroken(string folder, string name)
        {
            var dir = Path.Combine(root, Main.SystemMaxCreationGraphDir, folder);
            Directory.CreateDirectory(dir);
            var file = Path.Combine(dir, name);
            File.WriteAllText(file, "<graph />");
            return file;
        }

        private static string TakeLog(char* log)
        {
            // The pointer starts out null, so this catches a call that never filled in its out
            // parameter.
            Assert.IsTrue(log != null);
            // The text is copied into a managed string before the native buffer is freed on the
            // next line.
            var text = new string(log);
            Marshal.FreeHGlobal((IntPtr)log);
            return text;
        }

        [Test]
        public void EvaluateAllToolsAndPackagesReturnsTheLog()
        {
            var tool = WriteBroken("Tools", "Broken" + ViperFileExtensions.Instance.ToolFileExt);
            char* log = null;
            Module1.EvaluateAllToolsAndPackages(&log);
            StringAssert.Contains(tool, TakeLog(log));
        }

        [Test]
        public void ReloadOperatorsReturnsTheLog()
        {
            var compound = WriteBroken("Compounds", "Broken" + ViperFileExtensions.Instance.CompoundFileExt);
            char* log = null;
            Module1.ReloadOperatorsToErrorLog(&log);
            StringAssert.Contains(compound, TakeLog(log));
        }
    }
}
