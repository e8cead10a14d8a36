// Stand-in for the BulletSharp math types (Matrix, Vector3, Quaternion) that the bridge's physics
// operators use. Row-vector layout: the translation is in M41..M43, as in the XNA matrices the
// bridge converts from.
using System;
using System.Globalization;
using N = System.Numerics;

namespace BulletSharp
{
    public struct Vector3
    {
        public float X, Y, Z;

        public Vector3(float x, float y, float z) { X = x; Y = y; Z = z; }

        public float this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0: return X;
                    case 1: return Y;
                    case 2: return Z;
                    default: throw new ArgumentOutOfRangeException(nameof(index));
                }
            }
            set
            {
                switch (index)
                {
                    case 0: X = value; break;
                    case 1: Y = value; break;
                    case 2: Z = value; break;
                    default: throw new ArgumentOutOfRangeException(nameof(index));
                }
            }
        }

        public float Length => (float)System.Math.Sqrt(X * X + Y * Y + Z * Z);

        public static Vector3 Zero => new Vector3(0, 0, 0);

        public static Vector3 Multiply(Vector3 v, float s) => new Vector3(v.X * s, v.Y * s, v.Z * s);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static Vector3 operator -(Vector3 a) => new Vector3(-a.X, -a.Y, -a.Z);
        public static Vector3 operator *(Vector3 a, float s) => Multiply(a, s);

        internal N.Vector3 ToNumerics() => new N.Vector3(X, Y, Z);
        internal static Vector3 FromNumerics(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);

        public override string ToString() =>
            string.Format(CultureInfo.InvariantCulture, "X:{0} Y:{1} Z:{2}", X, Y, Z);
    }

    public struct Quaternion
    {
        public float X, Y, Z, W;

        public Quaternion(float x, float y, float z, float w) { X = x; Y = y; Z = z; W = w; }

        public override string ToString() =>
            string.Format(CultureInfo.InvariantCulture, "X:{0} Y:{1} Z:{2} W:{3}", X, Y, Z, W);
    }

    public struct Matrix
    {
        public float M11, M12, M13, M14;
        public float M21, M22, M23, M24;
        public float M31, M32, M33, M34;
        public float M41, M42, M43, M44;

        public static Matrix Identity => new Matrix { M11 = 1, M22 = 1, M33 = 1, M44 = 1 };

        public Vector3 Origin
        {
            get { return new Vector3(M41, M42, M43); }
            set { M41 = value.X; M42 = value.Y; M43 = value.Z; }
        }

        public static Matrix Invert(Matrix m)
        {
            N.Matrix4x4 inv;
            if (!N.Matrix4x4.Invert(m.ToNumerics(), out inv))
                throw new ArgumentException("Matrix is not invertible.");
            return FromNumerics(inv);
        }

        /// <summary>a * b applies a first, then b (row vectors).</summary>
        public static Matrix operator *(Matrix a, Matrix b) => FromNumerics(a.ToNumerics() * b.ToNumerics());

        internal N.Matrix4x4 ToNumerics() => new N.Matrix4x4(M11, M12, M13, M14, M21, M22, M23, M24, M31, M32, M33, M34, M41, M42, M43, M44);

        internal static Matrix FromNumerics(N.Matrix4x4 m) => new Matrix
        {
            M11 = m.M11, M12 = m.M12, M13 = m.M13, M14 = m.M14,
            M21 = m.M21, M22 = m.M22, M23 = m.M23, M24 = m.M24,
            M31 = m.M31, M32 = m.M32, M33 = m.M33, M34 = m.M34,
            M41 = m.M41, M42 = m.M42, M43 = m.M43, M44 = m.M44
        };

        /// <summary>Rotation and translation of a rigid transform (scale is ignored).</summary>
        internal static Matrix FromRotationTranslation(N.Quaternion q, N.Vector3 t)
        {
            var m = N.Matrix4x4.CreateFromQuaternion(q);
            m.M41 = t.X; m.M42 = t.Y; m.M43 = t.Z;
            return FromNumerics(m);
        }

        internal N.Quaternion Rotation
        {
            get
            {
                var m = ToNumerics();
                m.M41 = m.M42 = m.M43 = 0;
                return N.Quaternion.Normalize(N.Quaternion.CreateFromRotationMatrix(m));
            }
        }

        internal N.Vector3 TransformPoint(N.Vector3 p) => N.Vector3.Transform(p, ToNumerics());

        internal N.Vector3 TransformNormal(N.Vector3 p) => N.Vector3.TransformNormal(p, ToNumerics());

        public override string ToString() => string.Format(CultureInfo.InvariantCulture,
            "[{0} {1} {2} {3}] [{4} {5} {6} {7}] [{8} {9} {10} {11}] [{12} {13} {14} {15}]",
            M11, M12, M13, M14, M21, M22, M23, M24, M31, M32, M33, M34, M41, M42, M43, M44);
    }
}
