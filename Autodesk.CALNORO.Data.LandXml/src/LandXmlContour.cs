/*
 * Represents one surface contour as a list of 2D points at a single Elevation. Boundary3D gives
 * its extent, and CanBuild applies a minimum-size check.
 */
#region Using Directives

using Ignytion.Math.Core;
using Ignytion.Math.Geometry3D;

using System.Collections.Generic;

#endregion

namespace Autodesk.CALNORO.Data.LandXml {
    public class LandXmlContour : LandXmlElement {
        #region Properties

        public override LandXmlElementType ElementType {
            get { return LandXmlElementType.SurfaceContour; }
        }

        /// <summary>
        /// Applies only the 2D points to a new Boundary; Elevation is not passed in, and an empty
        /// point list gives null.
        /// </summary>
        public override Boundary Boundary3D {
            get {
                if (Points.Count == 0) {
                    return null;
                }

                var bound = new Boundary();
                foreach (Vec2D pt in Points) {
                    bound.Apply(pt);
                }
                return bound;
            }
        }

        /// <summary>
        /// Kept apart from the points; Clear leaves it unchanged.
        /// </summary>
        public double Elevation { get; set; }
        public List<Vec2D> Points { get; private set; }

        #endregion

        #region Constructor

        public LandXmlContour() {
            Initialize();
        }

        private void Initialize() {
            Points = new List<Vec2D>();
            base.Initialize();
        }

        #endregion

        #region Methods

        public override void Clear() {
            Points.Clear();
        }

        /// <summary>
        /// Any target needs two or more points; one point cannot form a contour line.
        /// </summary>
        public override bool CanBuild(LandXmlBuildTarget target) {
            return Points.Count >= 2;
        }

        #endregion
    }
}
