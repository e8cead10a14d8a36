// Shims for names the first commit's tests use from older versions of their libraries.
using System;

// AllOpsTests imports these namespaces of an older binding and geometry library.
namespace MaxPlusDotNet { }
namespace ViperGeometry3D { }

namespace NUnit.Framework
{
    /// <summary>NUnit 2's name of OneTimeSetUp.</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    public class TestFixtureSetUpAttribute : OneTimeSetUpAttribute { }

    /// <summary>NUnit 2's name of OneTimeTearDown.</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    public class TestFixtureTearDownAttribute : OneTimeTearDownAttribute { }
}
