using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Sequences;
using Microsoft.Xna.Framework;

namespace Autodesk.Geometry3D
{
    /// <summary>Cuts a triangle mesh in two along a plane.</summary>
    public static class TriMeshSliceData
    {
        /// <summary>
        /// Splits the mesh into the part in front of the plane (the side its normal points to) and
        /// the part behind it. Faces crossing the plane are cut, with new vertices where their
        /// edges cross it. A side with no faces comes back as null.
        /// </summary>
        public static void SliceMesh(TriMesh mesh, Plane plane, out TriMesh front, out TriMesh back)
        {
            var vertices = mesh.Vertices;
            var distances = vertices.Select(v => plane.DotCoordinate(v)).ToArray();
            var frontPart = new Part(vertices);
            var backPart = new Part(vertices);

            for (var f = 0; f < mesh.NumFaces; ++f)
            {
                var corners = new[] { mesh.Indices[f * 3], mesh.Indices[f * 3 + 1], mesh.Indices[f * 3 + 2] };
                var d = corners.Select(i => distances[i]).ToArray();
                if (d.All(x => x >= 0)) { frontPart.AddFace(corners.Select(Part.Original).ToArray()); continue; }
                if (d.All(x => x <= 0)) { backPart.AddFace(corners.Select(Part.Original).ToArray()); continue; }

                // Walk the corners; every edge whose ends lie on opposite sides adds its crossing
                // point to both polygons.
                var frontPoly = new List<long>();
                var backPoly = new List<long>();
                for (var k = 0; k < 3; ++k)
                {
                    int a = corners[k], b = corners[(k + 1) % 3];
                    float da = d[k], db = d[(k + 1) % 3];
                    if (da >= 0) frontPoly.Add(Part.Original(a));
                    if (da <= 0) backPoly.Add(Part.Original(a));
                    if ((da > 0 && db < 0) || (da < 0 && db > 0))
                    {
                        var cut = Part.Crossing(a, b);
                        var t = da / (da - db);
                        var p = Vector3.Lerp(vertices[a], vertices[b], t);
                        frontPart.SetCrossing(cut, p);
                        backPart.SetCrossing(cut, p);
                        frontPoly.Add(cut);
                        backPoly.Add(cut);
                    }
                }
                frontPart.AddPolygon(frontPoly);
                backPart.AddPolygon(backPoly);
            }

            front = frontPart.ToMesh();
            back = backPart.ToMesh();
        }

        /// <summary>One side of the cut: its vertices are numbered as they are first used.</summary>
        private sealed class Part
        {
            private readonly IArray<Vector3> _source;
            private readonly Dictionary<long, int> _index = new Dictionary<long, int>();
            private readonly Dictionary<long, Vector3> _crossings = new Dictionary<long, Vector3>();
            private readonly List<Vector3> _vertices = new List<Vector3>();
            private readonly List<int> _indices = new List<int>();

            public Part(IArray<Vector3> source)
            {
                _source = source;
            }

            /// <summary>The key of an original vertex.</summary>
            public static long Original(int i) => -1 - (long)i;

            /// <summary>The key of the point where the edge a-b crosses the plane (either direction).</summary>
            public static long Crossing(int a, int b) => ((long)Math.Min(a, b) << 32) | (uint)Math.Max(a, b);

            public void SetCrossing(long key, Vector3 p) => _crossings[key] = p;

            private int Vertex(long key)
            {
                int i;
                if (_index.TryGetValue(key, out i)) return i;
                _vertices.Add(key < 0 ? _source[(int)(-1 - key)] : _crossings[key]);
                return _index[key] = _vertices.Count - 1;
            }

            public void AddFace(long[] keys)
            {
                foreach (var k in keys) _indices.Add(Vertex(k));
            }

            /// <summary>A convex polygon of three or four corners, as a fan of triangles.</summary>
            public void AddPolygon(List<long> keys)
            {
                for (var i = 1; i + 1 < keys.Count; ++i)
                    AddFace(new[] { keys[0], keys[i], keys[i + 1] });
            }

            public TriMesh ToMesh()
            {
                return _indices.Count == 0 ? null : new TriMesh(_vertices.ToIArray(), _indices.ToIArray());
            }
        }
    }
}
