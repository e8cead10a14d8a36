using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Dorvara.Utilities
{
	/// <summary>
	/// A HashSet of file paths. Each absolute file path can only be added once.
	/// The file path are internally converted to lowercase strings to avoid duplicates.
	/// </summary>
	public class FileSet<TValue>
	{
		public int Count {
			get { return files.Count; }
		}

		/// <summary>
		/// Returns true if the file path is contained in the FileSet.
		/// </summary>
		public bool ContainsFile(string filePath)
		{
			// Lookups go through the same full-path, lowercase key as TryAddFile, so
			// "C:\Data\A.txt" and "c:\data\a.TXT" match the same entry.
			return files.ContainsKey(FilePathToKey(filePath));
		}

		/// <summary>
		/// Returns the cached full path.
		/// </summary>
		public string GetFullPath(string filePath)
		{
			var key = FilePathToKey(filePath);
			Storage storage;
			// Returns null when the path is not in the set. Otherwise it returns the casing used
			// when the path was added.
			return files.TryGetValue(key, out storage) ? storage.FullPath : null;
		}

		/// <summary>
		/// Tries to get the value related to the given file path.
		/// </summary>
		public bool TryGetValue(string filePath, out TValue value)
		{
			var key = FilePathToKey(filePath);
			Storage storage;
			if (!files.TryGetValue(key, out storage)) {
				value = default(TValue);
				return false;
			}
			value = storage.Value;
			return true;
		}

		/// <summary>
		/// Tries to add a new file path.
		/// See <see cref="ConcurrentDictionary.TryAdd"/>.
		/// </summary>
		public bool TryAddFile(string filePath, TValue value)
		{
			// FullPath keeps the caller's casing for GetFullPath and GetFullPaths; only the key is
			// lowercased.
			var storage = new Storage {
				FullPath = Path.GetFullPath(filePath),
				Value = value,
			};
			
			// This must produce the same key as FilePathToKey. It is built from the stored
			// FullPath so the path is resolved only once.
			var key = storage.FullPath.ToLowerInvariant();

			// If the path is already present, even in a different case, this returns false and
			// keeps the first value.
			return files.TryAdd(key, storage);
		}

		/// <summary>
		/// Removes a file path.
		/// See <see cref="ConcurrentDictionary.TryRemove"/>.
		/// </summary>
		public bool TryRemoveFile(string filePath)
		{
			var key = FilePathToKey(filePath);
			Storage storage;
			return files.TryRemove(key, out storage);
		}

		/// <summary>
		/// Removes a file path.
		/// See <see cref="ConcurrentDictionary.TryRemove"/>.
		/// </summary>
		public bool TryRemoveFile(string filePath, out TValue value)
		{
			var key = FilePathToKey(filePath);
			Storage storage;
			if (!files.TryRemove(key, out storage)) {
				value = default(TValue);
				return false;
			}
			value = storage.Value;
			return true;
		}

		/// <summary>
		/// Returns a copy of all the absolute file paths. The list is not sorted, i.e. file paths are allowed to swap places from one enumeration to another.
		/// </summary>
		public IEnumerable<string> GetFullPaths()
		{
			// ToArray takes a snapshot first, so enumerating the result is unaffected by
			// concurrent adds and removes.
			return files.ToArray().Select(pair => pair.Value.FullPath);
		}

		struct Storage
		{
			public string FullPath;
			public TValue Value;
		}

		readonly ConcurrentDictionary<string, Storage> files = new ConcurrentDictionary<string, Storage>();

		static string FilePathToKey(string filePath)
		{
			// Relative paths resolve against the process working directory at call time, so the
			// same relative path can map to different keys after that directory changes. A null,
			// empty or malformed path throws here.
			return Path.GetFullPath(filePath).ToLowerInvariant();
		}
	}
}
