using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Sequences;
using Microsoft.Xna.Framework;

namespace Autodesk.Geometry3D
{
    /// <summary>
    /// An immutable triangle mesh: its vertices and three indices per face live in the topology
    /// channel of its mesh data, next to the other channels.
    /// </summary>
    public class TriMesh
    {
        public static readonly TriMesh EmptyMesh = new TriMesh();

        private IArray<IArray<int>> _reverseVertexFaceLookup;
        private IArray<Vector3> _vertexNormals;

        public TriMesh()
            : this(ImmutableArray.Nil<Vector3>(), ImmutableArray.Nil<int>())
        {
        }

        public TriMesh(MeshData meshData)
        {
            MeshData = meshData;
            if (meshData.Topology == null)
                MeshData = meshData.AssignChannel(MeshData.CreateTopology(ImmutableArray.Nil<Vector3>(), ImmutableArray.Nil<int>()));
        }

        public TriMesh(IArray<Vector3> vertices, IArray<int> indices)
            : this(new MeshData(new[] { MeshData.CreateTopology(vertices, indices) }))
        {
        }

        /// <summary>The vertices and indices replace the topology of the given mesh data.</summary>
        public TriMesh(IArray<Vector3> vertices, IArray<int> indices, MeshData meshData)
            : this(meshData.AssignChannel(MeshData.CreateTopology(vertices, indices)))
        {
        }

        /// <summary>The topology of the mesh with the other channels of the given mesh data.</summary>
        public TriMesh(TriMesh mesh, MeshData meshData)
            : this(meshData.AssignChannel(mesh.Topology))
        {
        }

        public MeshData MeshData { get; }

        public MeshData.IndirectChannel<Vector3> Topology => MeshData.Topology;

        public IArray<Vector3> Vertices => Topology.Data;

        public IArray<int> Indices => Topology.Indices;

        public int NumVertices => Vertices.Count;

        public int NumFaces => Indices.Count / 3;

        public int NumEdges => NumFaces * 3;

        public bool IsEmpty => NumFaces == 0;

        public IArray<Face3> Faces => ImmutableArray.Range(NumFaces).Select(GetFace);

        public Face3 GetFace(int faceId)
        {
            return new Face3(Vertices[Indices[faceId * 3]], Vertices[Indices[faceId * 3 + 1]], Vertices[Indices[faceId * 3 + 2]]);
        }

        /// <summary>Edge k of face f has the index f * 3 + k and runs from corner k to corner k + 1.</summary>
        public Edge GetEdge(int edgeId)
        {
            if (edgeId < 0 || edgeId >= NumEdges) throw new ArgumentOutOfRangeException(nameof(edgeId));
            return new Edge(this, edgeId);
        }

        /// <summary>For each vertex, the positions in the index buffer that refer to it.</summary>
        public IArray<IArray<int>> ReverseVertexFaceLookup
        {
            get
            {
                if (_reverseVertexFaceLookup == null)
                {
                    var lists = new List<int>[NumVertices];
                    for (var i = 0; i < lists.Length; ++i) lists[i] = new List<int>();
                    for (var i = 0; i < NumFaces * 3; ++i) lists[Indices[i]].Add(i);
                    _reverseVertexFaceLookup = lists.Select(l => l.ToIArray()).ToIArray();
                }
                return _reverseVertexFaceLookup;
            }
        }

        /// <summary>The faces that use the vertex, in order, each once.</summary>
        public IArray<int> GetFacesFromVertexIndex(int vertexIndex)
        {
            return ReverseVertexFaceLookup[vertexIndex].Select(i => i / 3).Distinct().ToIArray();
        }

        /// <summary>The edges that start or end at the vertex.</summary>
        public IArray<int> GetEdgesFromVertexIndex(int vertexIndex)
        {
            // Corner i starts edge i and ends the previous edge of the same face.
            return ReverseVertexFaceLookup[vertexIndex]
                .SelectMany(i => new[] { i, i / 3 * 3 + (i + 2) % 3 })
                .Distinct().OrderBy(e => e).ToIArray();
        }

