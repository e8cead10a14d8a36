using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;

namespace Autodesk.Geometry3D
{
    /// <summary>
    /// Gradient (Perlin) noise, fractional Brownian motion over it, and cellular (Worley) noise.
    /// </summary>
    public static class Noise
    {
        /// <summary>The permutation table of the gradient noise.</summary>
        public class NoiseSetup
        {
            internal readonly int[] Permutation = new int[512];

            public NoiseSetup(int seed)
            {
                var p = Enumerable.Range(0, 256).ToArray();
                for (var i = 255; i > 0; --i)
                {
                    var j = RandomOperations.Random_Integer_in_Range(seed, i, 0, i + 1);
                    var t = p[i];
                    p[i] = p[j];
                    p[j] = t;
                }
                for (var i = 0; i < 512; ++i) Permutation[i] = p[i & 255];
            }
        }

        /// <summary>The seed that places the feature points of the cellular noise.</summary>
        public class CellSetup
        {
            public CellSetup(int seed)
            {
                Seed = seed;
            }

            public int Seed { get; }
        }

        /// <summary>Per-octave weights of fractional Brownian motion.</summary>
        public class fBm1Setup
        {
            internal double[] Weights = new double[0];

            /// <summary>Octave i is weighted lacunarity^(-i H); a fractional last octave is weighted by its fraction.</summary>
            public void Setup(double H, double lacunarity, double octaves)
            {
                var n = (int)Math.Ceiling(octaves);
                Weights = new double[Math.Max(n, 1)];
                for (var i = 0; i < Weights.Length; ++i)
                {
                    Weights[i] = Math.Pow(lacunarity, -i * H);
                    if (i == n - 1 && octaves < n) Weights[i] *= octaves - (n - 1);
                }
            }
        }

        private static readonly NoiseSetup DefaultNoiseSetup = new NoiseSetup(0);
        private static readonly CellSetup DefaultCellSetup = new CellSetup(0);

        public static NoiseSetup GetNoiseSetup() => DefaultNoiseSetup;

        public static CellSetup GetCellSetup() => DefaultCellSetup;

        private static double Fade(double t) => t * t * t * (t * (t * 6 - 15) + 10);

        private static double Lerp(double t, double a, double b) => a + t * (b - a);

        private static double Grad1(int hash, double x) => (hash & 1) == 0 ? x : -x;

        private static double Grad3(int hash, double x, double y, double z)
        {
            var h = hash & 15;
            var u = h < 8 ? x : y;
            var v = h < 4 ? y : (h == 12 || h == 14 ? x : z);
            return ((h & 1) == 0 ? u : -u) + ((h & 2) == 0 ? v : -v);
        }

        private static int Cell(double x) => (int)((long)Math.Floor(x) & 255);

        /// <summary>One-dimensional gradient noise in [-1, 1]; 0 at whole numbers.</summary>
        public static float Noise1(NoiseSetup setup, float value)
        {
            var p = setup.Permutation;
            double x = value;
            var xi = Cell(x);
            x -= Math.Floor(x);
            var n = Lerp(Fade(x), Grad1(p[xi], x), Grad1(p[xi + 1], x - 1));
            // The 1D gradients give at most 0.5.
            return (float)MathHelper.Clamp((float)(n * 2), -1f, 1f);
        }

        /// <summary>Three-dimensional gradient noise in [-1, 1]; 0 at whole-numbered points.</summary>
        public static float Noise3(NoiseSetup setup, Vector3 point)
        {
            return (float)Noise3(setup, point.X, point.Y, point.Z);
        }

        private static double Noise3(NoiseSetup setup, double x, double y, double z)
        {
            var p = setup.Permutation;
            int xi = Cell(x), yi = Cell(y), zi = Cell(z);
            x -= Math.Floor(x);
            y -= Math.Floor(y);
            z -= Math.Floor(z);
            double u = Fade(x), v = Fade(y), w = Fade(z);
            int a = p[xi] + yi, aa = p[a] + zi, ab = p[a + 1] + zi;
            int b = p[xi + 1] + yi, ba = p[b] + zi, bb = p[b + 1] + zi;
            var n = Lerp(w,
                Lerp(v, Lerp(u, Grad3(p[aa], x, y, z), Grad3(p[ba], x - 1, y, z)),
                        Lerp(u, Grad3(p[ab], x, y - 1, z), Grad3(p[bb], x - 1, y - 1, z))),
                Lerp(v, Lerp(u, Grad3(p[aa + 1], x, y, z - 1), Grad3(p[ba + 1], x - 1, y, z - 1)),
                        Lerp(u, Grad3(p[ab + 1], x, y - 1, z - 1), Grad3(p[bb + 1], x - 1, y - 1, z - 1))));
            return Math.Max(-1.0, Math.Min(1.0, n));
        }

