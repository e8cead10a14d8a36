using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Sequences;
using Microsoft.Xna.Framework;

namespace Autodesk.Geometry3D
{
    /// <summary>A quadrilateral; as an array it is its four corners.</summary>
    public class Face4 : IArray<Vector3>
    {
        public Face4(Vector3 a, Vector3 b, Vector3 c, Vector3 d)
        {
            A = a;
            B = b;
            C = c;
            D = d;
        }

        public Vector3 A { get; }

        public Vector3 B { get; }

        public Vector3 C { get; }

        public Vector3 D { get; }

        public int Count => 4;

        public Vector3 this[int n]
        {
            get
            {
                switch (n)
                {
                    case 0: return A;
                    case 1: return B;
                    case 2: return C;
                    case 3: return D;
                    default: throw new IndexOutOfRangeException();
                }
            }
        }

        public IEnumerator<Vector3> GetEnumerator()
        {
            yield return A;
            yield return B;
            yield return C;
            yield return D;
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A mesh of quadrilaterals: four indices per face.</summary>
    public class QuadMesh
    {
        public QuadMesh(IArray<Vector3> points, IArray<int> indices)
        {
            Points = points;
            Indices = indices;
        }

        public IArray<Vector3> Points { get; }

        public IArray<int> Indices { get; }

        public IArray<Face4> Faces => ImmutableArray.Range(Indices.Count / 4).Select(f =>
            new Face4(Points[Indices[f * 4]], Points[Indices[f * 4 + 1]], Points[Indices[f * 4 + 2]], Points[Indices[f * 4 + 3]]));

        /// <summary>Each quad a, b, c, d becomes the triangles a, b, c and a, c, d.</summary>
        public TriMesh Triangulate()
        {
            var n = Indices.Count / 4;
            var indices = new int[n * 6];
            for (var f = 0; f < n; ++f)
            {
                indices[f * 6] = Indices[f * 4];
                indices[f * 6 + 1] = Indices[f * 4 + 1];
                indices[f * 6 + 2] = Indices[f * 4 + 2];
                indices[f * 6 + 3] = Indices[f * 4];
                indices[f * 6 + 4] = Indices[f * 4 + 2];
                indices[f * 6 + 5] = Indices[f * 4 + 3];
            }
            return new TriMesh(Points, indices.ToIArray());
        }
    }

    /// <summary>Builds quad and triangle meshes of common shapes.</summary>
    public static class MeshBuilder
    {
        /// <summary>
        /// A grid over points given row by row (nRows rows of nCols points). Each quad joins two
        /// neighbouring points of a row with the two below them; with wrapping, the last row
        /// (column) is also joined to the first.
        /// </summary>
        public static QuadMesh CreateMesh(IArray<Vector3> points, int nRows, int nCols, bool wrapRows, bool wrapCols)
        {
            var indices = new List<int>();
            var rowQuads = wrapRows ? nRows : nRows - 1;
            var colQuads = wrapCols ? nCols : nCols - 1;
            for (var r = 0; r < rowQuads; ++r)
            {
                var r1 = (r + 1) % nRows;
                for (var c = 0; c < colQuads; ++c)
                {
                    var c1 = (c + 1) % nCols;
                    indices.Add(r * nCols + c);
                    indices.Add(r * nCols + c1);
                    indices.Add(r1 * nCols + c1);
                    indices.Add(r1 * nCols + c);
                }
            }
            return new QuadMesh(points, indices.ToIArray());
        }

        /// <summary>A box of six outward-facing quads over the corners of the bounding box.</summary>
        public static QuadMesh CreateBox(BoundingBox box)
        {
            var corners = box.GetCorners();
            // GetCorners: 0-3 the max-z face (counter-clockwise from -x+y seen from +z), 4-7 the min-z face.
            var indices = new[]
            {
                0, 3, 2, 1, // +z
                4, 5, 6, 7, // -z
                0, 1, 5, 4, // +y
                3, 7, 6, 2, // -y
                1, 2, 6, 5, // +x
                0, 4, 7, 3, // -x
            };
            return new QuadMesh(corners.ToIArray(), indices.ToIArray());
        }

        /// <summary>A box centred on the origin with the given size along x, y and z.</summary>
        public static QuadMesh CreateBox(float width, float height, float depth)
        {
            var half = new Vector3(width, height, depth) / 2f;
            return CreateBox(new BoundingBox(-half, half));
        }

        /// <summary>
        /// A part of a sphere around the origin. u runs around the z axis (0 to 1 is a full
        /// turn), v from the south pole (0) to the north pole (1). With wrapU the columns close
        /// over the seam; with wrapV the rows do.
        /// </summary>
        public static QuadMesh CreateSphereSection(int uSegments, int vSegments, float radius,
            float umin, float urange, float vmin, float vrange, bool wrapU, bool wrapV)
        {
            uSegments = Math.Max(uSegments, 1);
            vSegments = Math.Max(vSegments, 1);
            var nCols = wrapU ? uSegments : uSegments + 1;
            var nRows = vSegments + 1;
            var points = new Vector3[nRows * nCols];
            for (var r = 0; r < nRows; ++r)
            {
                var phi = (vmin + vrange * r / vSegments) * MathHelper.Pi - MathHelper.PiOver2;
                for (var c = 0; c < nCols; ++c)
                {
                    var theta = (umin + urange * c / uSegments) * MathHelper.TwoPi;
                    points[r * nCols + c] = radius * new Vector3(
                        (float)(Math.Cos(phi) * Math.Cos(theta)),
                        (float)(Math.Cos(phi) * Math.Sin(theta)),
                        (float)Math.Sin(phi));
                }
            }
            // Rows run from south to north, so the row quads (c, c+1 in a row, then the row
            // above) face outward. A pole-to-pole section has no seam between its last and first
            // row, so rows wrap only when the section spans less than the poles.
            return CreateMesh(points.ToIArray(), nRows, nCols, wrapV && vrange < 1f, wrapU);
        }

        public static TriMesh CreateTriSphere(int uSegments, int vSegments, float radius)
        {
            return CreateSphereSection(uSegments, vSegments, radius, 0f, 1f, 0f, 1f, true, true).Triangulate();
        }

        /// <summary>A regular tetrahedron with its vertices at the given distance from the origin.</summary>
        public static TriMesh Tetrahedron(float radius)
        {
            var s = radius / (float)Math.Sqrt(3);
            var vertices = new[]
            {
                new Vector3(s, s, s), new Vector3(-s, -s, s), new Vector3(-s, s, -s), new Vector3(s, -s, -s),
            };
            var indices = new[] { 0, 1, 3, 0, 2, 1, 0, 3, 2, 1, 2, 3 };
            return new TriMesh(vertices.ToIArray(), indices.ToIArray());
        }

        /// <summary>A regular icosahedron with its vertices at the given distance from the origin.</summary>
        public static TriMesh Icosahedron(float radius)
        {
            var t = (1f + (float)Math.Sqrt(5)) / 2f;
            var vertices = new[]
            {
                new Vector3(-1, t, 0), new Vector3(1, t, 0), new Vector3(-1, -t, 0), new Vector3(1, -t, 0),
                new Vector3(0, -1, t), new Vector3(0, 1, t), new Vector3(0, -1, -t), new Vector3(0, 1, -t),
                new Vector3(t, 0, -1), new Vector3(t, 0, 1), new Vector3(-t, 0, -1), new Vector3(-t, 0, 1),
            }.Select(v => Vector3.Normalize(v) * radius).ToIArray();
            var indices = new[]
            {
                0, 11, 5, 0, 5, 1, 0, 1, 7, 0, 7, 10, 0, 10, 11,
                1, 5, 9, 5, 11, 4, 11, 10, 2, 10, 7, 6, 7, 1, 8,
                3, 9, 4, 3, 4, 2, 3, 2, 6, 3, 6, 8, 3, 8, 9,
                4, 9, 5, 2, 4, 11, 6, 2, 10, 8, 6, 7, 9, 8, 1,
            };
            return new TriMesh(vertices, indices.ToIArray());
        }
    }
}
