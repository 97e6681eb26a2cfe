/*
 * Converts a WPF media Color to hex text and back. Alpha is written only in some cases, and text
 * without a leading "#" is given one when it reads as hex.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace SolneNia.Converters
{
    public class RGBHexConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return string.Empty;
            if (value is System.Windows.Media.Color)
            {
                System.Windows.Media.Color obj = (System.Windows.Media.Color)value;
                // Alpha is written only when it isn't 255 and the RGB channels aren't all zero.
                // A=0x80 with RGB 10,00,00 gives "#80100000", but black at A=0x80 gives "#000000",
                // dropping the alpha.
                return $"#{(obj.A != byte.MaxValue && obj.R + obj.G + obj.B != 0 ? obj.A.ToString("X2") : string.Empty)}{obj.R:X2}{obj.G:X2}{obj.B:X2}";
            }
            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (string.IsNullOrWhiteSpace(value?.ToString()))
                return null;
            string str = value.ToString().Trim();
            // The "#" is added only when the text parses as a hexadecimal UInt32, so text that
            // isn't hex, such as a color name, is passed on unchanged.
            if (!str.StartsWith("#"))
            {
                try
                {
                    System.Convert.ToUInt32(str, 16);
                    str = "#" + str;
                }
                catch
                {
                }
            }
            return ColorConverter.ConvertFromString(str);
        }
    }
}
