using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("SceneExplorerView.Tests")]
