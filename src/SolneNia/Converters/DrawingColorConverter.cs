/*
 * Converts between WPF media colors, System.Drawing colors and the geometry Color type. Convert
 * produces a media Color, and ConvertBack produces a geometry Color. When Opaque is set,
 * ConvertBack forces full alpha.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using D = System.Drawing;

namespace SolneNia.Converters
{
    internal class DrawingColorConverter : IValueConverter
    {
        /// <summary>
        /// This only takes effect in ConvertBack. Convert passes alpha through unchanged.
        /// </summary>
        public bool Opaque { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is Color)
                return (Color)value;

            if (value is D.Color)
            {
                var c = (D.Color)value;
                return Color.FromArgb(c.A, c.R, c.G, c.B);
            }

            if (value is Data.IO.Core.Geometry.Color)
                return ((Data.IO.Core.Geometry.Color)value).ToMediaColor();

            // A value of any other type becomes default(Color), which has all channels at zero.
            return new Color();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                if (value is Color)
                {
                    var c = ((Color)value).ToGeometryColor();
                    // ScA is the alpha on a 0 to 1 scale, so setting it to 1 makes the color fully
                    // opaque.
                    if (Opaque) c.ScA = 1;
                    return c;
                }
                else if (value is D.Color)
                {
                    var c = (Data.IO.Core.Geometry.Color)(D.Color)value;
                    if (Opaque) c.ScA = 1;
                    return c;
                }
                else if (value is Data.IO.Core.Geometry.Color)
                {
                    var c = (Data.IO.Core.Geometry.Color)value;
                    if (Opaque) c.ScA = 1;
                    return c;
                }
            }
            // A null value or an unrecognised type gives null.
            return null;
        }
    }
}
