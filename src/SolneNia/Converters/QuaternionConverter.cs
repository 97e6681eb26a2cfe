using System.Numerics;

namespace SolneNia.Converters
{
    /// <summary>
    /// Writes a Quaternion as "X, Y, Z, W" and reads that text (or "Identity") back.
    /// </summary>
    public class QuaternionConverter : NumbersConverter<Quaternion>
    {
        protected override Quaternion Parse(string s) => NumericsExtensions.ParseQuaternion(s);

        protected override float[] Numbers(Quaternion q) => new[] { q.X, q.Y, q.Z, q.W };
    }
}
