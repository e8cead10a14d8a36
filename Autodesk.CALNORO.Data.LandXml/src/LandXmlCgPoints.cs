/*
 * Represents a group of coordinate points that may contain further groups, forming a tree. Points
 * can name other points instead of holding coordinates, and ResolvePointReferences fills those
 * from a shared name-to-coordinate dictionary, walking down into child groups that report
 * references. The point count and the build check treat unresolved references as absent.
 * SelectedCgPoints and AllCgPoints flatten the tree of child groups, leaving this instance itself
 * out.
 */
#region Using Directives

using Ignytion.Math.Core;
using Ignytion.Math.Geometry3D;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

#endregion

namespace Autodesk.CALNORO.Data.LandXml {
    public class LandXmlCgPoints : LandXmlElement {
        #region Properties

        public override LandXmlElementType ElementType {
            get { return LandXmlElementType.CgPoints; }
        }

        /// <summary>
        /// True if any own point names a reference or, recursively, any child group does. Resolved
        /// references still count, so this stays true after resolution.
        /// </summary>
        public override bool HasPointReferences {
            get {
                return Points.Any(p => p.HasPointReference) || CgPoints.Any(p => p.HasPointReferences);
            }
        }

        /// <summary>
        /// Looks only at this group's own points, not at child groups. It is true while any
        /// referenced point has not yet been found.
        /// </summary>
        public override bool HasUnresolvedPointReferences {
            get {
                return Points.Any(p => p.HasPointReference && !p.PointRefFound);
            }
        }

        public string Code { get; set; }
        /// <summary>
        /// Stored as assigned; nothing in this class compares it with ActualPointCount.
        /// </summary>
        public int ExpectedPointCount { get; set; }

        /// <summary>
        /// Counts usable points: plain points plus references already found. For three points (one
        /// plain, one found reference, one unfound reference) the result is 2. Points in child
        /// groups are not counted.
        /// </summary>
        public int ActualPointCount {
            get {
                int count = 0;
                foreach (LandXmlCgPoint pt in Points) {
                    if (!pt.HasPointReference) { count++; } else if (pt.PointRefFound) { count++; }
                }
                return count;
            }
        }

        public List<LandXmlFeature> Features { get; private set; }
        public List<LandXmlCgPoint> Points { get; private set; }
        /// <summary>
        /// Unlike Features and Points, this list has a public setter, so callers may replace it
        /// after construction.
        /// </summary>
        public List<LandXmlCgPoints> CgPoints { get; set; }

        /// <summary>
        /// Walks child groups depth first. A child is added when selected and is followed by its
        /// own selected descendants, so a selected grandchild appears even when its parent is not
        /// selected. This group itself never appears in the result.
        /// </summary>
        public IList<LandXmlCgPoints> SelectedCgPoints {
            get {
                var cgList = new List<LandXmlCgPoints>();

                foreach (LandXmlCgPoints cg in CgPoints) {
                    if (cg.IsSelected) {
                        cgList.Add(cg);
                    }

                    foreach (LandXmlCgPoints cgChild in cg.SelectedCgPoints) {
                        cgList.Add(cgChild);
                    }
                }

                return cgList;
            }
        }

        /// <summary>
        /// Same walk as SelectedCgPoints without the selection test, giving every descendant group
        /// in pre-order. For children A (holding A1) and B, the order is A, A1, B.
        /// </summary>
        public IList<LandXmlCgPoints> AllCgPoints {
            get {
                var cgList = new List<LandXmlCgPoints>();

                foreach (LandXmlCgPoints cg in CgPoints) {
                    cgList.Add(cg);

                    foreach (LandXmlCgPoints cgChild in cg.AllCgPoints) {
                        cgList.Add(cgChild);
                    }
                }

                return cgList;
            }
        }

        /// <summary>
        /// Applies the Coordinate of every own point, resolved or not. Child groups are not
        /// included, and an empty point list gives null.
        /// </summary>
        public override Boundary Boundary3D {
            get {
                if (Points.Count == 0) {
                    return null;
                }

                var bound = new Boundary();
                foreach (LandXmlCgPoint pt in Points) {
                    bound.Apply(pt.Coordinate);
                }
                return bound;
            }
        }

        #endregion

        #region Constructor

        public LandXmlCgPoints() {
            Initialize();
        }

