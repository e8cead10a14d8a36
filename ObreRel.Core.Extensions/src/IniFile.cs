namespace ObreRel.Core.Extensions
{
	using System;
	using System.Collections;
	using System.Globalization;
	using System.IO;

	/// <summary>
	/// This class represents an IniFile and contains its Sections, Pairs,
	/// and any warnings that occurred while reading the file.
	/// </summary>
	public class IniFile
	{
		/// <summary>
		/// Fully pathed file name of the Ini File.
		/// </summary>
		private string fileName = null;

		/// <summary>
		/// Folder that the Ini File resides in.
		/// </summary>
		private string folderName = null;

		/// <summary>
		/// File name of the Ini File with the extension removed.
		/// </summary>
		private string baseName = null;

		/// <summary>
		/// True if the Ini File could not be opened or if a filename wasn't
		/// provided.
		/// </summary>
		private bool invalid = false;

		/// <summary>
		/// List of the warnings that occurred while reading the Ini File.
		/// </summary>
		private ArrayList conditions = new ArrayList();

		/// <summary>
		/// Master list of all the Ini Sections defined in this Ini File.
		/// </summary>
		private ArrayList sections = new ArrayList();


		/// <summary>
		/// Gets the name of the file.
		/// </summary>
		/// <value>The name of the file.</value>
		public string FileName
		{
			get { return this.fileName; }
		}

		/// <summary>
		/// Gets the name of the folder.
		/// </summary>
		/// <value>The name of the folder.</value>
		public string FolderName
		{
			get { return this.folderName; }
		}

		/// <summary>
		/// Gets the name of the base.
		/// </summary>
		/// <value>The name of the base.</value>
		public string BaseName
		{
			get { return this.baseName; }
		}

		/// <summary>
		/// Gets a value indicating whether this instance is invalid.
		/// </summary>
		/// <value><c>true</c> if invalid; otherwise, <c>false</c>.</value>
		public bool Invalid
		{
			get { return this.invalid; }
		}

		/// <summary>
		/// Gets the conditions.
		/// </summary>
		/// <value>The conditions.</value>
		public ArrayList Conditions
		{
			get { return this.conditions; }
		}

		/// <summary>
		/// Gets the sections.
		/// </summary>
		/// <value>The sections.</value>
		public ArrayList Sections
		{
			get { return this.sections; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="IniFile"/> class.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <param name="iniFormat">The ini format.</param>
		public IniFile(string name, IniFormat iniFormat)
		{
			this.Create(name, iniFormat);
		}

		/// <summary>
		/// Sets the name of the file, folder, and base name.
		/// </summary>
		/// <param name="name">filename and folder name</param>
		/// <param name="iniFormat">object with format information</param>
		public void Create(string name, IniFormat iniFormat)
		{
			// This throws for an empty or malformed path, so the constructor and Rename pass that
			// exception on to the caller.
			FileInfo fInfo = new FileInfo(name);

			this.fileName = name;
			this.folderName = fInfo.DirectoryName;

			// Find the Extension
			if (fInfo.Name.EndsWith(iniFormat.StripExtension))
			{
				// With StripExtension ".ini", "dev.ini" gives the base name "dev". A name without
				// that ending keeps its full file name.
				this.baseName = fInfo.Name.Substring(0, fInfo.Name.Length -
					iniFormat.StripExtension.Length);
			}
			else
			{
				this.baseName = fInfo.Name;
			}
		}

		/// <summary>
		/// Adds the condition.
		/// </summary>
		/// <param name="conditionDescription">Description of the condition.</param>
		/// <param name="line">Line.</param>
		private void AddCondition(string conditionDescription, int line)
		{
			// Stored as "description|lineNumber", for example "Invalid Pair.|12". Line 0 means no
			// particular line.
			string lineOut = conditionDescription + "|" +
				line.ToString(CultureInfo.InvariantCulture);
			this.conditions.Add(lineOut);
		}

		/// <summary>
		/// Reads the specified ini format.
		/// </summary>
		/// <param name="iniFormat">The ini format.</param>
		public void Read(IniFormat iniFormat)
		{
			string line;

			if (string.IsNullOrEmpty(this.fileName) == true)
			{
				this.AddCondition("Missing filename.", 0);
				this.invalid = true;
				return;
			}

			// The file must already exist. FileMode.Open throws if it does not, and Invalid is not
			// set in that case.
			FileStream filein = new FileStream(this.fileName,
				FileMode.Open, FileAccess.Read);

			TextReader tr = new StreamReader(filein);

			IniSection currentSection = null;
			int currentLine = 0;

			// Parse each line of the file
			while ((line = tr.ReadLine()) != null)
			{
				// Counting is 1-based and includes blank lines, so condition line numbers match
				// the line numbers in the file.
				++currentLine;

				// Skip empty lines
				if (line.Length == 0)
				{
					continue;
				}

				// Find the Sections
				string lineMod;

				lineMod = line;
				// Section characters are stripped from a copy only. Pair parsing below starts
				// again from the raw line with its own character set.
				lineMod = RemoveChars(lineMod, iniFormat.IllegalSectionChars);

				if (lineMod.Length != 0)
				{
					// This is not an else: the same line is also tested as a pair. A line can
					// therefore open a section and add a pair.
					if (IsSection(lineMod) == true)
					{
						string removeChars = "[]";
						// Trim strips every leading and trailing bracket, so "[[x]]" becomes the
						// section "x". Duplicate section names are all kept as separate entries.
						currentSection = new IniSection(lineMod.Trim(removeChars.ToCharArray()));
						this.sections.Add(currentSection);
					}

					// Find the Pairs
					lineMod = line;
					lineMod = RemoveChars(lineMod, iniFormat.IllegalParameterChars);

					if (lineMod.Length != 0)
					{
						if (IsPair(lineMod) == true)
						{
							string[] pair = SplitPair(lineMod, currentLine, iniFormat);

							if (pair != null)
							{
								if (currentSection == null)
								{
									// A pair before the first section is dropped and only recorded
									// as a condition.
									this.AddCondition("Pair without a section.", currentLine);
								}
								else
								{
									IniPair p = new IniPair(pair[0], pair[1]);
									currentSection.Pairs.Add(p);
								}
							}
						}
					}
				}
			}

			tr.Close();
			filein.Close();
			// This is reached only after the whole file has been read, so a successful Read clears
			// any earlier invalid state.
			this.invalid = false;
		}

		/// <summary>
		/// Removes the chars.
		/// </summary>
		/// <param name="line">The line.</param>
		/// <param name="illegalChars">The illegal chars.</param>
		/// <returns></returns>
		private static string RemoveChars(string line, char[] illegalChars)
		{
			foreach (char ch in illegalChars) {
				// Each character is removed wherever it appears, not only at the ends. The final
				// Trim then removes surrounding whitespace.
				line = line.Replace(ch.ToString(), "");
			}

			return line.Trim();
		}

		/// <summary>
		/// Determines whether the specified line is section.
		/// </summary>
		/// <param name="line">The line.</param>
		/// <returns>
		/// 	<c>true</c> if the specified line is section; otherwise, <c>false</c>.
		/// </returns>
		private static bool IsSection(string line)
		{
			// Verify Brackets
			if (line.IndexOf('[') != 0 || line.IndexOf(']') != line.Length - 1)
			{
				return false;
			}

			// Verify there isn't an empty section name
			if (line.Length < 3)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Determines whether the specified line is pair.
		/// </summary>
		/// <param name="line">The line.</param>
		/// <returns>
		/// 	<c>true</c> if the specified line is pair; otherwise, <c>false</c>.
		/// </returns>
		private static bool IsPair(string line)
		{
			// Verify there is an = sign
			if (line.IndexOf('=') == -1)
			{
				return false;
			}

			// Verify there isn't an empty pair
			if (line.Length < 3)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Splits the pair.
		/// </summary>
		/// <param name="line">The line.</param>
		/// <param name="currentLine">The current line.</param>
		/// <param name="iniFormat">The ini format.</param>
		/// <returns></returns>
		private string[] SplitPair(string line, int currentLine, IniFormat iniFormat)
		{
			// More than one '=' makes the line invalid. For example, "a=b=c" splits into three
			// parts and is rejected below.
			string[] colon = line.Split('=');
			string pairParam = IniFile.RemoveChars(colon[0], iniFormat.IllegalParameterChars);

			if (string.IsNullOrEmpty(pairParam) || colon.Length > 2)
			{
				this.AddCondition("Invalid Pair.", currentLine);
				return null;
			}

			// The value was already stripped of parameter characters along with the whole line,
			// and now value characters are removed as well.
			string pairValue = IniFile.RemoveChars(colon[1], iniFormat.IllegalValueChars);

			// An empty value is reported but still returned, so the pair is stored with an empty
			// value.
			if (string.IsNullOrEmpty(pairValue) == true)
			{
				this.AddCondition("Invalid Pair.", currentLine);
			}

			return new string[] { pairParam, pairValue };
		}
	}
}
