using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

using Ignytion.Math.Core;
using Ignytion.Math.Geometry2D;

namespace Autodesk.CALNORO.Data.GenIO
{
    /// <summary>
    /// The GenioTriangulation type defines a surface defined by edges and a number of facial triangles.
    /// </summary>
    public class GenioTriangulation : GenioElement
    {
        #region Properties

        /// <summary>
        /// Gets the option defining the triangulation attributes.
        /// </summary>
        private OptionTriangulation _triangulationOption = null;
        /// <summary>
        /// Assigning an invalid option marks the element invalid, but assigning a valid one later
        /// does not clear that flag; null is stored without any error.
        /// </summary>
        public OptionTriangulation TriangulationOption
        {
            get { return _triangulationOption; }
            set
            {
                if (value != null && !value.IsValid)
                {
                    LocalIsValid = false;
                    ErrorCondition = Localizer.GetString("ErrElementHasInvalidOptions");
                }

                _triangulationOption = value;
            }
        }

        /// <summary>
        /// Gets the list of all Vec3D (3D Point Geometry) in this Triangulation Element.
        /// </summary>
        private readonly List<Vec3D> _points = new List<Vec3D>();
        public List<Vec3D> Points
        {
            get { return _points; }
        }

        /// <summary>
        /// Gets the list of Tringle Faces in this Triangulation Element.
        /// </summary>
        private readonly List<GenioTriangulationFace> _faces = new List<GenioTriangulationFace>();
        public List<GenioTriangulationFace> Faces
        {
            get { return _faces; }
        }

        /// <summary>
        /// Gets the list of Breakline Edges in this Triangulation Element.
        /// </summary>
        private readonly List<GenioBreaklineEdge> _breakLineEdges = new List<GenioBreaklineEdge>();
        public List<GenioBreaklineEdge> BreaklineEdges
        {
            get { return _breakLineEdges; }
        }
        
        /// <summary>
        /// Gets the GenIO file byte location offset to the beginning of this triangulation element.
        /// </summary>
        public override GenioFileOffset Offset
        {
            get
            {
                // Offset and Name both fall back safely when no option is set, but Read and
                // ReadOptimized dereference the option directly and need it assigned first.
                if (_triangulationOption == null) return null;
                return _triangulationOption.Offset;
            }
        }

        /// <summary>
        /// Gets the GenioElementType specification, overridden in each application type.
        /// </summary>
        public override GenioElementType ElementType
        {
            get { return GenioElementType.MXTriangleString; }
        }

        /// <summary>
        /// Gets a value indicating if this triangulation is supported in Business Logic.
        /// </summary>
        public override bool IsSupported
        {
            get { return true; }
        }

        /// <summary>
        /// Gets the descriptive name of this triangulation element.
        /// </summary>
        public override string Name
        {
            get
            {
                if (_triangulationOption == null) return string.Empty;

                return _triangulationOption.Name;
            }
        }

        /// <summary>
        /// Gets the count of the number of Vec3D point data for this triangulation element.
        /// </summary>
        public override int RecordCount
        {
            get { return _points.Count; }
        }

