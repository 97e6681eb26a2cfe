using System;
using System.Globalization;
using System.Linq;
using System.Numerics;

namespace SolneNia
{
    /// <summary>
    /// Reads vectors, quaternions and matrices typed as comma-separated decimal numbers, and the
    /// translation of a matrix.
    /// </summary>
    public static class NumericsExtensions
    {
        /// <summary>
        /// Three numbers: X, Y, Z. Throws FormatException on any other text.
        /// </summary>
        public static Vector3 ParseVector3(string s)
        {
            var v = ParseNumbers(s, 3);
            return new Vector3(v[0], v[1], v[2]);
        }

        /// <summary>
        /// Four numbers (X, Y, Z, W) or "Identity".
        /// </summary>
        public static Quaternion ParseQuaternion(string s)
        {
            if (IsIdentity(s))
                return Quaternion.Identity;
            var v = ParseNumbers(s, 4);
            return new Quaternion(v[0], v[1], v[2], v[3]);
        }

        /// <summary>
        /// Sixteen numbers, row by row (M11, M12, ... M44), or "Identity".
        /// </summary>
        public static Matrix4x4 ParseMatrix4x4(string s)
        {
            if (IsIdentity(s))
                return Matrix4x4.Identity;
            var v = ParseNumbers(s, 16);
            return new Matrix4x4(v[0], v[1], v[2], v[3], v[4], v[5], v[6], v[7], v[8], v[9], v[10], v[11], v[12], v[13], v[14], v[15]);
        }

        public static float OffsetX(this Matrix4x4 m) => m.M41;
        public static float OffsetY(this Matrix4x4 m) => m.M42;
        public static float OffsetZ(this Matrix4x4 m) => m.M43;

        /// <summary>
        /// The inverse of a matrix (a matrix that has none gives NaN values, as Matrix4x4.Invert does).
        /// </summary>
        public static Matrix4x4 Inverse(this Matrix4x4 m)
        {
            Matrix4x4.Invert(m, out var inverse);
            return inverse;
        }

        private static bool IsIdentity(string s) => string.Equals(s?.Trim(), "Identity", StringComparison.OrdinalIgnoreCase);

        private static float[] ParseNumbers(string s, int count)
        {
            var parts = s.Split(',');
            if (parts.Length != count)
                throw new FormatException($"Expected {count} comma-separated numbers.");
            return parts.Select(p => float.Parse(p.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture)).ToArray();
        }
    }
}
