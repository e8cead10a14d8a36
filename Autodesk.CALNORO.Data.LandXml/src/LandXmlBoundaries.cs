/*
 * Groups the boundary elements of a surface in one list and reports its own element type for the
 * group.
 */
#region Using Directives

using System.Collections.Generic;

#endregion

namespace Autodesk.CALNORO.Data.LandXml {
    public class LandXmlBoundaries : LandXmlElement {
        #region Properties

        public override LandXmlElementType ElementType {
            get { return LandXmlElementType.SurfaceBoundaries; }
        }

        /// <summary>
        /// Created once in Initialize with a private setter, so callers can add and remove items
        /// but cannot replace the list.
        /// </summary>
        public List<LandXmlBoundary> Boundaries { get; private set; }

        #endregion

        #region Constructor

        public LandXmlBoundaries() {
            Initialize();
        }

        private void Initialize() {
            Boundaries = new List<LandXmlBoundary>();
            base.Initialize();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Clears each boundary's points before emptying the list, so boundary objects still
        /// referenced elsewhere are left empty too.
        /// </summary>
        public override void Clear() {
            foreach (LandXmlBoundary bdy in Boundaries) {
                bdy.Clear();
            }
            Boundaries.Clear();
        }

        #endregion
    }
}
