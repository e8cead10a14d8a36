/*
 * Explicit-only test that rewrites Data/sample.gen three folders above the test output directory,
 * using SampleFile.Write.
 */
using NUnit.Framework;

namespace Autodesk.CALNORO.Data.GenIO.Tests
{
    public class Regenerate
    {
        [Test, Explicit]
        public void WriteSample()
        {
            SampleFile.Write(System.IO.Path.Combine(TestContext.CurrentContext.TestDirectory, "../../../Data/sample.gen"));
        }
    }
}
