using MediaColor = System.Windows.Media.Color;
using GeometryColor = SolneNia.Data.IO.Core.Geometry.Color;

namespace SolneNia.Converters
{
    /// <summary>
    /// Converts the data layer's colours to WPF's and back, through their scRGB values. The data
    /// layer builds without WPF, so these cannot be conversion operators of its Color.
    /// </summary>
    internal static class MediaColorExtensions
    {
        public static MediaColor ToMediaColor(this GeometryColor c) => MediaColor.FromScRgb(c.ScA, c.ScR, c.ScG, c.ScB);

        public static GeometryColor ToGeometryColor(this MediaColor c) => GeometryColor.FromScRgb(c.ScA, c.ScR, c.ScG, c.ScB);
    }
}