        /// <summary>
        /// All three lists are created before the base setup, so none is null right after
        /// construction.
        /// </summary>
        private void Initialize() {
            Features = new List<LandXmlFeature>();
            CgPoints = new List<LandXmlCgPoints>();
            Points = new List<LandXmlCgPoint>();

            base.Initialize();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Makes one pass and skips points already found, so a repeated call only fills references
        /// whose names have since appeared in the bag.
        /// </summary>
        public void ResolvePointReferences(IDictionary<string, Vec3D> pointBag) {
            // First, resolve instance point references
            foreach (LandXmlCgPoint pt in Points) {
                // Have a point reference and haven't resolved it yet?
                if (pt.HasPointReference && !pt.PointRefFound) {
                    // The reference name is upper-cased with the invariant culture before lookup.
                    // A key stored in mixed case is therefore found only if the dictionary's
                    // comparer ignores case.
                    string refName = pt.PointRefName.ToUpperInvariant();
                    if (pointBag.ContainsKey(refName)) {
                        // Use whatever existing name this pt has, revert to point ref name if never set
                        if (string.IsNullOrEmpty(pt.Name)) {
                            pt.Name = pt.PointRefName;
                        }
                        // A point whose reference name is missing from the bag skips this block
                        // and keeps PointRefFound false.
                        pt.Coordinate = pointBag[refName];
                        pt.PointRefFound = true;
                    }
                }
            }

            // Resolve child CgPoints instances with point references
            foreach (LandXmlCgPoints sub in CgPoints.Where(p => p.HasPointReferences)) {
                // Only children whose HasPointReferences is true get here, and each repeats the
                // pass on its own points and then on its descendants.
                sub.ResolvePointReferences(pointBag);
            }
        }

        /// <summary>
        /// Empties this group's own lists in place. Child groups are dropped from the list without
        /// being cleared themselves, and Code and ExpectedPointCount are kept.
        /// </summary>
        public override void Clear() {
            Points.Clear();
            Features.Clear();
            if (CgPoints != null) { CgPoints.Clear(); }
        }

        /// <summary>
        /// The target is ignored. One usable point, plain or resolved, is enough, while a group
        /// holding only unresolved references cannot build.
        /// </summary>
        public override bool CanBuild(LandXmlBuildTarget target) {
            return ActualPointCount != 0;
        }

        /// <summary>
        /// Extends the base dump with counts, reference state and the build check for both targets.
        /// Optional feature and point tables follow in the breakline layout.
        /// </summary>
        public override string AsString() {
            var buildString = new StringBuilder(base.AsString());
            buildString.Append("\n----------------------- CgPoints Element --------------------------------\n");
            buildString.AppendFormat("# Features            : {0}\n", Features.Count);
            buildString.AppendFormat("# CgPoints            : {0}\n", CgPoints.Count);
            buildString.AppendFormat("# Points              : {0}\n", Points.Count);
            buildString.AppendFormat("# Expected Points     : {0}\n", ExpectedPointCount);
            buildString.AppendFormat("Code                  : {0}\n", Code);
            buildString.AppendFormat("Has Point Refs        : {0}\n", HasPointReferences);
            buildString.AppendFormat("Has Unres Point Refs  : {0}\n", HasUnresolvedPointReferences);
            buildString.AppendFormat("CanBulid C3D / DVSP   : {0} / {1}\n", CanBuild(LandXmlBuildTarget.AutodeskCivil3D), CanBuild(LandXmlBuildTarget.Dynamite));

            if (Features.Count > 0) {
                buildString.Append("\n----------------------- Features ----------------------------------------\n");
                for (int fx = 0; fx < Features.Count; ++fx) {
                    buildString.AppendFormat("[{0}] : Name [{1}] Code [{2}]\n", fx, Features[fx].Name, Features[fx].Code);
                }
            }

            if (Points.Count > 0) {
                buildString.Append("\n----------------------- Points ------------------------------------------\n");
                for (int px = 0; px < Points.Count; ++px) {
                    LandXmlCgPoint pt = Points[px];
                    buildString.AppendFormat("[{0:00000000}] : Name [{1}] Desc [{2}] Code [{3}] : {4}\n", px, pt.Name, pt.Description, pt.Code, pt.Coordinate);
                    // A second line per point shows its reference state, so unresolved references
                    // can be read next to their names.
                    buildString.AppendFormat("           : HasPR [{0}] PRName [{1}] PRFound [{2}]\n", pt.HasPointReference, pt.PointRefName, pt.PointRefFound);
                }
            }

            return buildString.ToString();
        }

        #endregion
    }
}
