/*
 * Base of the TypeConverters for the numeric structs. A subclass supplies Parse for text to value
 * and Numbers for the value's components. ConvertTo joins those components with ", ", and
 * ConvertFrom passes any string to Parse. Other types fall back to TypeConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace SolneNia.Converters
{
    /// <summary>
    /// Writes a value as its numbers, comma-separated, and reads that text back.
    /// </summary>
    public abstract class NumbersConverter<T> : TypeConverter
    {
        protected abstract T Parse(string s);

        protected abstract float[] Numbers(T value);

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            => sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            => value is string s ? Parse(s) : base.ConvertFrom(context, culture, value);

        /// <summary>
        /// Numbers are printed in the invariant culture, so the decimal mark is always '.' and
        /// never the ',' that also separates them; for example, a Vector3 of 1.5, 2, 3 becomes
        /// "1.5, 2, 3".
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
            => destinationType == typeof(string) && value is T v
                ? string.Join(", ", Numbers(v).Select(x => x.ToString(CultureInfo.InvariantCulture)))
                : base.ConvertTo(context, culture, value, destinationType);
    }
}
