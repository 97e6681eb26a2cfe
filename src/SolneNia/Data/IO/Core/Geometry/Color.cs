/*
 * Stores a colour as four scRGB floats. The byte channels are computed on each read: alpha is
 * scaled linearly, and R, G and B go through the sRGB transfer curve in both directions. Equality,
 * hashing, text and the System.Drawing conversions all work on those derived bytes.
 */
using System;

namespace SolneNia.Data.IO.Core.Geometry
{
    /// <summary>
    /// An ARGB colour of the data layer, held as scRGB floats (linear light, alpha 0..1) with the
    /// sRGB bytes A, R, G and B derived from them. Converts both ways with System.Drawing.Color,
    /// which the binary readers return.
    /// </summary>
    public struct Color : IEquatable<Color>
    {
        public float ScA { get; set; }
        public float ScR { get; set; }
        public float ScG { get; set; }
        public float ScB { get; set; }

        public byte A { get => ToByte(ScA); set => ScA = value / 255f; }
        /// <summary>
        /// For example, setting R to 128 gives 128/255 ≈ 0.502, which the curve turns into ScR ≈
        /// 0.216; reading it back applies LinearToSrgb, which gives about 0.502 again, and that
        /// rounds to 128.
        /// </summary>
        public byte R { get => ToByte(LinearToSrgb(ScR)); set => ScR = SrgbToLinear(value / 255f); }
        public byte G { get => ToByte(LinearToSrgb(ScG)); set => ScG = SrgbToLinear(value / 255f); }
        public byte B { get => ToByte(LinearToSrgb(ScB)); set => ScB = SrgbToLinear(value / 255f); }

        public static Color Transparent => FromArgb(0, 255, 255, 255);

        public static Color FromScRgb(float a, float r, float g, float b) => new Color { ScA = a, ScR = r, ScG = g, ScB = b };

        public static Color FromArgb(byte a, byte r, byte g, byte b) => new Color { A = a, R = r, G = g, B = b };

        /// <summary>
        /// Each shift brings one channel to the low byte, and the byte cast keeps only those 8
        /// bits; for example, 0x80FF0000 gives A 128, R 255, G 0 and B 0.
        /// </summary>
        public static Color FromArgb(int argb) => FromArgb((byte)(argb >> 24), (byte)(argb >> 16), (byte)(argb >> 8), (byte)argb);

        public int ToArgb() => (A << 24) | (R << 16) | (G << 8) | B;

        public static implicit operator System.Drawing.Color(Color c) => System.Drawing.Color.FromArgb(c.A, c.R, c.G, c.B);

        public static implicit operator Color(System.Drawing.Color c) => FromArgb(c.A, c.R, c.G, c.B);

        /// <summary>
        /// Equality is judged on the rounded bytes, so colours whose floats differ slightly but
        /// round to the same ARGB are equal.
        /// </summary>
        public bool Equals(Color other) => ToArgb() == other.ToArgb();
        public override bool Equals(object obj) => obj is Color c && Equals(c);
        public override int GetHashCode() => ToArgb();
        public static bool operator ==(Color a, Color b) => a.Equals(b);
        public static bool operator !=(Color a, Color b) => !a.Equals(b);
        public override string ToString() => $"#{ToArgb():X8}";

        private static byte ToByte(float v) => (byte)Math.Round(Math.Clamp(v, 0f, 1f) * 255f);

        private static float SrgbToLinear(float v) => v <= 0.04045f ? v / 12.92f : MathF.Pow((v + 0.055f) / 1.055f, 2.4f);

        private static float LinearToSrgb(float v) => v <= 0.0031308f ? v * 12.92f : 1.055f * MathF.Pow(v, 1f / 2.4f) - 0.055f;
    }
}
