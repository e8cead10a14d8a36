namespace ObreRel.Core.Extensions
{
	using System;
	using System.Collections;
	using System.Globalization;
	using System.IO;

	/// <summary>
	/// This class represents the base of which all Ini Files are linked.
	/// This class contains the master format for how the ini files
	/// define Sections, parameters, and values.
	/// </summary>
	public class IniBase
	{
		/// <summary>
		/// This class contains formatting information for the ini files being
		/// read.
		/// </summary>
		private IniFormat iniFormat = new IniFormat();

		/// <summary>
		/// Master list of all the IniFiles read or created.
		/// </summary>
		private ArrayList iniFiles = new ArrayList();

		/// <summary>
		/// Initializes a new instance of the <see cref="IniBase"/> class.
		/// </summary>
		public IniBase()
		{
		}

		/// <summary>
		/// Reads the files.
		/// </summary>
		/// <param name="fileNames">The file names.</param>
		/// <returns></returns>
		private int ReadFiles(string[] fileNames)
		{
			int numFiles = 0;

			for (int i = 0; i < fileNames.Length; ++i)
			{
				// Removing by full path first means that reading the same file again replaces its
				// entry instead of duplicating it.
				this.Remove(fileNames[i]);
				IniFile ift = new IniFile(fileNames[i], this.iniFormat);
				// An unreadable file throws here and stops the rest of the batch, because no
				// exception is caught in this loop.
				ift.Read(this.iniFormat);

				this.iniFiles.Add(ift);
				++numFiles;
			}

			return numFiles;
		}

		/// <summary>
		/// Finds the file.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <returns></returns>
		private IniFile FindFile(string name)
		{
			// A rooted name (a full path) is matched against full file names,
			// and any other name against base names. Both are case-insensitive, and the first
			// match wins. Files in different folders can share a base name, and then only the
			// first one read is found.
			if (!Path.IsPathRooted(name))
			{
				foreach (IniFile ift in this.iniFiles)
				{
					if (string.Compare(name, ift.BaseName, true, CultureInfo.InvariantCulture) == 0)
					{
						return ift;
					}
				}
			}
			else
			{
				foreach (IniFile ift in this.iniFiles)
				{
					if (string.Compare(name, ift.FileName, true, CultureInfo.InvariantCulture) == 0)
					{
						return ift;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Finds the section.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <param name="section">The section.</param>
		/// <returns></returns>
		private IniSection FindSection(string name, string section)
		{
			IniFile ift = this.FindFile(name);

			if (ift != null)
			{
				foreach (IniSection isect in ift.Sections)
				{
					if (string.Compare(section, isect.SectionName, true, CultureInfo.InvariantCulture) == 0)
					{
						return isect;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Finds the pair by param.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <param name="section">The section.</param>
		/// <param name="parameter">The parameter.</param>
		/// <returns></returns>
		private IniPair FindPairByParameter(string name, string section, string parameter)
		{
			IniSection isect = this.FindSection(name, section);

			if (isect != null)
			{
				foreach (IniPair ip in isect.Pairs)
				{
					// The first matching parameter wins, so later duplicates in the same section
					// are never returned or updated.
					if (string.Compare(parameter, ip.ParameterName, true, CultureInfo.InvariantCulture) == 0)
					{
						return ip;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Finds the value.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <param name="section">The section.</param>
		/// <param name="parameter">The parameter.</param>
		/// <returns></returns>
		private string FindValue(string name, string section, string parameter)
		{
			IniSection isect = this.FindSection(name, section);

			if (isect != null)
			{
				foreach (IniPair ip in isect.Pairs)
				{
					if (string.Compare(parameter, ip.ParameterName, true, CultureInfo.InvariantCulture) == 0)
					{
						return ip.ParameterValue;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Clears all the ini data read or created.
		/// </summary>
		public void Clear()
		{
			// Clear all ini file data
			foreach (IniFile ift in this.iniFiles)
			{
				foreach (IniSection isect in ift.Sections)
				{
					isect.Pairs.Clear();
				}

				ift.Sections.Clear();
				ift.Conditions.Clear();
			}

			this.iniFiles.Clear();
		}

		/// <summary>
		/// Reads all the ini files from a specific folder and returns a value indicating if any
		/// files were read.  If this fails to read one file, it will still return true since other
		/// Ini Files were read.
		/// </summary>
		/// <param name="path">folder name to search.</param>
		/// <param name="fileSpec">files to search.</param>
		/// <param name="illegalSectionChars">list of illegal characters for sections.</param>
		/// <param name="illegalParameterChars">list of illegal characters for parameters.</param>
		/// <param name="illegalValueChars">list of illegal characters for values.</param>
		/// <param name="stripExtension">extension to remove from filename to create base name.</param>
		/// <param name="recurse">recurse folder tree.</param>
		/// <returns>
		/// value greater than 0 = number of ini files read, -1 = folder not found, 0 = no ini in folder
		/// </returns>
		public int ReadFromFolder(string path, string fileSpec, string illegalSectionChars,
			string illegalParameterChars, string illegalValueChars,
			string stripExtension, bool recurse)
		{
			// Returns -1 for a missing folder before the format is changed, so the previous format
			// is kept.
			if (Directory.Exists(path) == false)
			{
				return -1;
			}

			// The format is shared by every file this instance manages, and Rename and Copy use it
			// later. Reading another folder with different characters does not re-parse files
			// already loaded.
			this.iniFormat.SetIllegalChars(illegalSectionChars,
				illegalParameterChars, illegalValueChars);

			this.iniFormat.StripExtension = stripExtension;

			SearchOption so = SearchOption.TopDirectoryOnly;

			if (recurse == true)
			{
				so = SearchOption.AllDirectories;
			}

			// fileSpec must not be null. The result is the number of matched files, including any
			// that failed to parse, and 0 means no match.
			string[] files = Directory.GetFiles(path, fileSpec, so);

			this.ReadFiles(files);

			return files.Length;
		}

		/// <summary>
		/// Retrieves the total number of ini files read or Optionally retrieves the
		/// number of inis read within a folder.
		/// </summary>
		/// <param name="path">folder name to check for inis.</param>
		/// <returns></returns>
		public int GetCount(string path)
		{
			int numInis = 0;

			if (string.IsNullOrEmpty(path))
			{
				foreach (IniFile ift in this.iniFiles)
				{
					++numInis;
				}
			}
			else
			{
				// DirectoryName has no trailing separator, so "C:\ini\" is trimmed to match a
				// stored "C:\ini". This comparison is case-insensitive.
				path = path.TrimEnd(new char[] { '\\', '/' });

				foreach (IniFile ift in this.iniFiles)
				{
					if (string.Compare(path, ift.FolderName, true, CultureInfo.InvariantCulture) == 0)
					{
						++numInis;
					}
				}
			}

			return numInis;
		}

		/// <summary>
		/// Retrieves all the filenames of the inis read.  Optionally returns only inis
		/// from a specific folder.
		/// </summary>
		/// <param name="path">filter inis to only this folder.</param>
		/// <returns>list of filenames.</returns>
		public string[] GetFilenames(string path)
		{
			ArrayList list = new ArrayList();

			if (string.IsNullOrEmpty(path))
			{
				foreach (IniFile ift in this.iniFiles)
				{
					list.Add(ift.FileName);
				}
			}
			else
			{
				path = path.TrimEnd(new char[] { '\\', '/' });

				foreach (IniFile ift in this.iniFiles)
				{
					if (string.Compare(path, ift.FolderName, true, CultureInfo.InvariantCulture) == 0)
					{
						list.Add(ift.FileName);
					}
				}
			}

			return (string[])list.ToArray(typeof(string));
		}

		/// <summary>
		/// Retrieves all the base names of the inis read.  Optionally returns only base names
		/// from a specific folder.
		/// </summary>
		/// <param name="path">filter inis to only this folder.</param>
		/// <returns>list of base names.</returns>
		public string[] GetBases(string path)
		{
			ArrayList list = new ArrayList();

			if (string.IsNullOrEmpty(path))
			{
				foreach (IniFile ift in this.iniFiles)
				{
					list.Add(ift.BaseName);
				}
			}
			else
			{
				path = path.TrimEnd(new char[] { '\\', '/' });

				foreach (IniFile ift in this.iniFiles)
				{
					if (string.Compare(path, ift.FolderName, true, CultureInfo.InvariantCulture) == 0)
					{
						list.Add(ift.BaseName);
					}
				}
			}

			return (string[])list.ToArray(typeof(string));
		}

		/// <summary>
		/// Retrieves all the folders of the inis read.
		/// </summary>
		/// <returns>list of unique folders.</returns>
		public string[] GetFolders()
		{
			ArrayList list = new ArrayList();

			foreach (IniFile ift in this.iniFiles)
			{
				// Unlike the folder filters in other methods, Contains is case-sensitive, so
				// folders that differ only in case are listed separately.
				if (list.Contains(ift.FolderName) == false)
				{
					list.Add(ift.FolderName);
				}
			}

			return (string[])list.ToArray(typeof(string));
		}

		/// <summary>
		/// Retrieve all the sections in an ini file.
		/// </summary>
		/// <param name="name">base name or filename.</param>
		/// <returns>list of sections for the file.</returns>
		public string[] GetSections(string name)
		{
			ArrayList list = new ArrayList();

			IniFile ift = this.FindFile(name);

			if (ift != null)
			{
				foreach (IniSection isect in ift.Sections)
				{
					list.Add(isect.SectionName);
				}
			}

			return (string[])list.ToArray(typeof(string));
		}

		/// <summary>
		/// Retrieves all the names of the inis with invalid syntax.
		/// </summary>
		/// <returns>list of files that are invalid.</returns>
		public string[] GetInvalidFiles()
		{
			ArrayList list = new ArrayList();

			foreach (IniFile ift in this.iniFiles)
			{
				if (ift.Invalid == true)
				{
					list.Add(ift.FileName);
				}
			}

			return (string[])list.ToArray(typeof(string));
		}

		/// <summary>
		/// Retrieve all the warnings in an ini file.
		/// </summary>
		/// <param name="name">base name or filename.</param>
		/// <returns>list of warnings for the file.</returns>
		public string[] GetConditions(string name)
		{
			ArrayList list = new ArrayList();

			IniFile ift = this.FindFile(name);

			if (ift != null)
			{
				foreach (string condition in ift.Conditions)
				{
					list.Add(condition);
				}
			}

			return (string[])list.ToArray(typeof(string));
		}

		/// <summary>
		/// Retrieves all the parameters contained within a sections of an ini file.
		/// </summary>
		/// <param name="name">base name or filename.</param>
		/// <param name="section">section name.</param>
		/// <returns>list of parameters.</returns>
		public string[] GetParameters(string name, string section)
		{
			ArrayList list = new ArrayList();

			IniSection isect = this.FindSection(name, section);

			if (isect != null)
			{
				foreach (IniPair ipair in isect.Pairs)
				{
					list.Add(ipair.ParameterName);
				}
			}

			return (string[])list.ToArray(typeof(string));
		}

		/// <summary>
		/// Retrieves a specific value from an ini file, section, and parameter names.
		/// </summary>
		/// <param name="name">base name or filename.</param>
		/// <param name="section">section name.</param>
		/// <param name="parameter">parameter name.</param>
		/// <returns>
		///  returns null if the parameter isn\'t found or returns the value.
		/// </returns>
		public string GetValue(string name, string section, string parameter)
		{
			return this.FindValue(name, section, parameter);
		}

		/// <summary>
		/// Set a specific value in an Ini file section/parameter.  If the section doesn't exist,
		/// it will be created.  If the parameter doesn't exist, it will be created.
		/// </summary>
		/// <param name="name">base name or filename.</param>
		/// <param name="section">section name.</param>
		/// <param name="parameter">parameter name.</param>
		/// <param name="value">value to write.</param>
		/// <returns>returns false if file isn't found.</returns>
		public bool SetValue(string name, string section, string parameter, string value)
		{
			// This updates an existing pair in place first, then adds a missing section, then adds
			// a missing parameter. It returns false only when the file itself is unknown.
			IniPair ip = this.FindPairByParameter(name, section, parameter);

			if (ip != null)
			{
				ip.ParameterValue = value;
				return true;
			}
			else
			{
				IniSection isect = FindSection(name, section);

				if (isect == null)
				{
					IniFile ift = this.FindFile(name);

					if (ift == null)
					{
						return false;
					}

					// The new section and pair are appended after existing ones, so the original
					// order is kept.
					IniSection isectNew = new IniSection(section);
					ift.Sections.Add(isectNew);
					isect = isectNew;
				}

				IniPair ipNew = new IniPair(parameter, value);
				isect.Pairs.Add(ipNew);
				return true;
			}
		}

		/// <summary>
		/// Rename a filename.  This function will not change the content of the ini.  This
		/// function will not create a file on disk.
		/// </summary>
		/// <param name="name">existing filename or base name.</param>
		/// <param name="newName">new filename</param>
		/// <returns>false on error.</returns>
		public bool Rename(string name, string newName)
		{
			if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(newName))
			{
				return false;
			}

			// Allow filename only, not base name
			if(!Path.IsPathRooted(name) || !Path.IsPathRooted(newName))
			{
				return false;
			}

			IniFile ift = this.FindFile(name);

			if (ift == null)
			{
				return false;
			}

			// Only the names are recomputed, using the current StripExtension. Sections, pairs and
			// conditions stay as they are.
			ift.Create(newName, this.iniFormat);
			return true;
		}

		/// <summary>
		/// Remove an ini that has been read or created and all of its content.
		/// This function does not remove the IniFile from disk.
		/// </summary>
		/// <param name="name">base name or filename.</param>
		/// <returns>returns false on error.</returns>
		public bool Remove(string name)
		{
			IniFile ift = this.FindFile(name);

			if (ift == null)
			{
				return false;
			}

			// Clear all ini data
			foreach (IniSection isect in ift.Sections)
			{
				isect.Pairs.Clear();
			}

			ift.Sections.Clear();
			ift.Conditions.Clear();

			this.iniFiles.Remove(ift);
			return true;
		}

		/// <summary>
		/// Copy an ini.  The content within the file will be duplicated.  This function does
		/// not write the file to disk.
		/// </summary>
		/// <param name="name">existing filename or base name.</param>
		/// <param name="newName">new filename</param>
		/// <returns>returns false on error.</returns>
		public bool Copy(string name, string newName)
		{
			if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(newName))
			{
				return false;
			}

			// Allow filename only, not base name
			if (!Path.IsPathRooted(name) || !Path.IsPathRooted(newName))
			{
				return false;
			}

			IniFile iF1 = this.FindFile(name);

			if (iF1 == null)
			{
				return false;
			}

			// Only sections and pairs are deep-copied, and conditions are not copied. An existing
			// entry with newName is not replaced, so a later lookup finds whichever entry came
			// first.
			IniFile iF2 = new IniFile(newName, iniFormat);

			foreach (IniSection s1 in iF1.Sections)
			{
				IniSection s2 = new IniSection(s1.SectionName);

				foreach (IniPair p1 in s1.Pairs)
				{
					IniPair p2 = new IniPair(p1.ParameterName, p1.ParameterValue);
					s2.Pairs.Add(p2);
				}

				iF2.Sections.Add(s2);
			}

			this.iniFiles.Add(iF2);
			return true;
		}

		/// <summary>
		/// Retrieves a list of inis that are missing a value at a specific place in its ini content.
		/// Option to specify this for only a select folder.
		/// </summary>
		/// <param name="path">only check for inis inside this folder.</param>
		/// <param name="section">section name.</param>
		/// <param name="parameter">parameter name.</param>
		/// <returns>list of inis that are missing a value at a specific place.</returns>
		public string[] GetMissingValues(string path, string section, string parameter)
		{
			ArrayList list = new ArrayList();

			if (string.IsNullOrEmpty(path))
			{
				// Without a path, only an absent parameter counts as missing. With a path, an
				// empty value is also counted.
				foreach (IniFile ift in this.iniFiles)
				{
					if (this.FindPairByParameter(ift.FileName, section, parameter) == null)
					{
						// Base names are returned here, not full file names, unlike GetFilenames.
						list.Add(ift.BaseName);
					}
				}
			}
			else
			{
				path = path.TrimEnd(new char[] { '\\', '/' });

				foreach (IniFile ift in this.iniFiles)
				{
					if (string.Compare(path, ift.FolderName, true, CultureInfo.InvariantCulture) == 0)
					{
						IniPair ip = this.FindPairByParameter(ift.FileName, section, parameter);

						if (ip == null)
						{
							list.Add(ift.BaseName);
						}
						else
						{
							if (string.IsNullOrEmpty(ip.ParameterValue) == true)
							{
								list.Add(ift.BaseName);
							}
						}
					}
				}
			}

			return (string[])list.ToArray(typeof(string));
		}

		/// <summary>
		/// Retrieve a list of inis that have a specific value at a specific place in its
		/// ini content.  Option to specify this for only a select folder.
		/// </summary>
		/// <param name="path">only check for inis inside this folder.</param>
		/// <param name="section">section name.</param>
		/// <param name="parameter">parameter name.</param>
		/// <param name="value">value to search for.</param>
		/// <returns>list of inis that have a specific value at a specific place.</returns>
		public string[] GetBySectionPair(string path, string section, string parameter, string value)
		{
			ArrayList list = new ArrayList();

			if (string.IsNullOrEmpty(path))
			{
				foreach (IniFile ift in this.iniFiles)
				{
					IniPair ip = this.FindPairByParameter(ift.FileName, section, parameter);

					if (ip != null)
					{
						// The value comparison is case-insensitive. A file without the parameter
						// never matches, even when value is null.
						if (string.Compare(value, ip.ParameterValue, true, CultureInfo.InvariantCulture) == 0)
						{
							list.Add(ift.BaseName);
						}
					}
				}
			}
			else
			{
				path = path.TrimEnd(new char[] { '\\', '/' });

				foreach (IniFile ift in this.iniFiles)
				{
					if (string.Compare(path, ift.FolderName, true, CultureInfo.InvariantCulture) == 0)
					{
						IniPair ip = this.FindPairByParameter(ift.FileName, section, parameter);
						if (ip != null)
						{
							if (string.Compare(value, ip.ParameterValue, true, CultureInfo.InvariantCulture) == 0)
							{
								list.Add(ift.BaseName);
							}
						}
					}
				}
			}

			return (string[])list.ToArray(typeof(string));
		}

		/// <summary>
		/// Retrieve a list of unique values inside a specific place in its
		/// ini content.  Option to specify this for only a select folder.
		/// </summary>
		/// <param name="path">only check for inis inside this folder.</param>
		/// <param name="section">section name.</param>
		/// <param name="parameter">parameter name.</param>
		/// <returns></returns>
		public string[] GetUniqueValues(string path, string section, string parameter)
		{
			ArrayList listOut = new ArrayList();
			ArrayList listCheck = new ArrayList();

			if (string.IsNullOrEmpty(path))
			{
				foreach (IniFile ift in this.iniFiles)
				{
					IniPair ip = this.FindPairByParameter(ift.FileName, section, parameter);

					if (ip != null && string.IsNullOrEmpty(ip.ParameterValue) == false)
					{
						// The first spelling seen is kept, and later case variants are skipped.
						// Empty values are never listed.
						string compareLower = ip.ParameterValue.ToLower();
						// Check is to avoid dupes in return and make search case insensitive
						if (listCheck.Contains(compareLower) == false)
						{
							listCheck.Add(compareLower);
							listOut.Add(ip.ParameterValue);
						}
					}
				}
			}
			else
			{
				path = path.TrimEnd(new char[] { '\\', '/' });

				foreach (IniFile ift in this.iniFiles)
				{
					if (string.Compare(path, ift.FolderName, true, CultureInfo.InvariantCulture) == 0)
					{
						IniPair ip = this.FindPairByParameter(ift.FileName, section, parameter);

						if (ip != null && string.IsNullOrEmpty(ip.ParameterValue) == false)
						{
							string compareLower = ip.ParameterValue.ToLower();

							// Check is to avoid dupes in return and make search case insensitive
							if (listCheck.Contains(compareLower) == false)
							{
								listCheck.Add(compareLower);
								listOut.Add(ip.ParameterValue);
							}
						}
					}
				}
			}

			return (string[])listOut.ToArray(typeof(string));
		}
	}
}
