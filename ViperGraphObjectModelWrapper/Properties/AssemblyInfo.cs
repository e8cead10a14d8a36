using System.Runtime.CompilerServices;

// The tests and the example (examples/GraphModel) reach Module1 the way the native half does.
[assembly: InternalsVisibleTo("ViperGraphObjectModelWrapper.Tests")]
[assembly: InternalsVisibleTo("GraphModel")]
