using System;
using System.IO;
using NUnit.Framework;
using ViperEngine.Util;

namespace Viper3dsMaxBridge.Tests
{
    /// <summary>
    /// The bridge's set-up before each test, and a new folder under the temp folder for the
    /// test's files, removed after the test.
    /// </summary>
    public abstract class TempFolderFixture : ViperTestFramework
    {
        protected string dir;

        [SetUp]
        public void SetUp()
        {
            TestFramework.TestSetup();
            dir = Path.Combine(Path.GetTempPath(), "Viper3dsMaxBridgeTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
        }

        [TearDown]
        public void TearDown()
        {
            Directory.Delete(dir, true);
        }
    }
}
