using System.Numerics;

namespace SolneNia.Converters
{
    /// <summary>
    /// Writes a Matrix4x4 as its sixteen numbers row by row, comma-separated, and reads that text
    /// (or "Identity") back.
    /// </summary>
    public class Matrix4x4Converter : NumbersConverter<Matrix4x4>
    {
        protected override Matrix4x4 Parse(string s) => NumericsExtensions.ParseMatrix4x4(s);

        protected override float[] Numbers(Matrix4x4 m)
            => new[] { m.M11, m.M12, m.M13, m.M14, m.M21, m.M22, m.M23, m.M24, m.M31, m.M32, m.M33, m.M34, m.M41, m.M42, m.M43, m.M44 };
    }
}
