using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("MaxBooleanBindings.Tests")]
[assembly: InternalsVisibleTo("ViperGraphObjectModelWrapper")]
