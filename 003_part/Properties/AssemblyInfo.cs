using System.Runtime.CompilerServices;

// The tests reach Module1 the way the native half does.
[assembly: InternalsVisibleTo("ViperGraphObjectModelWrapper.Tests")]
