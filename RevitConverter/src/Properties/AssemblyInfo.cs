using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("RevitConverter.Tests")]
