using System.Numerics;

namespace SolneNia.Converters
{
    /// <summary>
    /// Writes a Vector3 as "X, Y, Z" and reads that text back.
    /// </summary>
    public class Vector3Converter : NumbersConverter<Vector3>
    {
        protected override Vector3 Parse(string s) => NumericsExtensions.ParseVector3(s);

        protected override float[] Numbers(Vector3 v) => new[] { v.X, v.Y, v.Z };
    }
}
