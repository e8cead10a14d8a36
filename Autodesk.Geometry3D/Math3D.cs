using System;

using Autodesk.Sequences;
using Microsoft.Xna.Framework;

namespace Autodesk.Geometry3D
{
    public static class Math3D
    {
        /// <summary>The sixteen elements, row by row.</summary>
        public static IArray<float> Array_from_Matrix(Matrix m)
        {
            return ImmutableArray.Create(
                m.M11, m.M12, m.M13, m.M14,
                m.M21, m.M22, m.M23, m.M24,
                m.M31, m.M32, m.M33, m.M34,
                m.M41, m.M42, m.M43, m.M44);
        }

        /// <summary>Sets the first three elements of row 1 to 4; any other row leaves the matrix as it is.</summary>
        public static Matrix SetMatrixRow(Matrix m, int row, Vector3 v)
        {
            switch (row)
            {
                case 1: m.M11 = v.X; m.M12 = v.Y; m.M13 = v.Z; break;
                case 2: m.M21 = v.X; m.M22 = v.Y; m.M23 = v.Z; break;
                case 3: m.M31 = v.X; m.M32 = v.Y; m.M33 = v.Z; break;
                case 4: m.M41 = v.X; m.M42 = v.Y; m.M43 = v.Z; break;
            }
            return m;
        }

        /// <summary>
        /// Brings a sample amount into [0, 1]. Values already there are kept. Otherwise, when
        /// looping, the fractional part is taken (so 1.25 gives 0.25, -0.25 gives 0.75 and whole
        /// numbers give 0); when not looping, the value is clamped.
        /// </summary>
        public static float Loop_Float(float value, bool loop)
        {
            if (value >= 0f && value <= 1f) return value;
            if (!loop) return MathHelper.Clamp(value, 0f, 1f);
            return value - (float)Math.Floor(value);
        }
    }
}
