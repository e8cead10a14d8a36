using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("BooleanExplorerView.Tests")]
[assembly: InternalsVisibleTo("ExplorerWindows")]
[assembly: InternalsVisibleTo("ViperGraphObjectModelWrapper")]