        /// <summary>
        /// Gets the minimum 2D (X, Y) Boundary for the collection of Vec3D point data.
        /// </summary>
        public override Boundary Boundary2D
        {
            get
            {
                // Returns null rather than an empty boundary when there are no points, so callers
                // must check for null.
                if (_points.Count == 0) return null;

                var newBoundary = new Boundary();
                foreach (Vec3D p in _points)
                {
                    newBoundary.Apply(p);
                }

                return newBoundary;
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// GenioTriangulation default constructor.
        /// </summary>
        public GenioTriangulation()
        { }
        
        /// <summary>
        /// GenioTriangulation constructor requiring the Triangulation Option.
        /// </summary>
        /// <param name="option">OptionTriangulation defining the Triangulation Attributes.</param>
        public GenioTriangulation(OptionTriangulation option)
        {
            TriangulationOption = option;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Clears the content of this triangulation element and optionally the clear the list view items.
        /// </summary>
        /// <param name="clearListItems">if true, will also clear the list items, false otherwise</param>
        public override void Clear(bool clearListItems)
        {
            _breakLineEdges.Clear();
            _points.Clear();
            _faces.Clear();
            base.Clear(clearListItems);
        }
        
        /// <summary>
        /// When a Document is scanned, the FORMAT definition for triangulation needs to be validated.
        /// If it is not validated, the vertex data will be unreadable and the triangulation element is invalid.
        /// </summary>
        public void DefaultTriangulationFormatValidation()
        {
            // The reader methods rely on this exact layout: per triangle one adjoining line, one
            // reference and group-code line, three vertex lines and three further lines that are
            // skipped.
            var fmtOption = new OptionFormat("001FORMAT(9I8/6A4,I8/5(3D23.17/),2D23.17)", 0, 0);
            if (LocalFormatOption.Compare(fmtOption)) return;

            // Only marks the element invalid; nothing here stops a later Read from being
            // attempted.
            LocalIsValid = false;
            ErrorCondition = Localizer.GetString("ErrTriangulationNotDefaultFormat");
        }

        /// <summary>
        /// Reads the triangulation while merging duplicated vertex data into shared points.
        /// </summary>
        /// <param name="fileName">file name to read vertices from</param>
        /// <param name="skipNull">Yes to ignore null or invalid elevations, no otherwise</param>
        /// <param name="skipPointRefs">Yes to ignore point references (probably why you are using optimized!), no otherwise</param>
        /// <param name="skipAdjoining">Yes to ignore adjoining facet references (probably why you are using optimized!), no otherwise</param>
        /// <param name="progressEvent">Method that is called when reading progresses</param>
        /// <returns>true if successfully read the data, false otherwise.</returns>
        public override bool ReadOptimized(string fileName, bool skipNull, bool skipPointRefs, bool skipAdjoining, TriangulationEventTrigger progressEvent)
        {
            // Clears previous points, faces and edges first, so points are not appended onto data
            // from an earlier read.
            Clear(false);
            CreateElementReader(fileName);

            int numT = _triangulationOption.NumTriangles;
            // This is the upper bound on distinct points and sizes the lookup, for example 1000
            // triangles give at most 3000 points.
            int numV = _triangulationOption.NumTriangles * 3;
            string prgstr = Name + " : Optimising Points";

            // The key is the whole vertex line, so two vertices merge only when their text is
            // identical; equal values written with different text stay separate points.
            var pDict = new Hashtable(numV);
            int[] adjA = new int[3];

            LocalIsValidRead = true;

            // Every triangle consumes exactly eight lines, whether it is kept or skipped, so the
            // reader stays aligned with the next triangle.
            for (int i = 0; i < numT; i++)
            {
                if (skipAdjoining)
                {
                    LocalElementReader.ReadLine(); // adjoining
                }
                else
                {
                    // Each adjoining reference is an 8-character column; a blank column becomes -1
                    // and any other text must parse as an integer or int.Parse throws.
                    string l1 = LocalElementReader.ReadLine(); // adjoining
                    string[] s1 = new string[3]
                                      {
                                          l1.Substring(0, 8).Trim(),
                                          l1.Substring(8, 8).Trim(),
                                          l1.Substring(16, 8).Trim()
                                      };

                    for (int v = 0; v < 3; v++)
                    {
                        adjA[v] = -1;
                        if (string.IsNullOrEmpty(s1[v])) continue;
                        adjA[v] = int.Parse(s1[v], CultureInfo.InvariantCulture);
                    }
                }

                string[] refC = new string[3];
                string l2 = LocalElementReader.ReadLine(); // + group code
                // The group code takes columns 12 to 15, so the line must be at least 16
                // characters long or Substring throws.
                string grpCode = l2.Substring(12, 4);
                if (!skipPointRefs)
                {
                    refC[0] = l2.Substring(0, 4);
                    refC[1] = l2.Substring(4, 4);
                    refC[2] = l2.Substring(8, 4);
                }

                string[] l3 = new string[3];
                for (int v = 0; v < 3; v++)
                {
                    l3[v] = LocalElementReader.ReadLine(); // + vertex data
                }

                // In this optimised read, one null elevation among the three vertices drops the
                // whole triangle; Read drops it only when all three are null.
                bool isInvalid = false;
                double[] z = new double[3];
                if (skipNull)
                {
                    for (int v = 0; v < 3; v++)
                    {
                        // Elevation starts at column 46, after the two 23-character X and Y
                        // fields.
                        z[v] = Conversion.GetGenioDouble(l3[v].Substring(46));
                        // Both -999 and -999.9 count as a null elevation, the same test used by
                        // GetMinMaxBoundary.
                        if (z[v] != -999d && z[v] != -999.9) continue;
                        isInvalid = true;
                        break;
                    }
                }
                else
                {
                    // Read point / elevation data
                    for (int v = 0; v < 3; v++)
                        z[v] = Conversion.GetGenioDouble(l3[v].Substring(46));
                }

                if (!isInvalid)
                {
                    int[] vDict = new int[3];

                    for (int v = 0; v < 3; v++)
                    {
                        // A point is added and indexed the first time its line text is seen, so
                        // point indices follow first appearance in the file.
                        if (pDict.ContainsKey(l3[v]))
                        {
                            vDict[v] = (int)pDict[l3[v]];
                        }
                        else
                        {
                            _points.Add(new Vec3D(Conversion.GetGenioDouble(l3[v].Substring(0, 23)),
                                                  Conversion.GetGenioDouble(l3[v].Substring(23, 23)), z[v]));
                            vDict[v] = _points.Count - 1;
                            pDict.Add(l3[v], vDict[v]);
                        }
                    }

                    // Following Microstation standard, points will be ordered clockwise.
                    // Triangulation ALWAYS expects face to have vertices ordered counter-clockwise.
                    GenioTriangulationFace face;
                    // When the winding is clockwise, vertices, adjoining references and point
                    // references are reversed together so each edge stays paired with its own
                    // data.
                    if (ReverseFaceOrder(_points[vDict[0]], _points[vDict[1]], _points[vDict[2]]))
                    {
                        if (!skipPointRefs)
                        {
                            if (!skipAdjoining)
                                face = new GenioTriangulationFace(grpCode, vDict[2], vDict[1], vDict[0], adjA[1], adjA[0],
                                                                  adjA[2], refC[1], refC[0], refC[2]);
                            else
                                face = new GenioTriangulationFace(grpCode, vDict[2], vDict[1], vDict[0], refC[1], refC[0],
                                                                  refC[2]);
                        }
                        else
                        {
                            if (!skipAdjoining)
                                face = new GenioTriangulationFace(grpCode, vDict[2], vDict[1], vDict[0], adjA[1], adjA[0],
                                                                  adjA[2]);
                            else
                                face = new GenioTriangulationFace(grpCode, vDict[2], vDict[1], vDict[0]);
                        }
                    }
                    else
                    {
                        if (!skipPointRefs)
                        {
                            if (!skipAdjoining)
                                face = new GenioTriangulationFace(grpCode, vDict[0], vDict[1], vDict[2], adjA[0], adjA[1],
                                                                  adjA[2], refC[0], refC[1], refC[2]);
                            else
                                face = new GenioTriangulationFace(grpCode, vDict[0], vDict[1], vDict[2], refC[0], refC[1],
                                                                  refC[2]);
                        }
                        else
                        {
                            if (!skipAdjoining)
                                face = new GenioTriangulationFace(grpCode, vDict[0], vDict[1], vDict[2], adjA[0], adjA[1],
                                                                  adjA[2]);
                            else
                                face = new GenioTriangulationFace(grpCode, vDict[0], vDict[1], vDict[2]);
                        }
                    }

                    _faces.Add(face);
                }

                // Move to next triangle
                for (int v = 0; v < 3; v++)
                {
                    // Skips the three trailing lines of the record; these hold no data that is
                    // read.
                    LocalElementReader.ReadLine();
                }

                // Reports progress on the first triangle and then every 25000, so progressEvent
                // must not be null even for small files.
                if (i % 25000 == 0)
                    progressEvent(prgstr, _points.Count, numV);
            }

            pDict.Clear();

            CloseReader();

            // Clear the progress
            progressEvent(Name, 0, 0);
            return LocalIsValidRead;

        }

        /// <summary>
        /// Reads ALL point data from a GenIO file for this triangulation element.
        /// NOTE: Duplicate coordinate points will not be optimized.
        /// </summary>
        /// <param name="fileName">file name to read vertices from</param>
        /// <param name="skipNull">Yes to ignore null or invalid elevations, no otherwise</param>
        /// <param name="skipPointRefs">Yes to ignore point references, no otherwise</param>
        /// <param name="skipAdjoining">Yes to ignore adjoining facet references, no otherwise</param>
        /// <param name="progressEvent">Method that is called when reading progresses</param>
        /// <returns>true if successfully read the data, false otherwise.</returns>
        public override bool Read(string fileName, bool skipNull, bool skipPointRefs, bool skipAdjoining, TriangulationEventTrigger progressEvent)
        {
            // Unlike ReadOptimized, every kept triangle adds three new points, so shared vertices
            // repeat and face indices are always pIndex, pIndex+1, pIndex+2.
            Clear(false);
            CreateElementReader(fileName);

            int numT = _triangulationOption.NumTriangles;
            int numV = _triangulationOption.NumTriangles * 3;
            string prgstr = Name + " : Reading Points";

            LocalIsValidRead = true;

            int pIndex = 0;
            int[] adjA = new int[3];

            for (int i = 0; i < numT; i++)
            {
                // Read adjoining facet references
                if (skipAdjoining)
                {
                    LocalElementReader.ReadLine(); // adjoining
                }
                else
                {
                    string adj = LocalElementReader.ReadLine(); // adjoining
                    var adjStr = new string[3]
                                     {
                                         adj.Substring(0, 8).Trim(),
                                         adj.Substring(8, 8).Trim(),
                                         adj.Substring(16, 8).Trim()
                                     };

                    for (int j = 0; j < 3; j++)
                    {
                        adjA[j] = -1;
                        if (string.IsNullOrEmpty(adjStr[j])) continue;
                        adjA[j] = int.Parse(adjStr[j], CultureInfo.InvariantCulture);
                    }
                }

                // Read triangle  perimeter point references
                var refC = new string[3];
                string l = LocalElementReader.ReadLine(); // + group code
                string grpCode = l.Substring(12, 4);
                if (!skipPointRefs)
                {
                    refC[0] = l.Substring(0, 4);
                    refC[1] = l.Substring(4, 4);
                    refC[2] = l.Substring(8, 4);
                }

                // Read vertex data for each point in a triangle
                var gVertexC = new string[3];
                for (int j = 0; j < 3; j++)
                {
                    gVertexC[j] = LocalElementReader.ReadLine();
                }

                // Validate the triangle's coordinates
                int numInvalid = 0;
                double[] z = new double[3];
                if (skipNull)
                {
                    for (int v = 0; v < 3; v++)
                    {
                        z[v] = Conversion.GetGenioDouble(gVertexC[v].Substring(46));
                        if (z[v] == -999d || z[v] == -999.9)
                            numInvalid++;
                    }
                }
                else
                {
                    // Read point / elevation data
                    for (int v = 0; v < 3; v++)
                        z[v] = Conversion.GetGenioDouble(gVertexC[v].Substring(46));
                }

                // An invalid triangle is one where ALL coordinates are null or invalid.
                // Skip this reading if we are validating points AND we found all triangle points are invalid.
                if (numInvalid != 3)
                {
                    // Vertex winding is kept as read here; only ReadOptimized reorders clockwise
                    // faces.
                    for (int v = 0; v < 3; v++)
                    {
                        _points.Add(new Vec3D(Conversion.GetGenioDouble(gVertexC[v].Substring(0, 23)),
                            Conversion.GetGenioDouble(gVertexC[v].Substring(23, 23)), z[v]));
                    }

                    GenioTriangulationFace face;
                    if (!skipPointRefs)
                    {
                        if (!skipAdjoining)
                            face = new GenioTriangulationFace(grpCode, pIndex, pIndex + 1, pIndex + 2,
                                adjA[0], adjA[1], adjA[2], refC[0], refC[1], refC[2]);
                        else
                            face = new GenioTriangulationFace(grpCode, pIndex, pIndex + 1, pIndex + 2,
                                refC[0], refC[1], refC[2]);
                    }
                    else
                    {
                        if (!skipAdjoining)
                            face = new GenioTriangulationFace(grpCode, pIndex, pIndex + 1, pIndex + 2,
                                                              adjA[0], adjA[1], adjA[2]);
                        else
                            face = new GenioTriangulationFace(grpCode, pIndex, pIndex + 1, pIndex + 2);
                    }

                    _faces.Add(face);

                    // pIndex advances only for kept triangles, so it always matches the point
                    // count.
                    pIndex += 3;
                }

                // Move to next triangle
                for (int v = 0; v < 3; v++)
                {
                    LocalElementReader.ReadLine();
                }

                if (i % 25000 == 0)
                    progressEvent(prgstr, _points.Count, numV);
            }

            CloseReader();

            // Clear the progress
            progressEvent(Name, 0, 0);
            return LocalIsValidRead;
        }

        /// <summary>
        /// Ensures points are ordered counter-clockwise.
        /// </summary>
        public static bool ReverseFaceOrder(Vec3D p1, Vec3D p2, Vec3D p3)
        {
            // Example: (0,0),(1,0),(0,1) gives 1*1 - 0*0 = 1, counter-clockwise, so it returns
            // false.
            double check = (p2.X - p1.X) * (p3.Y - p1.Y) - (p3.X - p1.X) * (p2.Y - p1.Y);
            return (check < 0);
        }

        /// <summary>
        /// Checks if the triangulation will be considered containing valid data, including form format, building, or review.
        /// </summary>
        /// <param name="target">The GenioBuildTarget of Format, Build, or Review activities.</param>
        /// <returns>return true if the data is allowable considering the target activity, false otherwise.</returns>
        public override bool CanBuild(GenioBuildTarget target)
        {
            // A buildable surface needs at least one face and three points; the target argument is
            // not used.
            if (_points.Count < 3) return false;
            if (_faces.Count < 1) return false;

            return true;
        }

        /// <summary>
        /// Gets a 3D geometrical location coordinate (using a Vec3D type) for a supplied zero-based index.
        /// </summary>
        /// <param name="index">Zero-based integer indicating which coordinate to return.</param>
        /// <returns></returns>
        public override Vec3D GetCoordinate(int index)
        {
            return _points[index];
        }

        /// <summary>
        /// Gets the minimum and maximum X, Y extents of all points with a valid elevation.
        /// </summary>
        /// <returns>array of min X, min Y, max X, max Y</returns>
        private double[] GetMinMaxBoundary()
        {
            // Starts at the extreme values, so if every elevation is null the result keeps
            // MaxValue and MinValue.
            double[] minMax = new double[4];
            minMax[0] = double.MaxValue;
            minMax[1] = double.MaxValue;
            minMax[2] = double.MinValue;
            minMax[3] = double.MinValue;

            for (int i = 0; i < _points.Count; i++)
            {
                if (_points[i].Z == -999d || _points[i].Z == -999.9) continue;

                if (_points[i].X < minMax[0]) minMax[0] = _points[i].X;
                if (_points[i].Y < minMax[1]) minMax[1] = _points[i].Y;
                if (_points[i].X > minMax[2]) minMax[2] = _points[i].X;
                if (_points[i].Y > minMax[3]) minMax[3] = _points[i].Y;
            }

            return minMax;
        }

        /// <summary>
        /// Gets a signature string for a supplied breakline edge.
        /// </summary>
        /// <param name="edge">GenioBreaklineEdge edge to create a signature string</param>
        /// <returns>Generic breakline edge reference</returns>
        private string CreateBreaklineEdgeSignature(GenioBreaklineEdge edge)
        {
            string key = string.Empty;
            // Ordering the two endpoints by distance from the origin makes the key the same for
            // A-B and B-A, so an edge shared by two faces is stored once.
            double length = _points[edge.IndexA].GetLength();

            if (_points[edge.IndexB].GetLength() > length)
            {
                // Endpoints at the same distance from the origin keep their order from the edge,
                // so such a pair may give two different keys.
                key = edge.Reference + _points[edge.IndexA] + _points[edge.IndexB];
            }
            else
            {
                key = edge.Reference + _points[edge.IndexB] + _points[edge.IndexA];
            }

            return key;
        }

        /// <summary>
        /// Gets the generated breakline edge collection based on the faces and vertices within this triangulation element.
        /// </summary>
        /// <param name="progressEvent">Method that is called when processing progresses</param>
        /// <returns>true if successfully processed, false otherwise</returns>
        public override bool GenerateSurfaceBreaklines(TriangulationEventTrigger progressEvent)
        {
            // Returns false without changing the current edge list when there is nothing to
            // process.
            if ((_faces.Count) == 0 || (_points.Count == 0)) return false;

            _breakLineEdges.Clear();
            _breakLineEdges.Capacity = _faces.Count * 3;

            var tmpBreakLineEdges = new List<GenioBreaklineEdge>(_breakLineEdges.Capacity);
            string prgstr = this.Name + " : " + "Collect Edges";

            for (int i = 0; i < _faces.Count; i++)
            {
                // Each face edge runs A to B, B to C and C to A, taking the reference of its first
                // vertex; blank references give no edge.
                string refA = _faces[i].ReferenceA.Trim();
                if (!string.IsNullOrEmpty(refA))
                    tmpBreakLineEdges.Add(new GenioBreaklineEdge(_faces[i].IndexA, _faces[i].IndexB, refA));

                string refB = _faces[i].ReferenceB.Trim();
                if (!string.IsNullOrEmpty(refB))
                    tmpBreakLineEdges.Add(new GenioBreaklineEdge(_faces[i].IndexB, _faces[i].IndexC, refB));

                string refC = _faces[i].ReferenceC.Trim();
                if (!string.IsNullOrEmpty(refC))
                    tmpBreakLineEdges.Add(new GenioBreaklineEdge(_faces[i].IndexC, _faces[i].IndexA, refC));

                if (i % 25000 == 0) progressEvent(prgstr, i, _faces.Count);
            }

            tmpBreakLineEdges.TrimExcess();

            prgstr = this.Name + " : " + "Edge Signatures";

            var hLookup = new Hashtable(_breakLineEdges.Count);

            for (int i = 0; i < tmpBreakLineEdges.Count; i++)
            {
                string sig = CreateBreaklineEdgeSignature(tmpBreakLineEdges[i]);
                // The first edge with a given signature is kept and later duplicates are dropped,
                // so edge order follows face order.
                if (!hLookup.ContainsKey(sig))
                {
                    hLookup.Add(sig, i);
                    _breakLineEdges.Add(tmpBreakLineEdges[i]);
                }

                if (i % 25000 == 0) progressEvent(prgstr, i, _breakLineEdges.Count);
            }

            _breakLineEdges.TrimExcess();
            hLookup.Clear();

            tmpBreakLineEdges.Clear();

            // Clear the progress
            progressEvent(Name, 0, 0);
            return true;
        }

        #endregion

        #region Build Methods

        /// <summary>
        /// (For Build Methods) Adds a Vec3D coordinate to the Points collection.
        /// </summary>
        /// <param name="p">Vec3D coordinate to add</param>
        /// <returns>The number of Vec3D coordinates stored in this triangulation element.</returns>
        public int AddPoint(Vec3D p)
        {
            _points.Add(p);
            return _points.Count;
        }

        /// <summary>
        /// (For Build Methods) Adds a face to the Faces collection.
        /// </summary>
        /// <param name="f">GenioTriangulationFace to add</param>
        /// <returns>The number of faces stored in this triangulation element.</returns>
        public int AddFace(GenioTriangulationFace f)
        {
            _faces.Add(f);
            return _faces.Count;
        }

        #endregion

        #region Output Methods

        /// <summary>
        /// Gets all attributes and coordinates for this triangulation element for an external new file write method.
        /// </summary>
        /// <param name="includeFormatOrderAngle">Yes to include format, order, and angle configurations, no otherwise</param>
        /// <returns>string representing the actual random source string buffer containing this element's attributes and coordinates.</returns>
        public override string GetOutputChunk(bool includeFormatOrderAngle)
        {
            // No option means no header can be written, so an empty chunk is returned.
            if (_triangulationOption == null) return string.Empty;

            // TRIN is the default class for any triangulation type besides the two iso-pachyte
            // kinds.
            string triClass = "TRIN";

            switch (_triangulationOption.TriangulationType)
            {
                case GenioTriangulationType.FullIsoPachyte:
                    triClass = "ISOS";
                    break;
                case GenioTriangulationType.PartialIsoPachyte:
                    triClass = "QISO";
                    break;
            }

            double[] minMaxBoundary = this.GetMinMaxBoundary();

            var triChunk = new System.Text.StringBuilder();
            // Extents are truncated to integers in the header and come only from points with a
            // valid elevation.
            triChunk.AppendFormat(CultureInfo.InvariantCulture,
                                  "001FORMAT(9I8/6A4,I8/5(3D23.17/),2D23.17)\n090,{0,-4},{1},7709,{2,8},{3,8},{4,8},{5,8},{6,8},\n",
                                  _triangulationOption.Name, triClass, _faces.Count,
                (int)minMaxBoundary[0], (int)minMaxBoundary[1], (int)minMaxBoundary[2], (int)minMaxBoundary[3]);

            // Process all Faces
            for (int fIndex = 0; fIndex < _faces.Count; fIndex++)
            {
                GenioTriangulationFace face = _faces[fIndex];

                string groupCode = face.GroupCode;
                // A blank group code still takes four columns so the fixed-width columns that
                // follow stay aligned.
                if (string.IsNullOrEmpty(groupCode))
                {
                    groupCode = new string(' ', 4);
                }

                // Process all Points per face
                triChunk.AppendFormat("{0,8}{1,8}{2,8}       0       0       0       0       0       0\n            {3,4}               0\n{4}{5}{6}\n{7}{8}{9}\n{10}{11}{12}\n0.00000000000000000D+000.00000000000000000D+000.00000000000000000D+00\n0.00000000000000000D+000.00000000000000000D+000.00000000000000000D+00\n0.00000000000000000D+000.00000000000000000D+00\n",
                    face.AdjoiningA, face.AdjoiningB, face.AdjoiningC,
                                      groupCode,
                                      GenioFormatter.AsD2317(_points[face.IndexA].X),
                                      GenioFormatter.AsD2317(_points[face.IndexA].Y),
                                      GenioFormatter.AsD2317(_points[face.IndexA].Z),
                                      GenioFormatter.AsD2317(_points[face.IndexB].X),
                                      GenioFormatter.AsD2317(_points[face.IndexB].Y),
                                      GenioFormatter.AsD2317(_points[face.IndexB].Z),
                                      GenioFormatter.AsD2317(_points[face.IndexC].X),
                                      GenioFormatter.AsD2317(_points[face.IndexC].Y),
                                      GenioFormatter.AsD2317(_points[face.IndexC].Z));
            }

            return triChunk.ToString();
        }

        #endregion
    }
}
