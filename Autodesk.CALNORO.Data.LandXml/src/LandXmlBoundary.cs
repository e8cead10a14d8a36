/*
 * Represents one surface boundary as an ordered list of 3D points. Boundary3D gives its extent,
 * and CanBuild applies a minimum-size check.
 */
#region Using Directives

using Ignytion.Math.Core;
using Ignytion.Math.Geometry3D;

using System.Collections.Generic;

#endregion

namespace Autodesk.CALNORO.Data.LandXml {
    public class LandXmlBoundary : LandXmlElement {
        #region Properties

        public override LandXmlElementType ElementType {
            get { return LandXmlElementType.SurfaceBoundary; }
        }

        /// <summary>
        /// Rebuilt on every read by applying each point to a fresh Boundary. Returns null rather
        /// than an empty Boundary when there are no points.
        /// </summary>
        public override Boundary Boundary3D {
            get {
                if (Points.Count == 0) {
                    return null;
                }

                var bound = new Boundary();
                foreach (Vec3D pt in Points) {
                    bound.Apply(pt);
                }
                return bound;
            }
        }

        public List<Vec3D> Points { get; private set; }

        #endregion

        #region Constructor

        public LandXmlBoundary() {
            Initialize();
        }

        /// <summary>
        /// Creates the point list before the base setup, so Points is never null after
        /// construction.
        /// </summary>
        private void Initialize() {
            Points = new List<Vec3D>();
            base.Initialize();
        }

        #endregion

        #region Methods

        public override void Clear() {
            Points.Clear();
        }

        /// <summary>
        /// The target is ignored: two points are enough for any target, and zero or one point is
        /// rejected.
        /// </summary>
        public override bool CanBuild(LandXmlBuildTarget target) {
            return Points.Count >= 2;
        }

        #endregion
    }
}
