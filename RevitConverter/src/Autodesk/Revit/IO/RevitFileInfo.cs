/*
 * Reads worksharing state, user, central path, saved-in release and save language from the
 * BasicFileInfo stream of an RVT compound file without loading the model. Extract opens the file
 * as root storage, copies that stream into memory, then parses the bytes in a fixed order whose
 * later fields depend on a leading format version. Failures, from a missing file to a short or
 * malformed stream, are reported as a null result, and the storage is closed without committing.
 */
using System;
using System.IO;

namespace Autodesk.Revit.IO
{
    public class RevitFileInfo
    {
        ///<summary>
        /// If the revit file is in collaboration mode is true
        ///</summary>
        public bool IsWorkshared { get { return m_isWorkshared; } }
        ///<summary>
        ///If true, then the file is a local copy of a workshared model.
        ///</summary> 
        public bool IsLocal { get { return m_isLocal; } }

        ///<summary>
        ///If true, then the file is the central model.
        ///</summary> 
        public bool IsCentral { get { return m_isCentral; } }

        ///<summary>
        ///If true, then the file is a newly created local copy.
        ///</summary> 
        public bool IsCreatedLocal { get { return m_isCreatedLocal; } }

        ///<summary>
        ///If true, then the worksharing state is in progress.
        ///</summary> 
        public bool IsInProgress { get { return m_isInProgress; } }


        public string CentralPath { get { return m_centralPath; } }

        public string Username { get { return m_username; } }

        public string SavedInVersion { get { return m_savedInVersion; } }
        public Language LanguageWhenSaved { get { return m_languageWhenSaved; } }


        /// <summary>
        /// Extract portions of the RVT file without running the Revit application
        /// </summary>
        public static RevitFileInfo Extract(string filePath)
        {
            return ReadFromRVTFile(filePath);
        }

        private static RevitFileInfo ReadFromRVTFile(string rvtFilePath)
        {
            // A missing file or an unusable path gives null before any storage is opened.
            if (!File.Exists(rvtFilePath))
            {
                return null;
            }

            StorageMode fileMode = StorageMode.ShareExclusive;

            OleRootStorage oleRoot = new OleRootStorage();
            // The 8192 capacity is only a starting size; the stream grows to fit the whole
            // exported stream.
            MemoryStream memStream = new MemoryStream(8192);

            RevitFileInfo rfi = null;
            try
            {
                if (!oleRoot.Open(rvtFilePath, ((int)fileMode)))
                {
                    return null;
                }

                // The stream is opened with the same share-exclusive mode as the file and is
                // disposed by the Close in finally, not here.
                OleStream BasicFileInfoStream = oleRoot.OpenStream("BasicFileInfo", fileMode);
                if (!BasicFileInfoStream.Export(memStream))
                {
                    return null;
                }

                rfi = ReadFromStreamFile(memStream);
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                // Runs on the early-return paths too, releasing the stream and storage; false
                // means nothing is committed.
                oleRoot.Close(false);
            }

            return rfi;
        }

        private static RevitFileInfo ReadFromStreamFile(MemoryStream memStream)
        {
            RevitFileInfo rfi = new RevitFileInfo();

            // The reader's encoding only affects char reads, which are not used; ReadString
            // decodes UTF-16 itself.
            using (System.IO.BinaryReader br = new System.IO.BinaryReader(memStream, System.Text.Encoding.Unicode))
            {
                try
                {
                    // Layout version: every field up to the three strings is read for all
                    // versions, and each later block is read only when the version reaches its
                    // threshold.
                    int version = br.ReadInt32();

                    bool isWorkshared = br.ReadBoolean();
                    WorksharingState workSharingStatus = (WorksharingState)br.ReadByte();
                    rfi.m_isWorkshared = isWorkshared;
                    // All four state flags are false for a non-workshared file whatever the state
                    // byte holds, and each one needs the state byte to match its own named state.
                    rfi.m_isLocal = isWorkshared && workSharingStatus == WorksharingState.WS_Local;
                    rfi.m_isCentral = isWorkshared && workSharingStatus == WorksharingState.WS_Central;
                    rfi.m_isCreatedLocal = isWorkshared && workSharingStatus == WorksharingState.WS_CreatedLocal;
                    rfi.m_isInProgress = isWorkshared && workSharingStatus == WorksharingState.WS_InProgress;

                    rfi.m_username = ReadString(br);
                    rfi.m_centralPath = ReadString(br);
                    rfi.m_savedInVersion = FindReleaseName(ReadString(br));

                    // Files below version 6 carry no language, so Unknown stays.
                    rfi.m_languageWhenSaved = Language.Unknown;

                    //following fields only have value in the higher files 
                    if (version >= 1)
                    {
                        // Version-gated fields other than the language are read only to advance
                        // past them and are then discarded.
                        ReadString(br);
                    }

                    if (version >= 3)
                    {
                        int buildVersion = br.ReadInt32();
                    }

                    if (version >= 4)
                    {
                        bool fileVersionTest = br.ReadBoolean();
                    }

                    if (version >= 5)
                    {
                        // A version-5 or later file whose GUID text does not parse throws here, so
                        // the whole read returns null.
                        Guid documentGuid = new Guid(ReadString(br));
                    }

                    if (version >= 6)
                    {
                        string language = ReadString(br);
                        rfi.m_languageWhenSaved = ConvertLanguageToType(language);
                    }

                    if (version >= 7)
                    {
                        bool contentsLanguageCorrectForLanguageIndicator = br.ReadBoolean();
                    }
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    return null;
                }
                finally
                {
                    memStream.Close();
                    br.Close();
                }
            }

            return rfi;
        }

