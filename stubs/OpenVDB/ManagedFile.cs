// Stand-in for the managed OpenVDB file wrapper that the bridge's OpenVDB operators use. It keeps
// sparse voxel grids of floats or 3-vectors, each with its own index-to-world transform
// (row-vector 4x4, translation in the last row) and background value, and stores them in a small
// binary file of its own format (not the OpenVDB format). Every voxel sits at tree level 3 of a
// tree four levels deep (root 0, two internal levels, leaves 3), as in OpenVDB's default tree.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Text;

namespace openvdb.v3_0_0.io
{
    public class ManagedFile
    {
        private const string Magic = "VDBSTAND";
        private const int FormatVersion = 1;
        private const int TreeDepth = 4;
        private const int VoxelLevel = 3;

        private class Grid
        {
            public string Name;
            public int Components;
            public float[] Transform;
            public float[] Background;
            public SortedDictionary<(int, int, int), float[]> Voxels = new SortedDictionary<(int, int, int), float[]>();

            public string GridType => Components == 1 ? "Tree_float_5_4_3" : "Tree_vec3s_5_4_3";
            public string ValueType => Components == 1 ? "float" : "vec3s";

            private Matrix4x4 IndexToWorld => new Matrix4x4(
                Transform[0], Transform[1], Transform[2], Transform[3],
                Transform[4], Transform[5], Transform[6], Transform[7],
                Transform[8], Transform[9], Transform[10], Transform[11],
                Transform[12], Transform[13], Transform[14], Transform[15]);

            public (int, int, int) WorldToIndex(float x, float y, float z)
            {
                Matrix4x4 inv;
                if (!Matrix4x4.Invert(IndexToWorld, out inv))
                    throw new InvalidOperationException("The grid transform of '" + Name + "' cannot be inverted.");
                var p = Vector3.Transform(new Vector3(x, y, z), inv);
                return ((int)Math.Round(p.X), (int)Math.Round(p.Y), (int)Math.Round(p.Z));
            }

            public Vector3 IndexToWorldPoint((int, int, int) ijk) =>
                Vector3.Transform(new Vector3(ijk.Item1, ijk.Item2, ijk.Item3), IndexToWorld);
        }

        private readonly string fileName;
        private readonly List<Grid> grids = new List<Grid>();

        /// <summary>Opens the file if it exists; a missing file starts with no grids.</summary>
        public ManagedFile(string fileName)
        {
            this.fileName = fileName;
            if (File.Exists(fileName))
                Read();
        }

        public bool createNew()
        {
            grids.Clear();
            return true;
        }

        public bool write()
        {
            using (var w = new BinaryWriter(File.Create(fileName), Encoding.UTF8))
            {
                w.Write(Encoding.ASCII.GetBytes(Magic));
                w.Write(FormatVersion);
                w.Write(grids.Count);
                foreach (var g in grids)
                {
                    w.Write(g.Name);
                    w.Write(g.Components);
                    foreach (var f in g.Transform) w.Write(f);
                    foreach (var f in g.Background) w.Write(f);
                    w.Write(g.Voxels.Count);
                    foreach (var v in g.Voxels)
                    {
                        w.Write(v.Key.Item1); w.Write(v.Key.Item2); w.Write(v.Key.Item3);
                        foreach (var f in v.Value) w.Write(f);
                    }
                }
            }
            return true;
        }

        private void Read()
        {
            using (var r = new BinaryReader(File.OpenRead(fileName), Encoding.UTF8))
            {
                if (Encoding.ASCII.GetString(r.ReadBytes(Magic.Length)) != Magic || r.ReadInt32() != FormatVersion)
                    throw new InvalidDataException("Not a grid file: " + fileName);
                int count = r.ReadInt32();
                for (int i = 0; i < count; ++i)
                {
                    var g = new Grid { Name = r.ReadString(), Components = r.ReadInt32() };
                    g.Transform = Enumerable.Range(0, 16).Select(_ => r.ReadSingle()).ToArray();
                    g.Background = Enumerable.Range(0, g.Components).Select(_ => r.ReadSingle()).ToArray();
                    int voxels = r.ReadInt32();
                    for (int v = 0; v < voxels; ++v)
                    {
                        var key = (r.ReadInt32(), r.ReadInt32(), r.ReadInt32());
                        g.Voxels[key] = Enumerable.Range(0, g.Components).Select(_ => r.ReadSingle()).ToArray();
                    }
                    grids.Add(g);
                }
            }
        }