        /// <summary>Area-weighted normals of the faces around each vertex, normalised.</summary>
        public IArray<Vector3> VertexNormals
        {
            get
            {
                if (_vertexNormals == null)
                {
                    var normals = new Vector3[NumVertices];
                    for (var f = 0; f < NumFaces; ++f)
                    {
                        var face = GetFace(f);
                        var n = Vector3.Cross(face.B - face.A, face.C - face.A);
                        for (var k = 0; k < 3; ++k) normals[Indices[f * 3 + k]] += n;
                    }
                    for (var i = 0; i < normals.Length; ++i)
                        if (normals[i] != Vector3.Zero) normals[i].Normalize();
                    _vertexNormals = normals.ToIArray();
                }
                return _vertexNormals;
            }
        }

        /// <summary>A mesh whose face i is face newFaceIds[i] of this mesh, with the same vertices.</summary>
        public TriMesh RemapFaces(IArray<int> newFaceIds)
        {
            var faceMap = newFaceIds.ToArray();
            var indices = faceMap.SelectMany(f => new[] { Indices[f * 3], Indices[f * 3 + 1], Indices[f * 3 + 2] }).ToIArray();
            return new TriMesh(MeshData.Gather(MeshData.CreateTopology(Vertices, indices), faceMap, Enumerable.Range(0, NumVertices).ToArray()));
        }

        /// <summary>
        /// Keeps the vertices for which the filter is true and the faces whose three vertices are
        /// all kept; the kept vertices are renumbered in order.
        /// </summary>
        public TriMesh FilterVertices(Func<int, bool> filter)
        {
            var keep = Enumerable.Range(0, NumVertices).Select(filter).ToArray();
            var faces = Enumerable.Range(0, NumFaces)
                .Where(f => keep[Indices[f * 3]] && keep[Indices[f * 3 + 1]] && keep[Indices[f * 3 + 2]]).ToArray();
            var vertexMap = Enumerable.Range(0, NumVertices).Where(v => keep[v]).ToArray();
            return Extract(faces, vertexMap);
        }

        /// <summary>
        /// For each face, the number of the connected piece (faces sharing vertices) it belongs to,
        /// numbered from 0 in the order of the pieces' first faces.
        /// </summary>
        public IArray<int> SubObjectFaces()
        {
            var sets = new DisjointSets(NumVertices);
            for (var f = 0; f < NumFaces; ++f)
            {
                sets.Union(Indices[f * 3], Indices[f * 3 + 1]);
                sets.Union(Indices[f * 3], Indices[f * 3 + 2]);
            }
            return Number(Enumerable.Range(0, NumFaces).Select(f => sets.Find(Indices[f * 3])));
        }

        /// <summary>
        /// For each face, the number of the polygon it belongs to: faces joined across an edge that
        /// is not visible form one polygon. visibleEdges holds one flag per edge.
        /// </summary>
        public IArray<int> GetFacePolygonIds(IArray<bool> visibleEdges)
        {
            var sets = new DisjointSets(NumFaces);
            var edges = new Dictionary<long, int>();
            for (var e = 0; e < NumEdges; ++e)
            {
                if (e < visibleEdges.Count && visibleEdges[e]) continue;
                int a = Indices[e], b = Indices[e / 3 * 3 + (e + 1) % 3];
                var key = ((long)Math.Min(a, b) << 32) | (uint)Math.Max(a, b);
                int other;
                if (edges.TryGetValue(key, out other)) sets.Union(other, e / 3);
                else edges[key] = e / 3;
            }
            return Number(Enumerable.Range(0, NumFaces).Select(sets.Find));
        }

        /// <summary>
        /// One mesh per distinct element number, in increasing order of the numbers; each holds the
        /// faces mapped to that number and only the vertices they use.
        /// </summary>
        public IArray<TriMesh> MeshElements(IArray<int> faceToElement)
        {
            return faceToElement.ToEnumerable().Distinct().OrderBy(x => x).Select(element =>
            {
                var faces = Enumerable.Range(0, NumFaces).Where(f => faceToElement[f] == element).ToArray();
                var vertexMap = faces.SelectMany(f => new[] { Indices[f * 3], Indices[f * 3 + 1], Indices[f * 3 + 2] })
                    .Distinct().OrderBy(v => v).ToArray();
                return Extract(faces, vertexMap);
            }).ToIArray();
        }

        private TriMesh Extract(int[] faces, int[] vertexMap)
        {
            var newIndex = new Dictionary<int, int>();
            for (var i = 0; i < vertexMap.Length; ++i) newIndex[vertexMap[i]] = i;
            var indices = faces.SelectMany(f => new[] { newIndex[Indices[f * 3]], newIndex[Indices[f * 3 + 1]], newIndex[Indices[f * 3 + 2]] }).ToIArray();
            var vertices = vertexMap.Select(v => Vertices[v]).ToIArray();
            return new TriMesh(MeshData.Gather(MeshData.CreateTopology(vertices, indices), faces, vertexMap));
        }

