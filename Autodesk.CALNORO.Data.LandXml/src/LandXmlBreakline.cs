/*
 * Represents one surface breakline as an ordered list of 3D points plus the features attached to
 * it. Boundary3D and CanBuild follow the same rules as the boundary element. AsString extends the
 * base dump with a feature table and a numbered point list.
 */
#region Using Directives

using Ignytion.Math.Core;
using Ignytion.Math.Geometry3D;

using System.Collections.Generic;
using System.Text;

#endregion

namespace Autodesk.CALNORO.Data.LandXml {
    public class LandXmlBreakline : LandXmlElement {
        #region Properties

        public override LandXmlElementType ElementType {
            get { return LandXmlElementType.SurfaceBreakline; }
        }

        /// <summary>
        /// Computed anew from the current points on each read. It is null when the list is empty,
        /// so callers must check before use.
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
        /// <summary>
        /// Features only affect the text dump; neither Boundary3D nor CanBuild looks at them.
        /// </summary>
        public List<LandXmlFeature> Features { get; private set; }

        #endregion

        #region Constructor

        public LandXmlBreakline() {
            Initialize();
        }

        private void Initialize() {
            Points = new List<Vec3D>();
            Features = new List<LandXmlFeature>();
            base.Initialize();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Empties both lists in place; base state such as Name, Parent and the selection flags is
        /// kept.
        /// </summary>
        public override void Clear() {
            Points.Clear();
            Features.Clear();
        }

        /// <summary>
        /// At least two points are needed whatever the target; features are not required.
        /// </summary>
        public override bool CanBuild(LandXmlBuildTarget target) {
            return Points.Count >= 2;
        }

        /// <summary>
        /// Starts from the base dump and appends sections. The point count line is always written,
        /// but the feature and point tables are left out when their lists are empty.
        /// </summary>
        public override string AsString() {
            var buildString = new StringBuilder(base.AsString());
            buildString.Append("\n----------------------- Breakline Element--------------------------------\n");
            buildString.AppendFormat("# Points              : {0}\n", Points.Count);

            if (Features.Count > 0) {
                buildString.Append("\n----------------------- Features ----------------------------------------\n");
                for (int fx = 0; fx < Features.Count; ++fx) {
                    buildString.AppendFormat("[{0}] : Name [{1}] Code [{2}]\n", fx, Features[fx].Name, Features[fx].Code);
                }
            }

            if (Points.Count > 0) {
                buildString.Append("\n----------------------- Points ------------------------------------------\n");
                for (int px = 0; px < Points.Count; ++px) {
                    // The index is zero-padded to eight digits, so point 12 prints as [00000012];
                    // the point itself is formatted by its own ToString.
                    buildString.AppendFormat("[{0:00000000}] : {1}\n", px, Points[px]);
                }
            }

            return buildString.ToString();
        }

        #endregion
    }
}