        /// <summary>
        /// Fractional Brownian motion: the weighted sum of noise octaves at frequencies growing by
        /// the lacunarity, divided by the sum of the weights, so the result stays in [-1, 1].
        /// </summary>
        public static double fBm1(fBm1Setup setup, Vector3 point, double lacunarity, double octaves)
        {
            var weights = setup.Weights;
            double x = point.X, y = point.Y, z = point.Z;
            double sum = 0, total = 0;
            for (var i = 0; i < weights.Length; ++i)
            {
                sum += Noise3(GetNoiseSetup(), x, y, z) * weights[i];
                total += weights[i];
                x *= lacunarity;
                y *= lacunarity;
                z *= lacunarity;
            }
            return total > 0 ? sum / total : 0;
        }

        /// <summary>
        /// Cellular noise: each unit cell holds one feature point, placed at the cell's centre
        /// moved by up to jitter half-cells. Adds to distances the distances from the point to the
        /// count nearest feature points, nearest first, and to roots and points (when given) their
        /// cell ids and positions.
        /// </summary>
        public static void CellFunction(NoiseSetup setup, CellSetup cellSetup, Vector3 point, int count, float jitter,
            List<float> distances, List<int> roots, List<Vector3> points)
        {
            if (count <= 0) return;
            foreach (var f in NearestFeatures(setup, cellSetup, point.X, point.Y, point.Z, jitter).Take(count))
            {
                distances?.Add((float)f.Item1);
                roots?.Add(f.Item2);
                points?.Add(f.Item3);
            }
        }

        /// <summary>
        /// Cellular noise summed over octaves: octave i samples the point scaled by lacunarity^i
        /// and its distances count 1/lacunarity^i. Roots and points come from the first octave.
        /// </summary>
        public static void FractalCellFunction(NoiseSetup setup, CellSetup cellSetup, Vector3 point, int iterations,
            float lacunarity, int count, float jitter, List<float> distances, List<int> roots, List<Vector3> points)
        {
            if (count <= 0) return;
            var sums = new double[count];
            double scale = 1;
            for (var i = 0; i < Math.Max(iterations, 1); ++i)
            {
                var features = NearestFeatures(setup, cellSetup, point.X * scale, point.Y * scale, point.Z * scale, jitter).Take(count).ToList();
                for (var k = 0; k < features.Count; ++k) sums[k] += features[k].Item1 / scale;
                if (i == 0)
                {
                    roots?.AddRange(features.Select(f => f.Item2));
                    points?.AddRange(features.Select(f => f.Item3));
                }
                scale *= lacunarity;
                if (double.IsInfinity(scale) || scale == 0) break;
            }
            distances?.AddRange(sums.Select(s => (float)s));
        }

        private static IEnumerable<Tuple<double, int, Vector3>> NearestFeatures(NoiseSetup setup, CellSetup cellSetup,
            double x, double y, double z, float jitter)
        {
            var p = setup.Permutation;
            long cx = (long)Math.Floor(x), cy = (long)Math.Floor(y), cz = (long)Math.Floor(z);
            var found = new List<Tuple<double, int, Vector3>>();
            for (var dx = -1; dx <= 1; ++dx)
            for (var dy = -1; dy <= 1; ++dy)
            for (var dz = -1; dz <= 1; ++dz)
            {
                long ix = cx + dx, iy = cy + dy, iz = cz + dz;
                var id = p[p[p[(int)(ix & 255)] + (int)(iy & 255)] + (int)(iz & 255)];
                var root = unchecked((int)(ix * 73856093 ^ iy * 19349663 ^ iz * 83492791));
                double fx = ix + 0.5 + jitter * (RandomOperations.RandFloat(cellSetup.Seed, id * 3) - 0.5);
                double fy = iy + 0.5 + jitter * (RandomOperations.RandFloat(cellSetup.Seed, id * 3 + 1) - 0.5);
                double fz = iz + 0.5 + jitter * (RandomOperations.RandFloat(cellSetup.Seed, id * 3 + 2) - 0.5);
                var d = Math.Sqrt((fx - x) * (fx - x) + (fy - y) * (fy - y) + (fz - z) * (fz - z));
                found.Add(Tuple.Create(d, root, new Vector3((float)fx, (float)fy, (float)fz)));
            }
            return found.OrderBy(f => f.Item1);
        }
    }
}
