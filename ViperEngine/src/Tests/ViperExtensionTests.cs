using NUnit.Framework;
using ViperEngine.Util;

namespace ViperEngine.Tests
{
    /// <summary>
    /// Compound paths resolve beside the test assembly, so the test data folder must be deployed
    /// with it.
    /// </summary>
    [TestFixture]
    public class ViperExtensionTests : ViperTestFramework
    {

        // separate working directory for compounds since they need to be saved
        public static string ViperBaseDirectory => System.IO.Path.Combine(AssemblyDirectory, "MaxCreationGraph");

        // directories containing test files
        public static string CompoundsDirectory => System.IO.Path.Combine(ViperBaseDirectory, "Compounds");

        /// <summary>
        /// Operators are registered before compounds are loaded, since a compound graph can
        /// reference operators that must already be known when it is registered.
        /// </summary>
        [SetUp]
        public void SetUp()
        {
            // make sure all operators are registered before running test
            Viper3dsMaxBridge.Main.RegisterOperatorsWithViper(false);

            // load and register all compounds in the given directory
            ViperCompound.LoadAndRegisterCompounds(CompoundsDirectory, false);
        }
    }
}
