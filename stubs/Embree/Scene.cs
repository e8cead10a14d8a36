// Stand-in for the native Embree ray-tracing library, which is not available here.
// A managed triangle scene: geometries are added, enabled, disabled, updated and deleted by id;
// rays are answered with the closest hit, an any-hit occlusion test, or every hit along the ray.
// Intersection is Moller-Trumbore against each triangle, after a bounding-box test per geometry.
using System;
using System.Collections.Generic;

namespace Embree
{
    /// <summary>
    /// One ray-triangle hit. Distance is along the ray direction as given; U and V are the
    /// barycentric weights of the triangle's second and third corners; Ng is the unnormalised
    /// geometric normal (edge1 x edge2).
    /// </summary>
    public struct Hit
    {
        public int GeometryId;
        public int PrimitiveId;
        public float Distance;
        public float U, V;
        public float NgX, NgY, NgZ;
    }

    internal sealed class Geometry
    {
        public float[] Vertices;   // x, y, z per vertex
        public int[] Indices;      // three per triangle
        public bool Enabled = true;
        public float MinX, MinY, MinZ, MaxX, MaxY, MaxZ;

        public Geometry(float[] vertices, int[] indices)
        {
            Vertices = vertices;
            Indices = indices;
            MinX = MinY = MinZ = float.PositiveInfinity;
            MaxX = MaxY = MaxZ = float.NegativeInfinity;
            for (var i = 0; i + 2 < vertices.Length; i += 3)
            {
                MinX = Math.Min(MinX, vertices[i]); MaxX = Math.Max(MaxX, vertices[i]);
                MinY = Math.Min(MinY, vertices[i + 1]); MaxY = Math.Max(MaxY, vertices[i + 1]);
                MinZ = Math.Min(MinZ, vertices[i + 2]); MaxZ = Math.Max(MaxZ, vertices[i + 2]);
            }
        }
    }

    public sealed class Scene
    {
        private readonly Dictionary<int, Geometry> _geometries = new Dictionary<int, Geometry>();
        private int _nextId;

        /// <param name="dynamic">Whether geometry is expected to change; kept for the caller's information.</param>
        public Scene(bool dynamic)
        {
            IsDynamic = dynamic;
        }

        public bool IsDynamic { get; }

        public int NewTriangleMesh(float[] vertices, int[] indices)
        {
            var id = _nextId++;
            _geometries[id] = new Geometry(vertices, indices);
            return id;
        }

        public bool Enable(int id) { return SetEnabled(id, true); }

        public bool Disable(int id) { return SetEnabled(id, false); }

        private bool SetEnabled(int id, bool enabled)
        {
            Geometry g;
            if (!_geometries.TryGetValue(id, out g)) return false;
            g.Enabled = enabled;
            return true;
        }

        public bool Update(int id, float[] vertices, int[] indices)
        {
            Geometry g;
            if (!_geometries.TryGetValue(id, out g)) return false;
            _geometries[id] = new Geometry(vertices, indices) { Enabled = g.Enabled };
            return true;
        }

        public bool Delete(int id)
        {
            return _geometries.Remove(id);
        }

        /// <summary>The closest hit with distance in [tnear, tfar], or null.</summary>
        public Hit? Intersect(float ox, float oy, float oz, float dx, float dy, float dz, float tnear, float tfar)
        {
            Hit? best = null;
            ForEachHit(ox, oy, oz, dx, dy, dz, tnear, tfar, h =>
            {
                if (best == null || h.Distance < best.Value.Distance) best = h;
                return true;
            });
            return best;
        }

        /// <summary>Whether anything is hit with distance in [tnear, tfar]; stops at the first hit.</summary>
        public bool Occluded(float ox, float oy, float oz, float dx, float dy, float dz, float tnear, float tfar)
        {
            var found = false;
            ForEachHit(ox, oy, oz, dx, dy, dz, tnear, tfar, h => { found = true; return false; });
            return found;
        }

        /// <summary>Every hit with distance in [tnear, tfar], nearest first.</summary>
        public List<Hit> IntersectAll(float ox, float oy, float oz, float dx, float dy, float dz, float tnear, float tfar)
        {
            var hits = new List<Hit>();
            ForEachHit(ox, oy, oz, dx, dy, dz, tnear, tfar, h => { hits.Add(h); return true; });
            hits.Sort((a, b) => a.Distance.CompareTo(b.Distance));
            return hits;
        }

        private void ForEachHit(float ox, float oy, float oz, float dx, float dy, float dz, float tnear, float tfar, Func<Hit, bool> onHit)
        {
            foreach (var kv in _geometries)
            {
                var g = kv.Value;
                if (!g.Enabled || !RayHitsBox(g, ox, oy, oz, dx, dy, dz, tnear, tfar)) continue;
                var v = g.Vertices;
                var ix = g.Indices;
                for (var t = 0; t + 2 < ix.Length; t += 3)
                {
                    int a = ix[t] * 3, b = ix[t + 1] * 3, c = ix[t + 2] * 3;
                    float e1x = v[b] - v[a], e1y = v[b + 1] - v[a + 1], e1z = v[b + 2] - v[a + 2];
                    float e2x = v[c] - v[a], e2y = v[c + 1] - v[a + 1], e2z = v[c + 2] - v[a + 2];
                    float px = dy * e2z - dz * e2y, py = dz * e2x - dx * e2z, pz = dx * e2y - dy * e2x;
                    var det = e1x * px + e1y * py + e1z * pz;
                    if (det == 0 || float.IsNaN(det)) continue;
                    var inv = 1.0f / det;
                    float sx = ox - v[a], sy = oy - v[a + 1], sz = oz - v[a + 2];
                    var u = (sx * px + sy * py + sz * pz) * inv;
                    if (u < 0 || u > 1) continue;
                    float qx = sy * e1z - sz * e1y, qy = sz * e1x - sx * e1z, qz = sx * e1y - sy * e1x;
                    var w = (dx * qx + dy * qy + dz * qz) * inv;
                    if (w < 0 || u + w > 1) continue;
                    var dist = (e2x * qx + e2y * qy + e2z * qz) * inv;
                    if (dist < tnear || dist > tfar) continue;
                    var hit = new Hit
                    {
                        GeometryId = kv.Key,
                        PrimitiveId = t / 3,
                        Distance = dist,
                        U = u,
                        V = w,
                        NgX = e1y * e2z - e1z * e2y,
                        NgY = e1z * e2x - e1x * e2z,
                        NgZ = e1x * e2y - e1y * e2x,
                    };
                    if (!onHit(hit)) return;
                }
            }
        }

        private static bool RayHitsBox(Geometry g, float ox, float oy, float oz, float dx, float dy, float dz, float tnear, float tfar)
        {
            return Slab(ox, dx, g.MinX, g.MaxX, ref tnear, ref tfar)
                && Slab(oy, dy, g.MinY, g.MaxY, ref tnear, ref tfar)
                && Slab(oz, dz, g.MinZ, g.MaxZ, ref tnear, ref tfar);
        }

        private static bool Slab(float o, float d, float min, float max, ref float tmin, ref float tmax)
        {
            if (d == 0) return o >= min && o <= max;
            var t0 = (min - o) / d;
            var t1 = (max - o) / d;
            if (t0 > t1) { var s = t0; t0 = t1; t1 = s; }
            tmin = Math.Max(tmin, t0);
            tmax = Math.Min(tmax, t1);
            return tmin <= tmax;
        }
    }
}
