using System;
using System.ComponentModel;
using System.Globalization;
using System.Numerics;

namespace SolneNia.Converters
{
    /// <summary>
    /// Writes a Vector3 as "X, Y, Z" and reads that text back.
    /// </summary>
    public class Vector3Converter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            => sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            => value is string s ? NumericsExtensions.ParseVector3(s) : base.ConvertFrom(context, culture, value);

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
            => destinationType == typeof(string) && value is Vector3 v
                ? string.Join(", ", new[] { v.X, v.Y, v.Z }.Select(x => x.ToString(CultureInfo.InvariantCulture)))
                : base.ConvertTo(context, culture, value, destinationType);
    }
}
