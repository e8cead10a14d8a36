/*
 * Tests IniBase against three small files written to a fresh temporary folder before each test and
 * deleted after it: dev.ini and prod.ini at the top, and test.ini in a subfolder. Each test first
 * loads the folder with ReadFromFolder. It then queries the loaded data by short file name or full
 * path, and some queries are limited to one folder. prod.ini holds faulty lines so the parse
 * conditions can be checked.
 */
using System;
using System.IO;
using NUnit.Framework;
using ObreRel.Core.Extensions;

namespace ObreRel.Core.Extensions.Tests
{
	[TestFixture]
	public class IniBaseTests
	{
		private string folder;
		private IniBase ini;

		[SetUp]
		public void SetUp()
		{
			// A new GUID per run keeps tests from sharing a folder or meeting leftover files.
			folder = Path.Combine(Path.GetTempPath(), "ini-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(folder, "sub"));
			File.WriteAllText(Path.Combine(folder, "dev.ini"), "[Main]\nName=dev\nColor=Red\n[Extra]\nKey=1\n");
			File.WriteAllText(Path.Combine(folder, "prod.ini"), "Orphan=1\n[Main]\nName=prod\nColor=red\nSize=\na=b=c\n");
			File.WriteAllText(Path.Combine(folder, "sub", "test.ini"), "[Main]\nName=test\nColor=Blue\n");
			ini = new IniBase();
		}

		[TearDown]
		public void TearDown()
		{
			Directory.Delete(folder, true);
		}

		[Test]
		public void ReadFromFolderParsesSectionsPairsAndConditions()
		{
			// A folder that does not exist yields -1; the real one yields 3 here, so test.ini in
			// sub is read when the last argument is true.
			Assert.AreEqual(-1, ini.ReadFromFolder(Path.Combine(folder, "none"), "*.ini", "", "", "", ".ini", false));
			Assert.AreEqual(3, ini.ReadFromFolder(folder, "*.ini", "", "", "", ".ini", true));

			// File, section and key names match without regard to case.
			Assert.AreEqual("dev", ini.GetValue("DEV", "main", "name"));
			CollectionAssert.AreEqual(new[] { "Main", "Extra" }, ini.GetSections("dev"));
			// Size is kept as a parameter though its value is empty, while the "a=b=c" line adds
			// no parameter.
			CollectionAssert.AreEqual(new[] { "Name", "Color", "Size" }, ini.GetParameters("prod", "Main"));
			// The folder path with a trailing slash counts 2, so test.ini in sub is not included.
			Assert.AreEqual(2, ini.GetCount(folder + "/"));
			Assert.IsNull(ini.GetValue("dev", "Main", "Missing"));
			// The pair before any section, the empty value and the double '=' are reported with their lines.
			CollectionAssert.AreEqual(new[] { "Pair without a section.|1", "Invalid Pair.|5", "Invalid Pair.|6" },
				ini.GetConditions("prod"));
		}

		[Test]
		public void FullNamesFindFilesAndCrossFileQueriesFilterByFolder()
		{
			ini.ReadFromFolder(folder, "*.ini", "", "", "", ".ini", true);
			string devFile = Path.Combine(folder, "dev.ini");

			Assert.AreEqual("Red", ini.GetValue(devFile, "Main", "Color"));
			// With a folder given, only files directly in it are considered, so test.ini is left
			// out; prod counts as missing Size because its value is empty.
			CollectionAssert.AreEquivalent(new[] { "dev", "prod" }, ini.GetMissingValues(folder, "Main", "Size"));
			// A null folder covers every loaded file.
			CollectionAssert.AreEquivalent(new[] { "prod", "test" }, ini.GetMissingValues(null, "Extra", "Key"));
			// Values match without regard to case, so "RED" finds both Red and red.
			CollectionAssert.AreEquivalent(new[] { "dev", "prod" }, ini.GetBySectionPair(folder, "Main", "Color", "RED"));
			// Red and red collapse into one unique value, and the spelling Red is the one kept.
			CollectionAssert.AreEquivalent(new[] { "Red", "Blue" }, ini.GetUniqueValues(null, "Main", "Color"));
			CollectionAssert.AreEquivalent(new[] { "Blue" }, ini.GetUniqueValues(Path.Combine(folder, "sub"), "Main", "Color"));
		}

		[Test]
		public void RenameAndCopyNeedFullNamesAndEditsStayInMemory()
		{
			ini.ReadFromFolder(folder, "*.ini", "", "", "", ".ini", false);
			string devFile = Path.Combine(folder, "dev.ini");
			string copyFile = Path.Combine(folder, "copy.ini");

			// A short name is not enough to rename; Rename and Copy take full paths.
			Assert.IsFalse(ini.Rename("dev", "other"));
			Assert.IsTrue(ini.Copy(devFile, copyFile));
			// The copy can be found by its short name at once, though no file is written, as the
			// later File.Exists check shows.
			Assert.AreEqual("dev", ini.GetValue("copy", "Main", "Name"));
			Assert.IsTrue(ini.Rename(copyFile, Path.Combine(folder, "renamed.ini")));
			Assert.AreEqual("dev", ini.GetValue("renamed", "Main", "Name"));

			// SetValue can create a new section and key; the change touches only the renamed
			// entry, not the dev entry it was copied from.
			Assert.IsTrue(ini.SetValue("renamed", "New", "Key", "v"));
			Assert.AreEqual("v", ini.GetValue("renamed", "New", "Key"));
			Assert.IsNull(ini.GetValue("dev", "New", "Key"));
			Assert.IsFalse(File.Exists(copyFile));

			// Remove succeeds once, then returns false because the entry is gone.
			Assert.IsTrue(ini.Remove("renamed"));
			Assert.IsFalse(ini.Remove("renamed"));
			ini.Clear();
			Assert.AreEqual(0, ini.GetCount(null));
		}

		[Test]
		public void TimestampsHaveNineDollarSeparatedFields()
		{
			// GetTime(true) joins nine fields with '$'. The asserts fix field 2 as the year, 6 as
			// the day of week (Sunday is 0), 7 as the zero-based day of the year and 8 as "0"; on
			// 1 January, for example, field 7 is "0".
			string[] now = Utils.GetTime(true).Split('$');
			DateTime utc = DateTime.UtcNow;
			Assert.AreEqual(9, now.Length);
			Assert.AreEqual(utc.Year.ToString(), now[2]);
			Assert.AreEqual(((int)utc.DayOfWeek).ToString(), now[6]);
			Assert.AreEqual((utc.DayOfYear - 1).ToString(), now[7]);
			Assert.AreEqual("0", now[8]);

			string file = Path.Combine(folder, "dev.ini");
			File.SetLastWriteTimeUtc(file, new DateTime(2020, 3, 4, 5, 6, 7, DateTimeKind.Utc));
			// For a file the string holds day, month, year, hour, minute and second, then three
			// empty fields, so the time set above gives "4$3$2020$5$6$7$$$"; a missing file gives
			// null.
			Assert.AreEqual("4$3$2020$5$6$7$$$", FileUtils.GetFileLastWriteTime(file, true));
			Assert.IsNull(FileUtils.GetFileLastWriteTime(file + ".missing", true));
		}
	}
}
