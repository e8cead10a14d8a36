/*
 * Holds the options for a LandXML import. FileName gives the cleaned file when CleanFileName is
 * non-empty and otherwise the selected file, so downstream readers pick up the output of namespace
 * cleanup.
 */
using System.Xml;

namespace Autodesk.CALNORO.Data.LandXml
{
    public class LandXmlParameters
    {
        public string SelectedFileName { get; set; }
        public string CleanFileName { get; set; }

        public string FileName
        {
            get
            {
                if (!string.IsNullOrEmpty(CleanFileName))
                {
                    return CleanFileName;
                }
                else
                {
                    return SelectedFileName;
                }
            }
        }

        public double DefaultElevation { get; set; }
        public bool ExportPointBag { get; set; }
        public XmlNamespaceManager NsManager { get; set; }
    }
}
