/*
 * Groups the contour elements of a surface in one list and reports its own element type for the
 * group.
 */
#region Using Directives

using System.Collections.Generic;

#endregion

namespace Autodesk.CALNORO.Data.LandXml {
    public class LandXmlContours : LandXmlElement {
        #region Properties

        public override LandXmlElementType ElementType {
            get { return LandXmlElementType.SurfaceContours; }
        }

        /// <summary>
        /// Created once in Initialize with a private setter, so only its contents change.
        /// </summary>
        public List<LandXmlContour> Contours { get; private set; }

        #endregion

        #region Constructor

        public LandXmlContours() {
            Initialize();
        }

        private void Initialize() {
            Contours = new List<LandXmlContour>();
            base.Initialize();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Clears each contour's points first and then empties the list; contours held elsewhere
        /// keep their Elevation but lose their points.
        /// </summary>
        public override void Clear() {
            foreach (LandXmlContour con in Contours) {
                con.Clear();
            }
            Contours.Clear();
        }

        #endregion
    }
}