        private static string ReadString(BinaryReader reader)
        {
            // Strings are an Int32 character count followed by two bytes per character. A count of
            // 3 reads 6 bytes, and a zero or negative count reads nothing and gives an empty
            // string.
            int charCount = reader.ReadInt32();

            if (charCount > 0)
            {
                // If fewer bytes remain than requested, ReadBytes returns what is left instead of
                // throwing, so a cut-off string comes back shorter.
                byte[] bytes = reader.ReadBytes(2 * charCount);
                return new string(System.Text.Encoding.Unicode.GetChars(bytes));
            }

            return string.Empty;
        }

        // format the result
        private static string FindReleaseName(string savedInVersion)
        {
            // Keeps the text before the first "(" and drops the one character just before it. For
            // "Release 1 (build)" the "(" is at index 10, so Substring(0, 9) gives "Release 1".
            string releaseSymbol = "(";
            if (savedInVersion.Contains(releaseSymbol))
            {
                int removeLength = savedInVersion.IndexOf(releaseSymbol) - 1;
                return savedInVersion.Substring(0, removeLength);
            }

            return savedInVersion;
        }

        /// <summary>
        /// Matches three-letter codes case-insensitively under the current culture; any other text,
        /// including empty, maps to Unknown.
        /// </summary>
        private static Language ConvertLanguageToType(string language)
        {
            if (String.Compare(language, "CHS", true) == 0)
            {
                return Language.Chinese_Simplified;
            }

            if (String.Compare(language, "CHT", true) == 0)
            {
                return Language.Chinese_Traditional;
            }

            if (String.Compare(language, "CSY", true) == 0)
            {
                return Language.Czech;
            }

            if (String.Compare(language, "DEU", true) == 0)
            {
                return Language.German;
            }

            if (String.Compare(language, "ENU", true) == 0)
            {
                return Language.English_USA;
            }

            if (String.Compare(language, "ESP", true) == 0)
            {
                return Language.Spanish;
            }

            if (String.Compare(language, "FRA", true) == 0)
            {
                return Language.French;
            }

            if (String.Compare(language, "HUN", true) == 0)
            {
                return Language.Hungarian;
            }

            if (String.Compare(language, "ITA", true) == 0)
            {
                return Language.Italian;
            }

            if (String.Compare(language, "JPN", true) == 0)
            {
                return Language.Japanese;
            }

            if (String.Compare(language, "KOR", true) == 0)
            {
                return Language.Korean;
            }

            if (String.Compare(language, "PLK", true) == 0)
            {
                return Language.Polish;
            }

            if (String.Compare(language, "PTB", true) == 0)
            {
                return Language.Brazilian_Portuguese;
            }

            if (String.Compare(language, "RUS", true) == 0)
            {
                return Language.Russian;
            }

            if (String.Compare(language, "NLD", true) == 0)
            {
                return Language.Dutch;
            }

            return Language.Unknown;
        }

        /// <summary>
        /// Set only by ReadFromStreamFile; a returned instance is never modified afterward.
        /// </summary>
        private bool m_isWorkshared;
        private bool m_isLocal;
        private bool m_isCentral;
        private bool m_isCreatedLocal;
        private bool m_isInProgress;
        private string m_username;
        private string m_centralPath;
        private string m_savedInVersion;
        private Language m_languageWhenSaved;
    }
}
