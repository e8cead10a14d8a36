using Autodesk.Revit.IO;

namespace RevitConverter
{
    public static class RevitFileUtility
    {
        /// <summary>
        /// The release the file was saved in ("2019"), read from its header without the engine; null when
        /// the header cannot be read.
        /// </summary>
        public static string GetRevitFileVersion(string path)
        {
            return RevitFileInfo.Extract(path)?.SavedInVersion;
        }
    }
}