        private Grid Find(string gridName)
        {
            var g = grids.FirstOrDefault(x => x.Name == gridName);
            if (g == null)
                throw new KeyNotFoundException("No grid named '" + gridName + "' in " + fileName);
            return g;
        }

        public List<string> readGridNames() => grids.Select(g => g.Name).ToList();
        public List<string> readGridTypes() => grids.Select(g => g.GridType).ToList();
        public List<string> readGridValueTypes() => grids.Select(g => g.ValueType).ToList();

        public int gridDepth(string gridName)
        {
            Find(gridName);
            return TreeDepth;
        }

        private static bool LevelInRange(int minDepth, int maxDepth) => minDepth <= VoxelLevel && VoxelLevel <= maxDepth;

        /// <summary>World positions of the active voxels between the two tree levels, x, y, z each.</summary>
        public List<float> gridVertices3List(string gridName, int minDepth, int maxDepth)
        {
            var g = Find(gridName);
            var result = new List<float>();
            if (!LevelInRange(minDepth, maxDepth))
                return result;
            foreach (var key in g.Voxels.Keys)
            {
                var p = g.IndexToWorldPoint(key);
                result.Add(p.X); result.Add(p.Y); result.Add(p.Z);
            }
            return result;
        }

        private List<float> Values(string gridName, int components, int minDepth, int maxDepth)
        {
            var g = Find(gridName);
            if (g.Components != components)
                throw new InvalidOperationException("Grid '" + gridName + "' holds " + g.ValueType + " values.");
            return LevelInRange(minDepth, maxDepth) ? g.Voxels.Values.SelectMany(v => v).ToList() : new List<float>();
        }

        public List<float> gridToFloatList(string gridName, int minDepth, int maxDepth) => Values(gridName, 1, minDepth, maxDepth);
        public List<float> gridToVector3List(string gridName, int minDepth, int maxDepth) => Values(gridName, 3, minDepth, maxDepth);

        /// <summary>The value of the voxel holding each world point (x, y, z each), or the background.</summary>
        private List<float> Samples(string gridName, int components, List<float> vertices)
        {
            var g = Find(gridName);
            if (g.Components != components)
                throw new InvalidOperationException("Grid '" + gridName + "' holds " + g.ValueType + " values.");
            var result = new List<float>();
            for (int i = 0; i + 2 < vertices.Count; i += 3)
            {
                float[] value;
                if (!g.Voxels.TryGetValue(g.WorldToIndex(vertices[i], vertices[i + 1], vertices[i + 2]), out value))
                    value = g.Background;
                result.AddRange(value);
            }
            return result;
        }

        public List<float> gridToFloatListSamples(string gridName, List<float> vertices) => Samples(gridName, 1, vertices);
        public List<float> gridToVector3ListSamples(string gridName, List<float> vertices) => Samples(gridName, 3, vertices);

        /// <summary>
        /// Adds a grid (replacing one of the same name): each value is stored in the voxel that
        /// holds its world point (a later value in the same voxel wins).
        /// </summary>
        private bool AddGrid(string gridName, int components, List<float> transform, List<float> vertices, List<float> values, float[] background)
        {
            if (transform == null || transform.Count != 16 || vertices == null || values == null)
                return false;
            if (vertices.Count % 3 != 0 || values.Count != vertices.Count / 3 * components)
                return false;
            var g = new Grid { Name = gridName, Components = components, Transform = transform.ToArray(), Background = background };
            for (int i = 0; i < vertices.Count / 3; ++i)
            {
                var value = values.GetRange(i * components, components).ToArray();
                g.Voxels[g.WorldToIndex(vertices[i * 3], vertices[i * 3 + 1], vertices[i * 3 + 2])] = value;
            }
            grids.RemoveAll(x => x.Name == gridName);
            grids.Add(g);
            return true;
        }

        public bool addFloatGrid(string gridName, List<float> transform, List<float> vertices, List<float> values, float background) =>
            AddGrid(gridName, 1, transform, vertices, values, new[] { background });

        public bool addVector3Grid(string gridName, List<float> transform, List<float> vertices, List<float> values, List<float> background) =>
            background != null && background.Count == 3 && AddGrid(gridName, 3, transform, vertices, values, background.ToArray());
    }
}
