/*
 * Stores a shape as shared vertex and tangent buffers that segments index in pairs, evaluates each
 * segment as a four-point Bezier, and measures and samples the whole shape by arc length. Arc
 * length comes from a lazily built table of chord lengths, which PointAtLength searches to turn a
 * fraction of the length into a segment and a curve parameter. Every method that alters a shape
 * returns a new Spline with an empty cache. ShapeOperations builds on this: it numbers connected
 * runs of segments so a spline can be split into elements and recombined, samples points and unit
 * tangents at length fractions, turns them into matrices, and moves or transforms whole splines.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Sequences;
using Microsoft.Xna.Framework;

namespace Autodesk.Geometry3D
{
    /// <summary>
    /// Two endpoints held as given; nothing here orders or checks them.
    /// </summary>
    public class Line
    {
        public Line(Vector3 a, Vector3 b)
        {
            A = a;
            B = b;
        }

        public Vector3 A { get; }

        public Vector3 B { get; }
    }

    /// <summary>
    /// Two corners held as given; nothing here checks that they bound an area.
    /// </summary>
    public class Rectangle
    {
        public Rectangle(Vector3 topLeft, Vector3 bottomRight)
        {
            TopLeft = topLeft;
            BottomRight = bottomRight;
        }

        public Vector3 TopLeft { get; }

        public Vector3 BottomRight { get; }
    }

    /// <summary>
    /// A shape made of segments. Segment i runs from VerticesBuffer[SegmentVertexIndices[2i]] to
    /// VerticesBuffer[SegmentVertexIndices[2i+1]]. Segment type 1 is a straight line; any other
    /// type is a cubic Bezier curve whose control points are the start plus the tangent
    /// TangentsBuffer[SegmentTangentIndices[2i]] and the end plus the tangent at 2i+1 (a curve
    /// without tangents is straight). A run of segments each starting where the previous one ended
    /// forms one element (one spline of the shape).
    /// </summary>
    public class Spline
    {
        /// <summary>
        /// Only type 1 makes a segment straight: SegmentControlPoints treats every other value, not
        /// just CurveSegment, as a curve when tangents exist.
        /// </summary>
        public const int LinearSegment = 1;
        public const int CurveSegment = 0;
        /// <summary>
        /// Chords measured per segment for the length table; more samples bring a curved segment's
        /// length closer to its arc length, while straight segments are exact at any count.
        /// </summary>
        private const int SamplesPerSegment = 32;

        /// <summary>
        /// Built on first use by CumulativeLengths and never cleared; altering methods build a new
        /// Spline instead.
        /// </summary>
        private float[] _cumulativeLengths;

        /// <summary>
        /// The empty shape: no segments, so Length is 0 and PointAtLength returns the origin.
        /// </summary>
        public Spline()
            : this(ImmutableArray.Nil<Vector3>(), ImmutableArray.Nil<int>(), ImmutableArray.Nil<Vector3>(), ImmutableArray.Nil<int>(), ImmutableArray.Nil<int>())
        {
        }

        /// <summary>Straight segments through the knots in order, and back to the first when closed.</summary>
        public Spline(IArray<Vector3> knots, bool closed)
            : this(knots, KnotSegments(knots.Count, closed), ImmutableArray.Nil<Vector3>(), ImmutableArray.Nil<int>(),
                  LinearSegment.Repeat(Math.Max(0, closed ? knots.Count : knots.Count - 1)))
        {
        }

        /// <summary>
        /// Gives every segment material 0, one per pair of vertex indices.
        /// </summary>
        public Spline(IArray<Vector3> verticesBuffer, IArray<int> segmentVertexIndices, IArray<Vector3> tangentsBuffer,
            IArray<int> segmentTangentIndices, IArray<int> segmentTypes)
            : this(verticesBuffer, segmentVertexIndices, tangentsBuffer, segmentTangentIndices, segmentTypes,
                  0.Repeat(segmentVertexIndices.Count / 2))
        {
        }

        /// <summary>
        /// Stores the arrays unchecked; SegmentTypes and MaterialIDs may be shorter than
        /// SegmentCount, and the readers below then fall back to a straight segment and material 0.
        /// </summary>
        private Spline(IArray<Vector3> verticesBuffer, IArray<int> segmentVertexIndices, IArray<Vector3> tangentsBuffer,
            IArray<int> segmentTangentIndices, IArray<int> segmentTypes, IArray<int> materialIds)
        {
            VerticesBuffer = verticesBuffer;
            SegmentVertexIndices = segmentVertexIndices;
            TangentsBuffer = tangentsBuffer;
            SegmentTangentIndices = segmentTangentIndices;
            SegmentTypes = segmentTypes;
            MaterialIDs = materialIds;
        }

        private static IArray<int> KnotSegments(int count, bool closed)
        {
            var n = Math.Max(0, closed ? count : count - 1);
            // Pair i holds knots i and i+1, the last wrapping to 0: 3 closed knots give 0,1 1,2
            // 2,0 and 3 open knots give 0,1 1,2. Math.Max keeps the modulo off zero with no knots;
            // one closed knot gives the zero-length segment 0,0.
            return ImmutableArray.Range(n * 2).Select(i => (i / 2 + i % 2) % Math.Max(count, 1));
        }

        public IArray<Vector3> VerticesBuffer { get; }

        public IArray<int> SegmentVertexIndices { get; }

        public IArray<Vector3> TangentsBuffer { get; }

        public IArray<int> SegmentTangentIndices { get; }

        public IArray<int> SegmentTypes { get; }

        public IArray<int> MaterialIDs { get; }

        /// <summary>
        /// Counts whole pairs, so an odd trailing index is ignored.
        /// </summary>
        public int SegmentCount => SegmentVertexIndices.Count / 2;

        public bool IsEmpty => SegmentCount == 0;

        /// <summary>True when the last segment ends where the first one starts.</summary>
        public bool IsClosed => SegmentCount > 0 &&
            VerticesBuffer[SegmentVertexIndices[SegmentVertexIndices.Count - 1]] == VerticesBuffer[SegmentVertexIndices[0]];

        /// <summary>
        /// Skips building the table when there are no segments; otherwise the sum of chords, a
        /// little short of the true arc length on curves.
        /// </summary>
        public float Length => SegmentCount == 0 ? 0f : CumulativeLengths[CumulativeLengths.Length - 1];

        /// <summary>
        /// The new Spline rebuilds its length table, since new types can turn segments straight or
        /// curved.
        /// </summary>
        public Spline SetSegmentTypes(IArray<int> segmentTypes)
        {
            return new Spline(VerticesBuffer, SegmentVertexIndices, TangentsBuffer, SegmentTangentIndices, segmentTypes, MaterialIDs);
        }

        public Spline SetMaterialIDs(IArray<int> materialIds)
        {
            return new Spline(VerticesBuffer, SegmentVertexIndices, TangentsBuffer, SegmentTangentIndices, SegmentTypes, materialIds);
        }

        /// <summary>Applies a function to every vertex and tangent (tangents as directions).</summary>
        public Spline Map(Func<Vector3, Vector3> vertexFunc, Func<Vector3, Vector3> tangentFunc)
        {
            // tangentFunc sees the tangent offsets alone, not the control points, so a translation
            // belongs only in vertexFunc; the index arrays are shared unchanged.
            return new Spline(VerticesBuffer.Select(vertexFunc).ToIArray(), SegmentVertexIndices,
                TangentsBuffer.Select(tangentFunc).ToIArray(), SegmentTangentIndices, SegmentTypes, MaterialIDs);
        }

        /// <summary>The four Bezier points of a segment (straight segments get points at thirds).</summary>
        public Vector3[] SegmentControlPoints(int segment)
        {
            var start = VerticesBuffer[SegmentVertexIndices[segment * 2]];
            var end = VerticesBuffer[SegmentVertexIndices[segment * 2 + 1]];
            // Curved only if the type is not 1, the tangent index array holds a pair for every
            // segment and the tangent buffer is non-empty; otherwise the segment is a straight
            // line.
            var curved = segment < SegmentTypes.Count && SegmentTypes[segment] != LinearSegment
                && SegmentTangentIndices.Count >= SegmentVertexIndices.Count && TangentsBuffer.Count > 0;
            if (!curved)
                return new[] { start, Vector3.Lerp(start, end, 1f / 3f), Vector3.Lerp(start, end, 2f / 3f), end };
            // Each tangent is an offset from its own endpoint: the first from the start, the
            // second from the end.
            return new[]
            {
                start,
                start + TangentsBuffer[SegmentTangentIndices[segment * 2]],
                end + TangentsBuffer[SegmentTangentIndices[segment * 2 + 1]],
                end,
            };
        }

        public Vector3 PointOnSegment(int segment, float t)
        {
            // t runs from 0 at the start vertex to 1 at the end vertex.
            var p = SegmentControlPoints(segment);
            return Utilities.CalculateBezierPoint(t, p[0], p[1], p[2], p[3]);
        }

        private float[] CumulativeLengths
        {
            get
            {
                if (_cumulativeLengths == null)
                {
                    // Entry 0 is 0 and entry s*32+k is the length up to sample k of segment s; one
                    // straight segment of length 3 gives 0, 3/32, 6/32 and so on up to 3.
                    var lengths = new float[SegmentCount * SamplesPerSegment + 1];
                    // n carries on across segments, so each segment's entries follow straight
                    // after the previous segment's last one.
                    var n = 1;
                    for (var s = 0; s < SegmentCount; ++s)
                    {
                        // Chords start from this segment's own start, so a jump from the previous
                        // end to a separate element adds no length.
                        var prev = PointOnSegment(s, 0);
                        for (var k = 1; k <= SamplesPerSegment; ++k, ++n)
                        {
                            var p = PointOnSegment(s, (float)k / SamplesPerSegment);
                            lengths[n] = lengths[n - 1] + Vector3.Distance(prev, p);
                            prev = p;
                        }
                    }
                    _cumulativeLengths = lengths;
                }
                return _cumulativeLengths;
            }
        }

        /// <summary>The point at a fraction (0 to 1, clamped) of the length of the whole shape.</summary>
        public Vector3 PointAtLength(float fraction)
        {
            if (SegmentCount == 0) return Vector3.Zero;
            var lengths = CumulativeLengths;
            var target = MathHelper.Clamp(fraction, 0f, 1f) * lengths[lengths.Length - 1];
            // Returns the matching index or, complemented, the first entry above target; where
            // zero-length chords repeat an entry, any matching index may come back.
            var i = Array.BinarySearch(lengths, target);
            if (i < 0) i = ~i;
            // At least 1 so entry i-1 exists; at most the last index so a fraction of 1 stays in
            // range.
            i = Math.Min(Math.Max(i, 1), lengths.Length - 1);
            var span = lengths[i] - lengths[i - 1];
            // A zero span, from a zero-length chord or shape, takes the lower sample instead of
            // dividing by zero.
            var local = span > 0 ? (target - lengths[i - 1]) / span : 0f;
            // A fractional index into the whole table; interpolating the curve parameter rather
            // than the chord keeps the point on the curve.
            var sample = i - 1 + local;
            // Two straight segments of lengths 1 and 3 at fraction 0.5 give target 2, i 43, local
            // 2/3, sample 42.67, segment 1 and t 1/3, one unit into the second segment. Math.Min
            // turns fraction 1, sample SegmentCount*32, into t 1 on the last segment.
            var segment = Math.Min((int)(sample / SamplesPerSegment), SegmentCount - 1);
            return PointOnSegment(segment, (sample - segment * SamplesPerSegment) / SamplesPerSegment);
        }

        /// <summary>One spline per distinct number in the map (one per segment), in increasing order.</summary>
        public IArray<Spline> SplitIntoElements(IArray<int> segmentToElement)
        {
            // segmentToElement is read at each segment index, so it needs at least SegmentCount
            // entries; each element keeps its segments in their original order.
            return segmentToElement.ToEnumerable().Distinct().OrderBy(x => x).Select(element =>
            {
                var segments = Enumerable.Range(0, SegmentCount).Where(s => segmentToElement[s] == element).ToArray();
                // Tangent indices are copied only when every segment has a pair, as
                // SegmentControlPoints already treats a spline without them as straight.
                var hasTangents = SegmentTangentIndices.Count >= SegmentVertexIndices.Count;
                // Missing types and materials are filled with straight and 0, giving one per
                // segment; Compact then drops the buffer entries this element does not use.
                return new Spline(VerticesBuffer,
                    segments.SelectMany(s => new[] { SegmentVertexIndices[s * 2], SegmentVertexIndices[s * 2 + 1] }).ToIArray(),
                    TangentsBuffer,
                    hasTangents ? segments.SelectMany(s => new[] { SegmentTangentIndices[s * 2], SegmentTangentIndices[s * 2 + 1] }).ToIArray() : ImmutableArray.Nil<int>(),
                    segments.Select(s => s < SegmentTypes.Count ? SegmentTypes[s] : LinearSegment).ToIArray(),
                    segments.Select(s => s < MaterialIDs.Count ? MaterialIDs[s] : 0).ToIArray()).Compact();
            }).ToIArray();
        }

        /// <summary>Keeps only the vertices and tangents the segments use, renumbered in order.</summary>
        private Spline Compact()
        {
            // Sorting keeps the used indices in their old relative order: vertex indices 4, 7, 7,
            // 2 give the map 2, 4, 7 and become 1, 2, 2, 0.
            var vertexMap = SegmentVertexIndices.ToEnumerable().Distinct().OrderBy(i => i).ToList();
            // With no tangent indices the map is empty, so the result's tangent buffer is empty
            // too.
            var tangentMap = SegmentTangentIndices.ToEnumerable().Distinct().OrderBy(i => i).ToList();
            return new Spline(vertexMap.Select(i => VerticesBuffer[i]).ToIArray(),
                SegmentVertexIndices.Select(i => vertexMap.IndexOf(i)).ToIArray(),
                tangentMap.Select(i => TangentsBuffer[i]).ToIArray(),
                SegmentTangentIndices.Select(i => tangentMap.IndexOf(i)).ToIArray(),
                SegmentTypes, MaterialIDs);
        }

        /// <summary>All segments of the splines in one shape, in order; buffers are appended.</summary>
        public static Spline CombineSplines(IArray<Spline> splines)
        {
            var vertices = new List<Vector3>();
            var vertexIndices = new List<int>();
            var tangents = new List<Vector3>();
            var tangentIndices = new List<int>();
            var types = new List<int>();
            var materials = new List<int>();
            // If any non-empty spline lacks a tangent pair for every segment, tangents are dropped
            // for all, and every segment of the result is then straight.
            var allTangents = splines.All(s => s.IsEmpty || s.SegmentTangentIndices.Count >= s.SegmentVertexIndices.Count);
            foreach (var s in splines)
            {
                // Empty splines add nothing, and the tangent check above ignores them too.
                if (s.IsEmpty) continue;
                // Offsets move each spline's indices past the buffers already appended: after a
                // first spline of 3 vertices, the second's vertex index 0 becomes 3.
                var vOffset = vertices.Count;
                var tOffset = tangents.Count;
                vertices.AddRange(s.VerticesBuffer);
                vertexIndices.AddRange(s.SegmentVertexIndices.Select(i => i + vOffset));
                if (allTangents)
                {
                    tangents.AddRange(s.TangentsBuffer);
                    tangentIndices.AddRange(s.SegmentTangentIndices.Select(i => i + tOffset));
                }
                // One type and material per segment keeps them aligned with segments once several
                // splines are concatenated.
                types.AddRange(Enumerable.Range(0, s.SegmentCount).Select(i => i < s.SegmentTypes.Count ? s.SegmentTypes[i] : LinearSegment));
                materials.AddRange(Enumerable.Range(0, s.SegmentCount).Select(i => i < s.MaterialIDs.Count ? s.MaterialIDs[i] : 0));
            }
            return new Spline(vertices.ToIArray(), vertexIndices.ToIArray(), tangents.ToIArray(), tangentIndices.ToIArray(),
                types.ToIArray(), materials.ToIArray());
        }
    }

    /// <summary>Operations on splines.</summary>
    public static class ShapeOperations
    {
        /// <summary>For each segment, the number of the element (connected run of segments) it belongs to.</summary>
        public static IArray<int> SubObjectSegments(Spline s)
        {
            // Segment 0 is always element 0.
            var result = new int[s.SegmentCount];
            var element = 0;
            for (var i = 1; i < s.SegmentCount; ++i)
            {
                var prevEnd = s.VerticesBuffer[s.SegmentVertexIndices[i * 2 - 1]];
                var start = s.VerticesBuffer[s.SegmentVertexIndices[i * 2]];
                // A new element starts only when a segment neither shares the previous end's
                // vertex index nor starts at exactly its position: segments 0-1, 1-2, 3-4 with
                // vertex 3 elsewhere give 0, 0, 1.
                if (s.SegmentVertexIndices[i * 2 - 1] != s.SegmentVertexIndices[i * 2] && prevEnd != start) ++element;
                result[i] = element;
            }
            return result.ToIArray();
        }

        public static IArray<Spline> SplineElements(Spline s)
        {
            // Each element is a run of consecutive connected segments, in the order the numbering
            // gives.
            return s.SplitIntoElements(SubObjectSegments(s));
        }

        /// <summary>For each segment, its start, its two control points and its end.</summary>
        public static IArray<IArray<Vector3>> KnotsAndControls(Spline s)
        {
            // Straight segments report their points at thirds here.
            return ImmutableArray.Range(s.SegmentCount).Select(i => s.SegmentControlPoints(i).ToIArray()).ToIArray();
        }

        /// <summary>Points at fractions of the spline's length; the fractions go through Loop_Float.</summary>
        public static IArray<Vector3> Points_on_Spline(Spline s, IArray<float> samples, bool loop)
        {
            // Whatever Loop_Float returns, PointAtLength clamps it to [0, 1].
            return samples.Select(t => s.PointAtLength(Math3D.Loop_Float(t, loop))).ToIArray();
        }

        /// <summary>
        /// Points with unit tangents. The tangent runs from the point forwardSteps steps of
        /// stepSize (a fraction of the length) ahead to the point backwardSteps steps behind.
        /// </summary>
        public static IArray<Tuple<Vector3, Vector3>> Points_and_Tangents_on_Spline(Spline s, IArray<float> samples, bool loop,
            float stepSize, int forwardSteps, int backwardSteps)
        {
            return samples.Select(t =>
            {
                var point = s.PointAtLength(Math3D.Loop_Float(t, loop));
                // The tangent spans forwardSteps plus backwardSteps steps of stepSize, as
                // fractions of the whole length; 0.01, 1 and 1 give a central difference over 2%
                // of the length.
                var ahead = s.PointAtLength(Math3D.Loop_Float(t + stepSize * forwardSteps, loop));
                var behind = s.PointAtLength(Math3D.Loop_Float(t - stepSize * backwardSteps, loop));
                var tangent = ahead - behind;
                // A zero difference, as when both points clamp to the same end or stepSize is 0,
                // stays the zero vector rather than being normalized.
                if (tangent != Vector3.Zero) tangent.Normalize();
                return Tuple.Create(point, tangent);
            }).ToIArray();
        }

        /// <summary>
        /// Transforms along the spline: row 1 is the tangent, row 3 the up vector made
        /// perpendicular to it, row 2 their cross product, and the translation the point.
        /// </summary>
        public static IArray<Matrix> Transforms_on_Spline(Spline s, IArray<float> samples, bool loop,
            float stepSize, int forwardSteps, int backwardSteps, Vector3 up)
        {
            return Points_and_Tangents_on_Spline(s, samples, loop, stepSize, forwardSteps, backwardSteps)
                .Select(pt => Frame(pt.Item1, pt.Item2, up)).ToIArray();
        }

        /// <summary>As Transforms_on_Spline, with the up vector pointing to the guide spline at the same fraction.</summary>
        public static IArray<Matrix> Transforms_on_Spline_with_Guide(Spline baseSpline, Spline guideSpline, IArray<float> samples,
            bool loop, float stepSize, int forwardSteps, int backwardSteps)
        {
            var points = Points_and_Tangents_on_Spline(baseSpline, samples, loop, stepSize, forwardSteps, backwardSteps);
            var guides = Points_on_Spline(guideSpline, samples, loop);
            // Up is the offset from the base point to the guide point at the same sample, so where
            // the two meet, up is zero.
            return ImmutableArray.Range(samples.Count).Select(i => Frame(points[i].Item1, points[i].Item2, guides[i] - points[i].Item1)).ToIArray();
        }

        private static Matrix Frame(Vector3 position, Vector3 tangent, Vector3 up)
        {
            // Zero when up is parallel to the tangent or either is zero; side then stays zero and
            // so does normal, leaving those rows empty.
            var side = Vector3.Cross(up, tangent);
            if (side != Vector3.Zero) side.Normalize();
            // With a unit tangent and side, normal is the part of up perpendicular to the tangent,
            // normalized.
            var normal = Vector3.Cross(tangent, side);
            var m = Matrix.Identity;
            m = Math3D.SetMatrixRow(m, 1, tangent);
            m = Math3D.SetMatrixRow(m, 2, side);
            m = Math3D.SetMatrixRow(m, 3, normal);
            m.Translation = position;
            return m;
        }

        public static Spline Offset_Spline(Spline s, Vector3 offset)
        {
            // Tangents are offsets from their vertices, so a translation leaves them unchanged.
            return s.Map(v => v + offset, t => t);
        }

        public static Spline Transform_Spline(Spline s, Matrix matrix)
        {
            // TransformNormal applies the matrix without its translation, so each control point,
            // vertex plus tangent, moves as the full matrix would move it.
            return s.Map(v => Vector3.Transform(v, matrix), t => Vector3.TransformNormal(t, matrix));
        }
    }
}
