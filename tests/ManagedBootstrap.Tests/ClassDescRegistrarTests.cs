/*
 * Checks that, while the registrar from `ManagedBootstrapEntry.Start` is live, loading an assembly
 * registers the class descs that its factories create. Disposing the registrar removes them again.
 * Only `TwoDescFactory`'s names are expected, so a factory with no parameterless constructor
 * contributes nothing.
 */
using System.Collections.Generic;
using System.Linq;
using AssemblyLoader;
using ManagedBootstrap;
using ManagedServices;
using NUnit.Framework;

namespace ManagedBootstrap.Tests
{
    public class TwoDescFactory : ClassDescFactory
    {
        public override IEnumerable<ClassDescWrapper> CreateClassDescs()
        {
            return new[] { new ClassDescWrapper("TestBox"), new ClassDescWrapper("TestSphere") };
        }
    }

    /// <summary>
    /// This factory has no parameterless constructor. The expected names leave out
    /// "NeverRegistered".
    /// </summary>
    public class NoDefaultCtorFactory : ClassDescFactory
    {
        public NoDefaultCtorFactory(int unused)
        {
        }

        public override IEnumerable<ClassDescWrapper> CreateClassDescs()
        {
            return new[] { new ClassDescWrapper("NeverRegistered") };
        }
    }

    [TestFixture]
    public class ClassDescRegistrarTests
    {
        [Test]
        public void LoadedFactoriesRegisterTheirClassDescsUntilDisposed()
        {
            using (var registrar = ManagedBootstrapEntry.Start())
            {
                Loader.LoadAssembly(typeof(TwoDescFactory).Assembly);
                Assert.That(AppSDK.ClassDescs.Select(cd => cd.ClassName), Is.EquivalentTo(new[] { "TestBox", "TestSphere" }));
                // Dispose is called inside the using block, which disposes the registrar again on
                // exit. A second Dispose must therefore not fail.
                registrar.Dispose();
                Assert.That(AppSDK.ClassDescs, Is.Empty);
            }
        }
    }
}
