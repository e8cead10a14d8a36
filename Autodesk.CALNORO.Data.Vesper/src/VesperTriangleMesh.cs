using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

using Ignytion.Core.Extensions;

using Ignytion.Math.Core;

namespace Autodesk.CALNORO.Data.Vesper
{
    /// <summary>
    /// Represents a triangular mesh in Vesper.
    /// </summary>
    public class VesperTriangleMesh : VesperElement
    {
        private readonly List<VesperTriangleFace> _faces = new List<VesperTriangleFace>();
        private readonly List<VesperTextureFace> _textureFaces = new List<VesperTextureFace>();
        private readonly List<Vec3D> _textureVertices = new List<Vec3D>();
        private readonly List<Vec3D> _vertices = new List<Vec3D>();

        public override VesperElementType ElementType
        {
            get { return VesperElementType.TriangleMesh; }
        }

        public override int ElementVersion
        {
            get { return 1; }
        }

        public override bool AllowIndividualReading
        {
            get { return true; }
        }

        public override bool AllowSelection
        {
            get { return true; }
        }

        public string Name { get; set; }

        public IList<Vec3D> Vertices
        {
            get { return _vertices; }
        }

        public IList<VesperTriangleFace> Faces
        {
            get { return _faces; }
        }

        public IList<Vec3D> TextureVertices
        {
            get { return _textureVertices; }
        }

