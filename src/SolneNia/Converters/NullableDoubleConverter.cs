/*
 * Converts between numbers and text for nullable numeric fields. Null becomes empty text, and
 * empty text becomes null. Float, decimal and double are formatted with the invariant culture, and
 * text is read back as a double.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace SolneNia.Converters
{
    public class NullableDoubleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Empty text stands for "no value", which ConvertBack turns back into null.
            if (value == null)
                return "";

            if (value is float)
                return ((float)value).ToString(CultureInfo.InvariantCulture);

            if (value is decimal)
                return ((decimal)value).ToString(CultureInfo.InvariantCulture);

            if (value is double)
                return ((double)value).ToString(CultureInfo.InvariantCulture);

            // Other types fall back to ToString(), which uses the current culture.
            return value.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string val = value as string;
            // Non-string input and blank text both give null, so clearing the field sets the bound
            // value to null.
            if (String.IsNullOrEmpty(val))
                return null;

            double output = 0;
            // Digits, a sign, a decimal point and an exponent are accepted; a group separator
            // fails and gives null.
            if (Double.TryParse(val, NumberStyles.Float, CultureInfo.InvariantCulture, out output))
                return output;

            return null;
        }
    }
}
