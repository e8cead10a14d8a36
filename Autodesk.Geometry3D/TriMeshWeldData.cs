using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Sequences;
using Microsoft.Xna.Framework;

namespace Autodesk.Geometry3D
{
    /// <summary>Merges the vertices of a triangle mesh that lie close together.</summary>
    public static class TriMeshWeldData
    {
        /// <summary>
        /// Each vertex is merged into the first earlier vertex kept that lies within the threshold;
        /// the kept vertices are renumbered in order, and faces that lose a corner by the merge
        /// (two corners on one vertex) are dropped. Returns false for a missing mesh or a negative
        /// threshold.
        /// </summary>
        public static bool WeldMesh(float threshold, TriMesh mesh, out IArray<int> faceIndices, out IArray<Vector3> points)
        {
            faceIndices = null;
            points = null;
            if (mesh == null || threshold < 0 || float.IsNaN(threshold)) return false;

            var vertices = mesh.Vertices;
            var octree = new VertexOctree(vertices);
            var target = new int[vertices.Count];
            var kept = new List<Vector3>();
            var newIndex = new int[vertices.Count];
            for (var i = 0; i < vertices.Count; ++i)
            {
                target[i] = i;
                foreach (var j in octree.FindPointsNear(vertices[i], threshold))
                {
                    if (j >= i) break;
                    if (target[j] == j) { target[i] = j; break; }
                }
                if (target[i] == i)
                {
                    newIndex[i] = kept.Count;
                    kept.Add(vertices[i]);
                }
                else newIndex[i] = newIndex[target[i]];
            }

            var indices = new List<int>();
            for (var f = 0; f < mesh.NumFaces; ++f)
            {
                int a = newIndex[mesh.Indices[f * 3]], b = newIndex[mesh.Indices[f * 3 + 1]], c = newIndex[mesh.Indices[f * 3 + 2]];
                if (a == b || b == c || a == c) continue;
                indices.Add(a);
                indices.Add(b);
                indices.Add(c);
            }
            faceIndices = indices.ToIArray();
            points = kept.ToIArray();
            return true;
        }
    }
}
