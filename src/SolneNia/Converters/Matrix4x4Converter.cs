using System;
using System.ComponentModel;
using System.Globalization;
using System.Numerics;

namespace SolneNia.Converters
{
    /// <summary>
    /// Writes a Matrix4x4 as its sixteen numbers row by row, comma-separated, and reads that text
    /// (or "Identity") back.
    /// </summary>
    public class Matrix4x4Converter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            => sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            => value is string s ? NumericsExtensions.ParseMatrix4x4(s) : base.ConvertFrom(context, culture, value);

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
            => destinationType == typeof(string) && value is Matrix4x4 m
                ? string.Join(", ", new[] { m.M11, m.M12, m.M13, m.M14, m.M21, m.M22, m.M23, m.M24, m.M31, m.M32, m.M33, m.M34, m.M41, m.M42, m.M43, m.M44 }.Select(x => x.ToString(CultureInfo.InvariantCulture)))
                : base.ConvertTo(context, culture, value, destinationType);
    }
}
