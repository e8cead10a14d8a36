/*
 * Holds descriptive text about the producing application, the author and the project of a LandXML
 * document, all kept as plain strings, and renders them as a readable multi-line dump. Nothing
 * here parses or validates the values, so timestamps, versions and URLs stay exactly as they were
 * assigned.
 */
#region Using Directives

using System.Text;

#endregion

namespace Autodesk.CALNORO.Data.LandXml {
    public class LandXmlApplication {
        #region Properties

        /// <summary>
        /// The application group; the timestamp is a string, so no date parsing or format check
        /// happens on assignment.
        /// </summary>
        public string AppName { get; set; }
        public string AppDescription { get; set; }
        public string AppVersion { get; set; }
        public string AppManufacturer { get; set; }
        public string AppManufacturerUrl { get; set; }
        public string AppTimeStamp { get; set; }

        /// <summary>
        /// The author group is set independently of the application group; any property may stay
        /// null.
        /// </summary>
        public string AuthorCreatedBy { get; set; }
        public string AuthorCreatedByEmail { get; set; }
        public string AuthorCompany { get; set; }
        public string AuthorCompanyUrl { get; set; }
        public string AuthorTimeStamp { get; set; }

        public string ProjectName { get; set; }
        public string ProjectDescription { get; set; }
        public string ProjectStateType { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Writes one "Label : value" line per property in declaration order, each ending in a bare
        /// \n. A null property prints as an empty value, so the result always has fourteen lines
        /// whatever is set.
        /// </summary>
        public string AsString() {
            var buildString = new StringBuilder();

            buildString.AppendFormat("AppName : {0}\n", AppName);
            buildString.AppendFormat("AppDescription : {0}\n", AppDescription);
            buildString.AppendFormat("AppVersion : {0}\n", AppVersion);
            buildString.AppendFormat("AppManufacturer : {0}\n", AppManufacturer);
            buildString.AppendFormat("AppManufacturerUrl : {0}\n", AppManufacturerUrl);
            buildString.AppendFormat("AppTimeStamp : {0}\n", AppTimeStamp);

            buildString.AppendFormat("AuthorCreatedBy : {0}\n", AuthorCreatedBy);
            buildString.AppendFormat("AuthorCreatedByEmail : {0}\n", AuthorCreatedByEmail);
            buildString.AppendFormat("AuthorCompany : {0}\n", AuthorCompany);
            buildString.AppendFormat("AuthorCompanyUrl : {0}\n", AuthorCompanyUrl);
            buildString.AppendFormat("AuthorTimeStamp : {0}\n", AuthorTimeStamp);

            buildString.AppendFormat("ProjectName : {0}\n", ProjectName);
            buildString.AppendFormat("ProjectDescription : {0}\n", ProjectDescription);
            buildString.AppendFormat("ProjectStateType : {0}\n", ProjectStateType);

            return buildString.ToString();
        }

        #endregion
    }
}
