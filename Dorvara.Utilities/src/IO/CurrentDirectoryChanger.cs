using System;
using System.IO;

namespace Dorvara.Utilities.IO
{
	/// <summary>
	/// Makes a folder the current directory until disposed, then restores the previous one.
	/// </summary>
	public sealed class CurrentDirectoryChanger : IDisposable
	{
		private readonly string previousDirectory;

		public CurrentDirectoryChanger(string directory)
		{
			previousDirectory = Directory.GetCurrentDirectory();
			Directory.SetCurrentDirectory(directory);
		}

		public void Dispose()
		{
			Directory.SetCurrentDirectory(previousDirectory);
		}
	}
}