        private static IArray<int> Number(IEnumerable<int> roots)
        {
            var numbers = new Dictionary<int, int>();
            return roots.Select(r =>
            {
                int n;
                if (!numbers.TryGetValue(r, out n)) numbers[r] = n = numbers.Count;
                return n;
            }).ToIArray();
        }

        private sealed class DisjointSets
        {
            private readonly int[] _parent;

            public DisjointSets(int n)
            {
                _parent = Enumerable.Range(0, n).ToArray();
            }

            public int Find(int x)
            {
                while (_parent[x] != x) x = _parent[x] = _parent[_parent[x]];
                return x;
            }

            public void Union(int a, int b)
            {
                a = Find(a);
                b = Find(b);
                if (a != b) _parent[Math.Max(a, b)] = Math.Min(a, b);
            }
        }
    }

    /// <summary>An edge of a triangle mesh, by index (three per face).</summary>
    public class Edge
    {
        public Edge(TriMesh mesh, int index)
        {
            Mesh = mesh;
            Index = index;
        }

        public TriMesh Mesh { get; }

        public int Index { get; }

        public Vector3 A => Mesh.Vertices[Mesh.Indices[Index]];

        public Vector3 B => Mesh.Vertices[Mesh.Indices[Index / 3 * 3 + (Index + 1) % 3]];
    }

    /// <summary>A triangle.</summary>
    public class Face3
    {
        public Face3(Vector3 a, Vector3 b, Vector3 c)
        {
            A = a;
            B = b;
            C = c;
        }

        /// <summary>A triangle from the first three points.</summary>
        public Face3(IArray<Vector3> points)
            : this(points[0], points[1], points[2])
        {
        }

        public Vector3 A { get; }

        public Vector3 B { get; }

        public Vector3 C { get; }

        public IArray<Vector3> Points => ImmutableArray.Create(A, B, C);

        /// <summary>The unit normal, counter-clockwise winding; NaN for a degenerate face.</summary>
        public Vector3 Normal => Vector3.Normalize(Vector3.Cross(B - A, C - A));

        /// <summary>The unit direction of the first edge, A to B.</summary>
        public Vector3 Tangent => Vector3.Normalize(B - A);

        /// <summary>Normal x Tangent: in the face plane, perpendicular to the first edge.</summary>
        public Vector3 Binormal => Vector3.Cross(Normal, Tangent);

        public Vector3 Midpoint => (A + B + C) / 3f;

        public float Area => Vector3.Cross(B - A, C - A).Length() / 2f;

        public BoundingBox Box => BoundingBox.CreateFromPoints(new[] { A, B, C });

        private Vector3 Corner(int corner)
        {
            switch (((corner % 3) + 3) % 3)
            {
                case 0: return A;
                case 1: return B;
                default: return C;
            }
        }

        /// <summary>The vectors from a corner to the next and to the previous corner.</summary>
        public Tuple<Vector3, Vector3> VectorsFromCorner(int corner)
        {
            var p = Corner(corner);
            return Tuple.Create(Corner(corner + 1) - p, Corner(corner + 2) - p);
        }

        /// <summary>The angle at a corner, in radians.</summary>
        public float AngleOfCorner(int corner)
        {
            var v = VectorsFromCorner(corner);
            return Utilities.AngleOfVectors(v.Item1, v.Item2);
        }

        /// <summary>The distance along the ray to the face, or null when the ray misses it.</summary>
        public float? Intersects(Ray ray)
        {
            var e1 = B - A;
            var e2 = C - A;
            var p = Vector3.Cross(ray.Direction, e2);
            var det = Vector3.Dot(e1, p);
            if (det == 0 || float.IsNaN(det)) return null;
            var s = ray.Position - A;
            var u = Vector3.Dot(s, p) / det;
            if (u < 0 || u > 1) return null;
            var q = Vector3.Cross(s, e1);
            var v = Vector3.Dot(ray.Direction, q) / det;
            if (v < 0 || u + v > 1) return null;
            var t = Vector3.Dot(e2, q) / det;
            return t >= 0 ? t : (float?)null;
        }
    }
}
