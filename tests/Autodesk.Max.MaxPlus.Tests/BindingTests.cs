using System;
using NUnit.Framework;
using Autodesk.Max.MaxPlus;

namespace Autodesk.Max.MaxPlus.Tests
{
    /// <summary>
    /// Without the host process its native library MaxPlus is absent, so every wrapper call must end in
    /// DllNotFoundException: not a type-load or marshalling error from MaxPlusPINVOKE itself.
    /// </summary>
    [TestFixture]
    public class BindingTests
    {
        [Test]
        public void WrapperCallWithoutHostFailsNamingTheHostLibrary()
        {
            var e = Assert.Throws<DllNotFoundException>(() => Core.EvalMAXScript("1 + 1", ScriptSource.Type.Dynamic));
            StringAssert.Contains("MaxPlus", e.Message);
        }

        [Test]
        public void ProxiesWhoseNativeConstructorFailedAreFinalizedWithoutNativeCalls()
        {
            // A finalizer calling into the missing library would throw on the finalizer thread and end the run.
            Assert.Throws<DllNotFoundException>(() => new Point3(1f, 2f, 3f));
            Assert.Throws<DllNotFoundException>(() => new Handler());
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        class Handler : AbstractNotificationHandler
        {
            public override void OnNotify(int code) { }
        }
    }
}