        public IList<VesperTextureFace> TextureFaces
        {
            get { return _textureFaces; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VesperTriangleMesh"/> class.
        /// </summary>
        public VesperTriangleMesh()
        {
            Initialize();
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        private void Initialize()
        {
            Name = string.Empty;
        }

        /// <summary>
        /// Raised when creation of a triangle mesh from surface points has begun.
        /// </summary>
        public event EventHandler<MeshFromSurfacePointsBeginEventArgs> MeshFromSurfacePointsBegin;

        /// <summary>
        /// Raised when creation of a triangle mesh from surface points has ended.
        /// </summary>
        public event EventHandler<MeshFromSurfacePointsEndEventArgs> MeshFromSurfacePointsEnd;

        /// <summary>
        /// Raised to indicate the current progress of the creation of a triangle mesh from surface points.
        /// </summary>
        public event EventHandler<MeshFromSurfacePointsProgressEventArgs> MeshFromSurfacePointsProgress;

        /// <summary>
        /// Reads data of this element from a binary reader object.
        /// </summary>
        /// <param name="br">A <see cref="System.IO.BinaryReader"/> object for reading data.</param>
        /// <exception cref="VesperException">br</exception>
        public override void Read(BinaryReader br)
        {
            Read(br, true);
        }

        /// <summary>
        /// Reads data of this element from a binary reader object.
        /// </summary>
        /// <param name="br">A <see cref="System.IO.BinaryReader"/> object used to read data.</param>
        /// <param name="doublePrecision">Indicates if double precision should be used.</param>
        /// <exception cref="VesperException">br</exception>
        public override void Read(BinaryReader br, bool doublePrecision)
        {
            try
            {
                // Reading always restarts at FilePosition, so this element can be read on its own
                // regardless of where the stream was left; FilePosition must already hold the
                // chunk start recorded by an earlier Write or by the file index.
                br.BaseStream.Seek(FilePosition, SeekOrigin.Begin);
                // The chunk length is read only to step past it; the body below is parsed by the
                // counts stored after the name, not by this length.
                VesperFormat.ReadChunkLength(br, doublePrecision);

                Name = VesperFormat.ReadBinString(br);

                // The four counts come before any data and in this fixed order; Write emits them
                // in the same order, and swapping either side misaligns every value after them.
                var vertexCount = br.ReadInt32();
                var faceCount = br.ReadInt32();
                var textureVertexCount = br.ReadInt32();
                var textureFaceCount = br.ReadInt32();

                VesperFormat.Read(br, _vertices, vertexCount, doublePrecision);
                VesperFormat.Read(br, _faces, faceCount);

                // A zero texture count means no texture block follows in the stream, matching
                // Write, which skips the block when the list is empty.
                if (textureVertexCount != 0)
                {
                    VesperFormat.Read(br, _textureVertices, textureVertexCount, doublePrecision);
                }

                if (textureFaceCount != 0)
                {
                    VesperFormat.Read(br, _textureFaces, textureFaceCount);
                }

                // Child elements follow the mesh data and are read with the same precision, so a
                // file written with single precision must also be read with doublePrecision false.
                for (int i = 0; i < Elements.Count; i++)
                {
                    Elements[i].Read(br, doublePrecision);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a bad count or a truncated stream, is rewrapped as a
                // FileIO VesperException with the original kept as the inner exception; IsRead
                // then stays unset.
                throw new VesperException(string.Format(CultureInfo.InvariantCulture, Localizer.Get("ExceptionReadingElement"), ElementType), ex, VesperExceptionReason.FileIO);
            }

            IsRead = true;
        }

        /// <summary>
        /// Writes data of this element to a binary writer object.
        /// </summary>
        /// <param name="bw">A <see cref="System.IO.BinaryWriter"/> object used to write data.</param>
        /// <exception cref="VesperException">bw</exception>
        public override void Write(BinaryWriter bw)
        {
            Write(bw, true);
        }

        /// <summary>
        /// Writes data of this element to a binary writer object.
        /// </summary>
        /// <param name="bw">A <see cref="System.IO.BinaryWriter"/> object used to write data.</param>
        /// <param name="doublePrecision">Indicates if double precision should be used.</param>
        /// <exception cref="VesperException">bw</exception>
        public override void Write(BinaryWriter bw, bool doublePrecision)
        {
            // Stays -1 if WriteChunkHead throws, but in that case the catch rethrows and
            // FilePosition is never assigned.
            var position = -1L;

            try
            {
                // The head is written first and its position kept so that WriteChunkLength can go
                // back and fill in the length once all nested data, including child elements, has
                // been written.
                position = VesperFormat.WriteChunkHead(bw, doublePrecision);
                VesperFormat.WriteBinString(bw, Name);

                bw.Write(_vertices.Count);
                bw.Write(_faces.Count);
                // All four counts are written even when the texture lists are empty, so a reader
                // always finds the same fixed header.
                bw.Write(_textureVertices.Count);
                bw.Write(_textureFaces.Count);

                VesperFormat.Write(bw, _vertices, doublePrecision);
                VesperFormat.Write(bw, _faces);

                if (_textureVertices.Count != 0)
                {
                    VesperFormat.Write(bw, _textureVertices, doublePrecision);
                }

                if (_textureFaces.Count != 0)
                {
                    VesperFormat.Write(bw, _textureFaces);
                }

                for (var i = 0; i < Elements.Count; i++)
                {
                    Elements[i].Write(bw, doublePrecision);
                }

                // This must come last; writing anything for this element after it would fall
                // outside the recorded chunk length.
                VesperFormat.WriteChunkLength(bw, doublePrecision, position);
            }
            catch (Exception ex)
            {
                throw new VesperException(string.Format(CultureInfo.InvariantCulture, Localizer.Get("ExceptionWritingElement"), ElementType), ex, VesperExceptionReason.FileIO);
            }

            IsWritten = true;
            // Recorded only after a successful write, so a later Read seeks straight back to this
            // chunk.
            FilePosition = position;
        }

        /// <summary>
        /// Performs cleanup operations to free memory allocated to this object.
        /// </summary>
        /// <param name="initialize">if set to <c>true</c> [initialize].</param>
        /// <param name="removeElements">if set to <c>true</c> [remove elements].</param>
        public override void Clear(bool initialize, bool removeElements)
        {
            _vertices.Clear();
            _faces.Clear();
            _textureVertices.Clear();
            _textureFaces.Clear();

            // The mesh lists are emptied before the base clear, which may also remove child
            // elements when removeElements is set.
            base.Clear(initialize, removeElements);

            if (initialize)
            {
                // Resets Name to an empty string so a cleared mesh writes the same as a new one.
                Initialize();
            }
        }

        /// <summary>
        /// Formats the values of this instance as a string.
        /// </summary>
        /// <returns>
        /// A string representation of the values in this instance.
        /// </returns>
        public override string AsString()
        {
            var sb = new StringBuilder();

            sb.Append(base.AsString());
            
            sb.AppendFormat(CultureInfo.CurrentCulture, "Name : {0}\n", Name);
            sb.AppendFormat(CultureInfo.CurrentCulture, "Vertices : {0}\n", _vertices.Count);
            sb.AppendFormat(CultureInfo.CurrentCulture, "Faces : {0}\n\n", _faces.Count);
            sb.AppendFormat(CultureInfo.CurrentCulture, "Texture Vertices : {0}\n", _textureVertices.Count);
            sb.AppendFormat(CultureInfo.CurrentCulture, "Texture Faces : {0}\n\n", _textureFaces.Count);

            sb.Append("--- Vertices ---\n");
            for (var i = 0; i < _vertices.Count; i++)
            {
                sb.AppendFormat(CultureInfo.CurrentCulture, "[{0}] {1}, {2}, {3}\n", i, _vertices[i].X, _vertices[i].Y, _vertices[i].Z);
            }

            sb.Append("\n--- Faces ---\n");
            for (var i = 0; i < _faces.Count; i++)
            {
                sb.AppendFormat(CultureInfo.CurrentCulture, "[{0}] {1}, {2}, {3}, {4}\n", i, _faces[i].IndexA, _faces[i].IndexB, _faces[i].IndexC, _faces[i].MaterialId);
            }

            sb.Append("\n--- Texture Vertices ---\n");
            for (var i = 0; i < _textureVertices.Count; i++)
            {
                sb.AppendFormat(CultureInfo.CurrentCulture, "[{0}] {1}, {2}, {3}\n", i, _textureVertices[i].X, _textureVertices[i].Y, _textureVertices[i].Z);
            }

            sb.Append("\n--- Texture Faces ---\n");
            for (var i = 0; i < _textureFaces.Count; i++)
            {
                sb.AppendFormat(CultureInfo.CurrentCulture, "[{0}] {1}, {2}, {3}\n", i, _textureFaces[i].IndexA, _textureFaces[i].IndexB, _textureFaces[i].IndexC);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Generates a triangle mesh from a set of surface points.
        /// </summary>
        /// <param name="surfacePoints">The surface points.</param>
        /// <param name="materialId">The material identifier.</param>
        /// <param name="shiftX">Translation applied to all the x values of surface point triangles</param>
        /// <param name="shiftY">Translation applied to all the y values of surface point triangles</param>
        /// <returns>Number of unique vertices from the surface points.</returns>
        public int FromSurfacePoints(double[] surfacePoints, int materialId, double shiftX, double shiftY)
        {
            // Each triangle takes nine values, three corners of x, y, z; any trailing values
            // beyond a multiple of nine are ignored. For example 20 values give 2 triangles and
            // drop the last 2.
            var numberOfValues = surfacePoints.Length;
            var numberOfPoints = numberOfValues / 9;

            // Progress events are only turned on when a Begin handler is attached; a caller that
            // only listens to Progress gets no progress events.
            var raiseEvents = false;
            if (MeshFromSurfacePointsBegin != null)
            {
                raiseEvents = true;
            }

            var progressDivisions = 10;

            //Checking for different thresholds for the number of faces, we can adjust the step of the progress and the performance later on. 
            if (numberOfPoints >= 50000)
            {
                progressDivisions = 20;
            }

            if (numberOfPoints >= 100000)
            {
                progressDivisions = 40;
            }

            if (numberOfPoints >= 500000)
            {
                progressDivisions = 50;
            }

            if (numberOfPoints >= 1000000)
            {
                progressDivisions = 100;
            }

            // Setting up a dynamic event progression, so it will raise an "approximatly" equal amount of times no matter the size of the mesh.
            var eventStep = numberOfPoints / progressDivisions;
            var wait = eventStep;
            if (eventStep <= 1)
            {
                raiseEvents = false;
            }

            // Send starting mesh from surface point calculations event.
            if (MeshFromSurfacePointsBegin != null)
            {
                OnMeshFromSurfacePointsBegin(new MeshFromSurfacePointsBeginEventArgs(numberOfValues, numberOfPoints));
            }

            // Vertices are merged by their exact text form, so only bit-identical coordinates
            // after the shift share an index; two values differing in the last bit stay separate.
            var verticesShared = new Hashtable(numberOfValues);
            var j = 0;
            for (var i = 0; i < numberOfPoints; i++)
            {
                // Extract triangle from surface points (Vertices)
                var triangle = new Vec3D[3];
                var triangleString = new string[3];
                for (var k = 0; k < 3; k++)
                {
                    triangle[k].X = surfacePoints[j] + shiftX;
                    triangle[k].Y = surfacePoints[j + 1] + shiftY;
                    triangle[k].Z = surfacePoints[j + 2];
                    // The round-trip format keeps every bit of each double, which is what makes
                    // equal strings mean equal values; the three numbers are joined with a comma
                    // separator.
                    triangleString[k] = string.Format(CultureInfo.InvariantCulture, "{0:R},{1:R},{2:R}", triangle[k].X, triangle[k].Y, triangle[k].Z);
                    j += 3;
                }

                // Where the indexes point to vertices for the current triangle
                var index = new int[3];
                for (var k = 0; k < 3; k++)
                {
                    if (verticesShared.ContainsKey(triangleString[k])) // global hash table to find is vertex exists?
                    {
                        // Point to already existing vertex
                        index[k] = (int)verticesShared[triangleString[k]];
                    }
                    else
                    {
                        // Add new vertex
                        _vertices.Add(triangle[k]);
                        index[k] = _vertices.Count - 1;
                        verticesShared.Add(triangleString[k], index[k]);
                    }
                }

                // A negative signed area in the XY plane means clockwise winding, so such a
                // triangle is stored reversed to keep all faces counter-clockwise when seen from
                // above.
                if (ReverseFaceOrder(_vertices[index[0]], _vertices[index[1]], _vertices[index[2]]))
                {
                    // Reverse order of face vertices 
                    _faces.Add(new VesperTriangleFace(index[2], index[1], index[0], materialId));
                }
                else
                {
                    _faces.Add(new VesperTriangleFace(index[0], index[1], index[2], materialId));
                }

                // Send mesh from surface point calculations progress event.
                if (raiseEvents)
                {
                    // Fires when i reaches each multiple of eventStep, so the first event comes
                    // after about one step, not at i of zero.
                    if (i >= wait)
                    {
                        wait += eventStep;
                        OnMeshFromSurfacePointsProgress(new MeshFromSurfacePointsProgressEventArgs(numberOfValues, numberOfPoints, Vertices.Count, Faces.Count, i));
                    }
                }
            }

            // Release from memory shared vertices
            verticesShared.Clear();

            // Send ending mesh from surface point calculations progress event.
            if (MeshFromSurfacePointsEnd != null)
            {
                OnMeshFromSurfacePointsEnd(new MeshFromSurfacePointsEndEventArgs(numberOfValues, numberOfPoints, Vertices.Count, Faces.Count));
            }

            // The vertex count includes any vertices that were in the mesh before this call, since
            // the lists are appended to, not cleared.
            return _vertices.Count;
        }

        /// <summary>
        /// Generates a triangle mesh from a set of surface points.
        /// </summary>
        /// <param name="surfacePoints">The surface points.</param>
        /// <param name="materialId">The material identifier.</param>
        /// <param name="uRepeat">Number of texture repetitions across the x axis. If negative then the x values of the texture points will be multiplied by -uRepeat</param>
        /// <param name="vRepeat">Number of texture repetitions across the y axis. If negative then the y values of the texture points will be multiplied by -vRepeat</param>
        /// <param name="shiftX">Translation applied to all the x values of surface point triangles</param>
        /// <param name="shiftY">Translation applied to all the y values of surface point triangles</param>
        /// <returns>Number of unique vertices from the surface points.</returns>
        public int FromSurfacePoints(double[] surfacePoints, int materialId, double uRepeat, double vRepeat, double shiftX, double shiftY)
        {
            var numberOfValues = surfacePoints.Length;
            var numberOfPoints = numberOfValues / 9;

            var raiseEvents = false;
            if (MeshFromSurfacePointsBegin != null)
            {
                raiseEvents = true;
            }

            var progressDivisions = 10;

            //Checking for different thresholds for the number of faces, we can adjust the step of the progress and the performance later on. 
            if (numberOfPoints >= 50000)
            {
                progressDivisions = 20;
            }

            if (numberOfPoints >= 100000)
            {
                progressDivisions = 40;
            }

            if (numberOfPoints >= 500000)
            {
                progressDivisions = 50;
            }

            if (numberOfPoints >= 1000000)
            {
                progressDivisions = 100;
            }

            // Setting up a dynamic event progression, so it will raise an "approximatly" equal amount of times no matter the size of the mesh.
            var eventStep = numberOfPoints / progressDivisions;
            var wait = eventStep;
            if (eventStep <= 1)
            {
                raiseEvents = false;
            }

            // Send starting mesh from surface point calculations event.
            if (MeshFromSurfacePointsBegin != null)
            {
                OnMeshFromSurfacePointsBegin(new MeshFromSurfacePointsBeginEventArgs(numberOfValues, numberOfPoints));
            }

            // A negative material id asks for the opposite winding; its absolute value is what
            // gets stored.
            var flipBack = false;
            if (materialId < 0)
            {
                flipBack = true;
                materialId = -materialId;
            }

            // A zero repeat is treated as one to avoid dividing by zero when texture coordinates
            // are built.
            if (uRepeat == 0)
            {
                uRepeat = 1;
            }

            if (vRepeat == 0)
            {
                vRepeat = 1;
            }

            // Calculate the minimum and maximum values (bounding) of the surface points
            var minValueX = double.MaxValue;
            var minValueY = double.MaxValue;
            var maxValueX = double.MinValue;
            var maxValueY = double.MinValue;
            var j = 0;
            // Bounds are taken over every x, y triple, including trailing values that form no full
            // triangle.
            for (var i = 0; i < (numberOfValues / 3); i++)
            {
                var x = surfacePoints[j] + shiftX;
                var y = surfacePoints[j + 1] + shiftY;
                if (x < minValueX)
                {
                    minValueX = x;
                }

                if (x > maxValueX)
                {
                    maxValueX = x;
                }

                if (y < minValueY)
                {
                    minValueY = y;
                }

                if (y > maxValueY)
                {
                    maxValueY = y;
                }

                j += 3;
            }

            // If all points share one x or one y the difference is zero and the texture coordinate
            // along that axis becomes a division of zero by zero.
            var differenceX = maxValueX - minValueX;
            var differenceY = maxValueY - minValueY;

            var verticesShared = new Hashtable(numberOfValues);
            var textureVerticesShared = new Hashtable(numberOfValues);

            j = 0;
            for (var i = 0; i < numberOfPoints; i++)
            {
                // Extract triangle from surface points (Vertices)
                var triangle = new Vec3D[3];
                var triangleString = new string[3];
                for (var k = 0; k < 3; k++)
                {
                    triangle[k].X = surfacePoints[j] + shiftX;
                    triangle[k].Y = surfacePoints[j + 1] + shiftY;
                    triangle[k].Z = surfacePoints[j + 2];
                    triangleString[k] = string.Format(CultureInfo.InvariantCulture, "{0:R},{1:R},{2:R}", triangle[k].X, triangle[k].Y, triangle[k].Z);
                    j += 3;
                }

                // Where the indexes point to vertices for the current triangle
                var index = new int[3];
                for (var k = 0; k < 3; k++)
                {
                    if (verticesShared.ContainsKey(triangleString[k])) // global hash table to find if vertex exists?
                    {
                        // Point to already existing vertex
                        index[k] = (int)verticesShared[triangleString[k]];
                    }
                    else
                    {
                        // Add new vertex
                        _vertices.Add(triangle[k]);
                        index[k] = _vertices.Count - 1;
                        verticesShared.Add(triangleString[k], index[k]);
                    }
                }

                // Where the indexes point to vertices for the current triangle (Texture Vertices)
                var textureIndex = new int[3];
                var textureTriangle = new Vec3D[3];
                for (var k = 0; k < 3; k++)
                {
                    // X texture coordinate
                    if (uRepeat < 0)
                    {
                        // A negative repeat scales the normalized 0 to 1 range; for example a
                        // uRepeat of -4 maps x from 0 to 4 across the surface.
                        textureTriangle[k].X = (((triangle[k].X - minValueX) / differenceX) * Math.Abs(uRepeat));
                    }
                    else
                    {
                        // A positive repeat gives a coordinate in world units divided by the
                        // repeat; for example a width of 100 with uRepeat 10 maps x from 0 to 10,
                        // one tile per 10 units.
                        textureTriangle[k].X = (((triangle[k].X - minValueX) / differenceX) * (differenceX / uRepeat));
                    }

                    // Y texture coordinate
                    if (vRepeat < 0)
                    {
                        textureTriangle[k].Y = (((triangle[k].Y - minValueY) / differenceY) * Math.Abs(vRepeat));
                    }
                    else
                    {
                        textureTriangle[k].Y = (((triangle[k].Y - minValueY) / differenceY) * (differenceY / vRepeat));
                    }

                    // Texture vertices are merged separately from the mesh vertices, on u and v
                    // only, so two corners at different heights can share one texture vertex.
                    var textureTriangleString = string.Format(CultureInfo.InvariantCulture, "{0:R},{1:R}", textureTriangle[k].X, textureTriangle[k].Y);
                    if (textureVerticesShared.ContainsKey(textureTriangleString)) // global hash table to find is vertex exists?
                    {
                        // Point to already existing vertex
                        textureIndex[k] = (int)textureVerticesShared[textureTriangleString];
                    }
                    else
                    {
                        // Add new vertex
                        _textureVertices.Add(textureTriangle[k]);
                        textureIndex[k] = _textureVertices.Count - 1;
                        textureVerticesShared.Add(textureTriangleString, textureIndex[k]);
                    }
                }

                if (ReverseFaceOrder(_vertices[index[0]], _vertices[index[1]], _vertices[index[2]]))
                {
                    // Reverse order of face vertices 
                    if (flipBack)
                    {
                        _faces.Add(new VesperTriangleFace(index[0], index[1], index[2], materialId));
                        _textureFaces.Add(new VesperTextureFace(textureIndex[0], textureIndex[1], textureIndex[2]));
                    }
                    else
                    {
                        _faces.Add(new VesperTriangleFace(index[2], index[1], index[0], materialId));
                        _textureFaces.Add(new VesperTextureFace(textureIndex[2], textureIndex[1], textureIndex[0]));
                    }
                }
                else
                {
                    if (flipBack)
                    {
                        _faces.Add(new VesperTriangleFace(index[2], index[1], index[0], materialId));
                        _textureFaces.Add(new VesperTextureFace(textureIndex[2], textureIndex[1], textureIndex[0]));
                    }
                    else
                    {
                        _faces.Add(new VesperTriangleFace(index[0], index[1], index[2], materialId));
                        _textureFaces.Add(new VesperTextureFace(textureIndex[0], textureIndex[1], textureIndex[2]));
                    }
                }

                // Send mesh from surface point calculations progress event.
                if (raiseEvents)
                {
                    if (i >= wait)
                    {
                        wait += eventStep;
                        OnMeshFromSurfacePointsProgress(new MeshFromSurfacePointsProgressEventArgs(numberOfValues, numberOfPoints, Vertices.Count, Faces.Count, i));
                    }
                }
            }

            // Release from memory shared vertices
            verticesShared.Clear();
            textureVerticesShared.Clear();

            // Send ending mesh from surface point calculations progress event.
            if (MeshFromSurfacePointsEnd != null)
            {
                OnMeshFromSurfacePointsEnd(new MeshFromSurfacePointsEndEventArgs(numberOfValues, numberOfPoints, Vertices.Count, Faces.Count));
            }

            return _vertices.Count;
        }

        /// <summary>
        /// Returns true when the z part of the cross product of the two edges from p1 is negative,
        /// which is clockwise in XY; a degenerate triangle gives zero and keeps its order.
        /// </summary>
        private static bool ReverseFaceOrder(Vec3D p1, Vec3D p2, Vec3D p3)
        {
            var zComp = (p2.X - p1.X) * (p3.Y - p1.Y) - (p3.X - p1.X) * (p2.Y - p1.Y);
            return zComp < 0;
        }

        /// <summary>
        /// Raises the event when a mesh from surface points calculation begins.
        /// </summary>
        /// <param name="e">The <see cref="MeshFromSurfacePointsBeginEventArgs"/> instance containing the event data.</param>
        private void OnMeshFromSurfacePointsBegin(MeshFromSurfacePointsBeginEventArgs e)
        {
            MeshFromSurfacePointsBegin.RaiseEvent(this, e);
        }

        /// <summary>
        /// Raises the event when a mesh from surface points calculation ends.
        /// </summary>
        /// <param name="e">The <see cref="MeshFromSurfacePointsEndEventArgs"/> instance containing the event data.</param>
        private void OnMeshFromSurfacePointsEnd(MeshFromSurfacePointsEndEventArgs e)
        {
            MeshFromSurfacePointsEnd.RaiseEvent(this, e);
        }

        /// <summary>
        /// Raises the event to indicate the current progress of a mesh from surface points calculation.
        /// </summary>
        /// <param name="e">The <see cref="MeshFromSurfacePointsProgressEventArgs"/> instance containing the event data.</param>
        private void OnMeshFromSurfacePointsProgress(MeshFromSurfacePointsProgressEventArgs e)
        {
            MeshFromSurfacePointsProgress.RaiseEvent(this, e);
        }

    }
}
