/*
 * Holds a name and code pair attached to breaklines and point groups, with a one-line text form.
 */
#region Using Directives


#endregion

namespace Autodesk.CALNORO.Data.LandXml {
    public class LandXmlFeature {
        #region Properties

        public string Name { get; set; }
        public string Code { get; set; }

        #endregion

        #region Constructor

        public LandXmlFeature() {
            // Do nothing
        }

        public LandXmlFeature(string name, string code) {
            Name = name;
            Code = code;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns one line ending in \n, and null values print as empty; for example, name Ridge
        /// and code R1 give "Name/Code : Ridge / R1".
        /// </summary>
        public string AsString() {
            return string.Format("Name/Code : {0} / {1}\n", Name, Code);
        }

        #endregion
    }
}
