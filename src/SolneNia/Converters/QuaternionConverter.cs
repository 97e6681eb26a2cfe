using System;
using System.ComponentModel;
using System.Globalization;
using System.Numerics;

namespace SolneNia.Converters
{
    /// <summary>
    /// Writes a Quaternion as "X, Y, Z, W" and reads that text (or "Identity") back.
    /// </summary>
    public class QuaternionConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            => sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            => value is string s ? NumericsExtensions.ParseQuaternion(s) : base.ConvertFrom(context, culture, value);

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
            => destinationType == typeof(string) && value is Quaternion q
                ? string.Join(", ", new[] { q.X, q.Y, q.Z, q.W }.Select(x => x.ToString(CultureInfo.InvariantCulture)))
                : base.ConvertTo(context, culture, value, destinationType);
    }
}
