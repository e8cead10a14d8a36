/*
 * Collects everything read from one LandXML document: the linear unit, the application header, a
 * shared name-to-coordinate point bag, the top-level point groups and the surface containers. The
 * flattening properties expose nested point groups and surfaces, with or without the selection
 * filter. ResolvePointReferences uses them to fill referenced coordinates of selected items from
 * PointBag.
 */
#region Using Directives

using Ignytion.Math.Core;

using System.Collections.Generic;
using System.Linq;

#endregion

namespace Autodesk.CALNORO.Data.LandXml {
    public class LandXmlContent {
        #region Properties

        public string LinearUnit { get; set; }

        public LandXmlApplication Application { get; private set; }
        /// <summary>
        /// Built with the default, case-sensitive comparer, while point groups upper-case a
        /// reference name before lookup, so entries are found only under upper-case keys.
        /// </summary>
        public IDictionary<string, Vec3D> PointBag { get; private set; }
        public List<LandXmlCgPoints> CgPoints { get; private set; }
        public List<LandXmlSurfaces> Surfaces { get; private set; }

        /// <summary>
        /// Each top-level group is added when selected and is followed by its selected descendants,
        /// so a selected nested group appears even under an unselected parent.
        /// </summary>
        public IList<LandXmlCgPoints> SelectedCgPoints {
            get {
                var cgList = new List<LandXmlCgPoints>();

                foreach (LandXmlCgPoints cg in CgPoints) {
                    if (cg.IsSelected) {
                        cgList.Add(cg);
                    }

                    cgList.AddRange(cg.SelectedCgPoints);
                }

                return cgList;
            }
        }

        /// <summary>
        /// Every top-level group followed by all of its descendants in pre-order, regardless of
        /// selection.
        /// </summary>
        public IList<LandXmlCgPoints> AllCgPoints {
            get {
                var cgList = new List<LandXmlCgPoints>();

                foreach (LandXmlCgPoints cg in CgPoints) {
                    cgList.Add(cg);
                    cgList.AddRange(cg.AllCgPoints);
                }

                return cgList;
            }
        }

        /// <summary>
        /// Flattens every container's surfaces in container order and keeps only the selected ones.
        /// </summary>
        public IList<LandXmlSurface> SelectedSurfaces {
            get {
                return Surfaces.SelectMany(sc => sc.Surfaces, (sc, s) => new { sc, s }).Where(b => b.s.IsSelected).Select(b => b.s).ToList();
            }
        }

        public IList<LandXmlSurface> AllSurfaces {
            get {
                // Every surface of every container, in container order.
                return Surfaces.SelectMany(sc => sc.Surfaces).ToList();
            }
        }

        #endregion

        #region Constructor

        public LandXmlContent() {
            Initialize();
        }

        private void Initialize() {
            Application = new LandXmlApplication();
            PointBag = new Dictionary<string, Vec3D>();
            CgPoints = new List<LandXmlCgPoints>();
            Surfaces = new List<LandXmlSurfaces>();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Replaces the header, the bag and the lists with new instances instead of clearing them,
        /// so references obtained earlier still hold the old data.
        /// </summary>
        public void Clear() {
            LinearUnit = null;
            Initialize();
        }

        /// <summary>
        /// The flattened list already holds nested selected groups, and each group also recurses
        /// into its own children that report references, so a group may be visited twice. The
        /// second visit finds its points already resolved and changes nothing.
        /// </summary>
        public void ResolvePointReferences() {
            // Go through each selected CgPoints first and resolve references
            foreach (LandXmlCgPoints cg in SelectedCgPoints.Where(p => p.HasPointReferences)) {
                cg.ResolvePointReferences(PointBag);
            }

            // Now go through each selected surface instance and resolve references
            foreach (LandXmlSurface s in Surfaces.SelectMany(sc => sc.Surfaces, (sc, s) => new { sc, s }).Where(b => b.s.HasPointReferences && b.s.IsSelected).Select(b => b.s)) {
                // Only surfaces that are both selected and reporting references reach here, each
                // resolved against the same bag.
                s.ResolvePointReferences(PointBag);
            }
        }

        #endregion
    }
}
