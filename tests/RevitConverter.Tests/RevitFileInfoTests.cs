/*
 * Checks RevitFileInfo.Extract against headers written by ModelFile. It covers the flags, user,
 * central path, saved-in version and language of a workshared central file, and how the
 * worksharing state and language code are read for several combinations. It also checks that a
 * file without a readable BasicFileInfo record yields null instead of an exception. Each test uses
 * its own file in the temp folder, deleted afterwards.
 */
using System.IO;
using Autodesk.Revit.IO;
using NUnit.Framework;

namespace RevitConverter.Tests
{
    public class RevitFileInfoTests
    {
        private string file;

        [SetUp]
        public void SetUp() { file = Path.Combine(Path.GetTempPath(), "rfi_" + TestContext.CurrentContext.Test.ID + ".rvt"); }

        [TearDown]
        public void TearDown() { File.Delete(file); }

        [Test]
        public void Extract_ReadsTheHeaderOfAWorksharedCentralFile()
        {
            ModelFile.Write(file, true, (byte)WorksharingState.WS_Central, "anna", @"\\server\central.rvt", "2019 (Build: 19.0.0.405)", "DEU");

            var info = RevitFileInfo.Extract(file);

            Assert.That(info.IsWorkshared && info.IsCentral && !info.IsLocal && !info.IsCreatedLocal && !info.IsInProgress);
            Assert.That(info.Username, Is.EqualTo("anna"));
            Assert.That(info.CentralPath, Is.EqualTo(@"\\server\central.rvt"));
            Assert.That(info.SavedInVersion, Is.EqualTo("2019"));
            // Language codes map to Language values, here DEU to German.
            Assert.That(info.LanguageWhenSaved, Is.EqualTo(Language.German));
            Assert.That(RevitFileUtility.GetRevitFileVersion(file), Is.EqualTo("2019"));
        }

        /// <summary>
        /// In the first case the state says local but the file is not workshared, so IsLocal stays
        /// false, and the code XXX gives Language.Unknown; the second case shows that lowercase
        /// "jpn" still matches.
        /// </summary>
        [TestCase(false, WorksharingState.WS_Local, false, Language.Unknown, "XXX")]
        [TestCase(true, WorksharingState.WS_Local, true, Language.Japanese, "jpn")]
        [TestCase(true, WorksharingState.WS_CreatedLocal, false, Language.Brazilian_Portuguese, "PTB")]
        public void Extract_StateCountsOnlyWhenWorkshared_LanguageCodeIgnoresCase(bool workshared, WorksharingState state, bool local, Language language, string code)
        {
            ModelFile.Write(file, workshared, (byte)state, "u", "", "2020", code);

            var info = RevitFileInfo.Extract(file);

            Assert.That(info.IsWorkshared, Is.EqualTo(workshared));
            Assert.That(info.IsLocal, Is.EqualTo(local));
            Assert.That(info.IsCreatedLocal, Is.EqualTo(workshared && state == WorksharingState.WS_CreatedLocal));
            Assert.That(info.SavedInVersion, Is.EqualTo("2020"));
            Assert.That(info.LanguageWhenSaved, Is.EqualTo(language));
        }

        [Test]
        public void Extract_GivesNullWithoutAReadableHeader()
        {
            ModelFile.WriteStream(file, "Contents", new byte[] { 1, 2, 3 });
            Assert.That(RevitFileInfo.Extract(file), Is.Null, "no BasicFileInfo stream");

            // Three bytes are too few for the record, so reading it fails part way.
            ModelFile.WriteStream(file, "BasicFileInfo", new byte[] { 7, 0, 0 });
            Assert.That(RevitFileInfo.Extract(file), Is.Null, "truncated record");

            // Replaces the compound file with plain text.
            File.WriteAllText(file, "not a compound file");
            Assert.That(RevitFileInfo.Extract(file), Is.Null, "not a compound file");

            Assert.That(RevitFileInfo.Extract(file + ".missing"), Is.Null, "missing file");
        }
    }
}
