/*
 * Holds one named coordinate point that either carries its own coordinate or names another point
 * whose coordinate is filled in later. The reference form leaves Coordinate unset until resolution
 * assigns a value and sets PointRefFound.
 */
#region Using Directives

using Ignytion.Math.Core;


#endregion

namespace Autodesk.CALNORO.Data.LandXml {
    public class LandXmlCgPoint {
        #region Properties

        public string Name { get; set; }
        public string Description { get; set; }
        public string Code { get; set; }
        public Vec3D Coordinate { get; set; }
        public string PointRefName { get; set; }

        /// <summary>
        /// Set by point-reference resolution once the named point was found in the bag; it has no
        /// meaning when there is no reference.
        /// </summary>
        public bool PointRefFound { get; set; }

        /// <summary>
        /// A null or empty reference name means the point stands on its own coordinate.
        /// </summary>
        public bool HasPointReference {
            get { return !string.IsNullOrEmpty(PointRefName); }
        }

        #endregion

        #region Constructor

        public LandXmlCgPoint() {
            // Do nothing
        }

        public LandXmlCgPoint(string name, string description, string code, string pointRefName) {
            Name = name;
            Description = description;
            Code = code;
            PointRefName = pointRefName;
        }

        public LandXmlCgPoint(string name, string description, string code, Vec3D coordinate) {
            Name = name;
            Description = description;
            Code = code;
            Coordinate = coordinate;
        }

        #endregion
    }
}
