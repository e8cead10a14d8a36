/*
 * Models one surface of a LandXML file: its points, triangular faces, features, and grouped
 * boundaries, breaklines and contours, with counts and flags derived from them on each read.
 * Points may carry a reference name instead of a coordinate. ResolvePointReferences fills those
 * from a shared point dictionary, and ActualPointCount, HasUnresolvedPointReferences and CanBuild
 * all read the result, so resolution belongs before a build check. The All and Selected properties
 * flatten the grouped collections into new lists, and AsString writes every part as a text dump.
 * Clear empties the nested collections before the lists that hold them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Ignytion.Math.Core;
using Ignytion.Math.Geometry3D;

namespace Autodesk.CALNORO.Data.LandXml
{
    public class LandXmlSurface : LandXmlElement
    {
        public override LandXmlElementType ElementType
        {
            get { return LandXmlElementType.Surface; }
        }

        /// <summary>
        /// True as soon as any point carries a reference name, whether resolved or not; false for a
        /// surface with no points.
        /// </summary>
        public override bool HasPointReferences
        {
            get
            {
                return Points.Any(p => p.HasPointReference);
            }
        }

        /// <summary>
        /// True while any referenced point has not yet been found in a point dictionary.
        /// </summary>
        public override bool HasUnresolvedPointReferences
        {
            get
            {
                return Points.Any(p => (p.HasPointReference && !p.PointRefFound));
            }
        }

        /// <summary>
        /// Rebuilt on every read by applying each point's coordinate, including the coordinates of
        /// points whose reference was never resolved.
        /// </summary>
        public override Boundary Boundary3D
        {
            get
            {
                Boundary b = new Boundary();
                foreach (LandXmlSurfacePoint p in Points)
                {
                    b.Apply(p.Coordinate);
                }

                return b;
            }
        }

        public string SurfaceType { get; set; }
        /// <summary>
        /// A count stated by the source; AsString prints it next to the number of points held.
        /// </summary>
        public int ExpectedPointCount { get; set; }
        /// <summary>
        /// Counts points with a direct coordinate plus referenced points already resolved. With
        /// five points, of which two are references and one of those is resolved, the result is
        /// four.
        /// </summary>
        public int ActualPointCount
        {
            get
            {
                int count = 0;
                foreach (LandXmlSurfacePoint point in Points)
                {
                    if (!point.HasPointReference)
                    {
                        count++;
                    }
                    else
                    {
                        // Count tentative points, but don't count 
                        // unresolved point refs.
                        if (point.PointRefFound)
                        {
                            count++;    
                        }
                    }
                }

                return count;
            }
        }

        /// <summary>
        /// Like ExpectedPointCount, a stated count that AsString prints next to Faces.Count.
        /// </summary>
        public int ExpectedFaceCount { get; set; }
        public bool DetectedBoundaries { get; set; }
        public bool DetectedContours { get; set; }
        public bool AreBoundariesSelected { get; set; }
        public bool AreContoursSelected { get; set; }
        /// <summary>
        /// These lists are created once in Initialize and never replaced, so callers may keep
        /// references to them.
        /// </summary>
        public List<LandXmlFeature> Features { get; private set; }
        public List<LandXmlSurfacePoint> Points { get; private set; }
        public List<LandXmlSurfaceFace> Faces { get; private set; }
        public List<LandXmlBoundaries> Boundaries { get; private set; }
        public List<LandXmlBreaklines> Breaklines { get; private set; }
        public List<LandXmlContours> Contours { get; private set; }

        /// <summary>
        /// Each read builds a new list, so adding to or removing from it leaves the grouped
        /// collections unchanged.
        /// </summary>
        public IList<LandXmlBoundary> AllBoundaries
        {
            get
            {
                return Boundaries.SelectMany(boundaries => boundaries.Boundaries).ToList();
            }
        }

        public IList<LandXmlBreakline> AllBreaklines
        {
            get
            {
                return Breaklines.SelectMany(breaklines => breaklines.Breaklines).ToList();
            }
        }

        public IList<LandXmlContour> AllContours
        {
            get
            {
                return Contours.SelectMany(contours => contours.Contours).ToList();
            }
        }

        /// <summary>
        /// Flattens every group and keeps only the items whose IsSelected is true, in group order
        /// and then item order, as a new list on each read.
        /// </summary>
        public IList<LandXmlBoundary> SelectedBoundaries
        {
            get
            {
                return Boundaries
                    .SelectMany(collection => collection.Boundaries, (collection, b) => new { collection, b })
                    .Where(b => b.b.IsSelected)
                    .Select(b => b.b)
                    .ToList();
            }
        }

        public IList<LandXmlBreakline> SelectedBreaklines
        {
            get
            {
                return Breaklines
                    .SelectMany(collection => collection.Breaklines, (collection, b) => new { collection, b })
                    .Where(b => b.b.IsSelected)
                    .Select(b => b.b)
                    .ToList();
            }
        }

        public IList<LandXmlContour> SelectedContours
        {
            get
            {
                return Contours
                    .SelectMany(collection => collection.Contours, (collection, c) => new {collection, c})
                    .Where(b => b.c.IsSelected)
                    .Select(b => b.c)
                    .ToList();
            }
        }

        public LandXmlSurface()
        {
            Initialize();
        }

        /// <summary>
        /// Creates the lists before calling the base initialization.
        /// </summary>
        private void Initialize()
        {
            Features = new List<LandXmlFeature>();
            Points = new List<LandXmlSurfacePoint>();
            Faces = new List<LandXmlSurfaceFace>();
            Boundaries = new List<LandXmlBoundaries>();
            Breaklines = new List<LandXmlBreaklines>();
            Contours = new List<LandXmlContours>();
            base.Initialize();
        }

        // We do it this way because we'll likely have many surfaces referring to the same
        // set of points.
        public void ResolvePointReferences(IDictionary<string, Vec3D> pointBag)
        {
            // Only referenced points not yet found are visited, so a second call with another
            // dictionary does not overwrite earlier matches. Points with no match stay unresolved.
            foreach (LandXmlSurfacePoint pt in Points)
            {
                if (pt.HasPointReference && !pt.PointRefFound)
                {
                    // The lookup uses the upper-cased name, so the dictionary's keys must match
                    // that form under its comparer: reference p12 looks up P12.
                    string ptName = pt.PointRefName.ToUpperInvariant();
                    if (pointBag.ContainsKey(ptName))
                    {
                        // An empty Id takes the original reference name, not the upper-cased one.
                        if (string.IsNullOrEmpty(pt.Id))
                        {
                            pt.Id = pt.PointRefName;
                        }
                        
                        pt.Coordinate = pointBag[ptName];
                        pt.PointRefFound = true;
                    }
                }
            }
        }

        /// <summary>
        /// Drops points and faces only; features and the grouped boundaries, breaklines and
        /// contours remain.
        /// </summary>
        public void ClearFaceData()
        {
            Points.Clear();
            Faces.Clear();
        }

        public override void Clear()
        {
            // Each group is emptied first, and then the lists of groups are cleared.
            foreach (LandXmlBoundaries boundaries in Boundaries)
            {
                boundaries.Clear();
            }

            foreach (LandXmlBreaklines breaklines in Breaklines)
            {
                breaklines.Clear();
            }

            foreach (LandXmlContours contours in Contours)
            {
                contours.Clear();
            }

            Boundaries.Clear();
            Breaklines.Clear();
            Contours.Clear();
            Features.Clear();
            Points.Clear();
            Faces.Clear();
        }


        /// <summary>
        /// The target is not consulted. More than three counted points are needed, so 3 points with
        /// 1 face give false, while 4 points with 1 face give true.
        /// </summary>
        public override bool CanBuild(LandXmlBuildTarget target)
        {
            return (ActualPointCount > 3 && Faces.Count > 0);
        }

        public override string AsString()
        {
            StringBuilder strBld = new StringBuilder(base.AsString());
            // Flattened once here and reused for both the counts and the listings.
            IList<LandXmlBoundary> boundaries = AllBoundaries;
            IList<LandXmlContour> contours = AllContours;

            strBld.Append(
                "\n----------------------- Surfaces Element --------------------------------\n");

            strBld.AppendFormat("SurfaceType           : {0}\n", SurfaceType);
            strBld.AppendFormat("# Expected Points     : {0}\n", ExpectedPointCount);
            // Points.Count includes unresolved references, unlike ActualPointCount.
            strBld.AppendFormat("# Points              : {0}\n", Points.Count);
            strBld.AppendFormat("# Expected Faces      : {0}\n", ExpectedFaceCount);
            strBld.AppendFormat("# Faces               : {0}\n", Faces.Count);
            strBld.AppendFormat("# Boundaries (Col)    : {0}\n", Boundaries.Count);
            strBld.AppendFormat("# Boundaries          : {0}\n", boundaries.Count);
            strBld.AppendFormat("# Contours (Col)      : {0}\n", Contours.Count);
            strBld.AppendFormat("# Contours            : {0}\n", contours.Count);
            strBld.AppendFormat("Detected Boundaries   : {0}\n", DetectedBoundaries);
            strBld.AppendFormat("Detected Contours     : {0}\n", DetectedContours);
            strBld.AppendFormat("Boundaries Selected   : {0}\n", AreBoundariesSelected);
            strBld.AppendFormat("Contours Selected     : {0}\n", AreContoursSelected);
            strBld.AppendFormat("Has Point Refs        : {0}\n", HasPointReferences);
            strBld.AppendFormat("Has Unres Point Refs  : {0}\n", HasUnresolvedPointReferences);

            if (Features.Count > 0)
            {
                strBld.Append(
                    "\n----------------------- Features ----------------------------------------\n");
                for (int i = 0; i < Features.Count; ++i)
                {
                    strBld.AppendFormat("[{0}] : Name [{1}] Code [{2}]\n",
                        i,
                        Features[i].Name,
                        Features[i].Code);
                }
            }

            if (Points.Count > 0)
            {
                strBld.Append(
                    "\n----------------------- Points ------------------------------------------\n");
                for (int i = 0; i < Points.Count; ++i)
                {
                    LandXmlSurfacePoint p = Points[i];
                    // Indices are zero-padded to eight digits, so 42 prints as 00000042.
                    strBld.AppendFormat("[{0:00000000}] : ID [{1}] : {2}\n",
                        i,
                        p.Id,
                        p.Coordinate);
                    strBld.AppendFormat("           : HasPR [{0}] PRName [{1}] PRFound [{2}]\n",
                        p.HasPointReference,
                        p.PointRefName,
                        p.PointRefFound);
                }
            }

            if (Faces.Count > 0)
            {
                strBld.Append(
                    "\n----------------------- Faces -------------------------------------------\n");
                for (int i = 0; i < Faces.Count; ++i)
                {
                    LandXmlSurfaceFace s = Faces[i];
                    // Face vertex indices are printed as stored, followed by the invisibility flag
                    // and the material id.
                    strBld.AppendFormat("[{0:00000000}] : {1}, {2}, {3}, {4}, {5}\n",
                        i,
                        s.IndexA,
                        s.IndexB,
                        s.IndexC,
                        s.IsInvisible,
                        s.MaterialId);
                }
            }

            if (boundaries.Count > 0)
            {
                strBld.Append(
                    "\n----------------------- Boundaries (Flat) -------------------------------\n");
                for (int i = 0; i < boundaries.Count; ++i)
                {
                    strBld.AppendFormat("\nBoundary {0} with {1} points...\n", i, boundaries[i].Points.Count);
                    for (int j = 0; j < boundaries[i].Points.Count; ++j)
                    {
                        strBld.AppendFormat("[{0:00000000}] : {1}\n", j, boundaries[i].Points[j]);
                    }
                }
            }

            if (contours.Count > 0)
            {
                strBld.Append(
                    "\n----------------------- Contours (Flat) ---------------------------------\n");
                for (int i = 0; i < contours.Count; ++i)
                {
                    // Each contour gets a header with its position, point count and elevation
                    // before its points.
                    strBld.AppendFormat("\nContour {0} with {1} points and elevation {2}...\n", i, contours[i].Points.Count, contours[i].Elevation);
                    for (int j = 0; j < contours[i].Points.Count; ++j)
                    {
                        strBld.AppendFormat("[{0:00000000}] : {1}\n", j, contours[i].Points[j]);
                    }
                }
            }

            return strBld.ToString();
        }

        public LandXmlSurfacePoint GetPointById(int id)
        {
            return null;
        }
    }
}
