using System;
using System.Linq;

using Autodesk.Geometry3D;
using Autodesk.Sequences;
using Autodesk.Max.MaxPlus;

namespace Viper3dsMaxBridge
{
    public static class ViperMaxTriMeshOps
    {
        #region Methods

        /// <summary>
        /// Combine two meshes together into a new mesh.
        /// </summary>
        /// <param name="m1">First mesh to combine.</param>
        /// <param name="m2">Second mesh to combine.</param>
        public static TriMesh CombineMeshes(TriMesh m1, TriMesh m2)
        {
            // Two meshes go through the general path, so the result is always one concatenated
            // mesh.
            return CombineAllMeshes(ImmutableArray.Create(m1, m2));
        }

        /// <summary>
        /// Combine all the meshes together into a new mesh.
        /// </summary>
        /// <param name="meshes">Array of TriMeshes to combine.</param>
        /// <returns>TriMesh representing all the meshes combined.</returns>
        public static TriMesh CombineAllMeshes(IArray<TriMesh> meshes)
        {
            switch (meshes.Count)
            {
                // No meshes gives the shared empty mesh instead of an error.
                case 0:
                    return TriMesh.EmptyMesh;
                // A single mesh is returned as the same instance, not a copy.
                case 1:
                    return meshes[0];
                default:
                    var meshParts = meshes.Select(m => m.MeshData);
                    // Mesh data is concatenated in array order, so the first mesh's elements come
                    // first in the result.
                    var combinedData = MaxMeshData.Concatenate(meshParts.ToArray());
                    return new TriMesh(combinedData);
            }
        }

        /// <summary>
        /// Given all the necessary parameters, create a box given length, width, and height.
        /// </summary>
        /// <param name="width">Width of box mesh to construct.</param>
        /// <param name="height">Height of box mesh to construct.</param>
        /// <param name="depth">Depth of box mesh to construct.</param>
        /// <returns>A box TriMesh with edge visibility assigned.</returns>
        public static TriMesh CreateBox(
            float width, float height, float depth)
        {
            var meshBuilder = MeshBuilder.CreateBox(width, height, depth);
            var triMesh = meshBuilder.Triangulate();
            var data = triMesh.MeshData;
            // One visibility flag per triangle edge, so the pattern length must match three times
            // the face count of the triangulated box.
            var dataWithEdges = data.CreateAndAssignChannel<bool>(
                "Visible edge",
                MeshData.ChannelType.PerEdge,
                BOX_EDGE_VISIBILITY);
            return new TriMesh(dataWithEdges);
        }

        #endregion //Methods



        #region Members

        /// <summary>
        /// Each quad face becomes two triangles with three edges each, giving six flags that hide
        /// the diagonal shared by both triangles.
        /// </summary>
        private static readonly bool[] QUAD_VISIBILITY_PATTERN = new bool[] { true, true, false, false, true, true };
        private static readonly int QUADS_PER_BOX = 6;
        /// <summary>
        /// Six quads times six flags gives 36 entries, one per edge slot across the box's 12
        /// triangles.
        /// </summary>
        private static readonly IArray<bool> BOX_EDGE_VISIBILITY =
            ImmutableArray.ToIArray(Enumerable.Repeat(QUAD_VISIBILITY_PATTERN, QUADS_PER_BOX).SelectMany(b => b));

        #endregion //Members
    }
}
