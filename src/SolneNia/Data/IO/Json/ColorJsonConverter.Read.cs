/*
 * Turns a color's JSON string back into a color: every leading '#' is trimmed and the rest is
 * parsed as one hex ARGB integer.
 */
using SolneNia.Data.IO.Core.Geometry;
using System;
using System.Globalization;
using System.Text.Json;

namespace SolneNia.Data.IO.Json
{
    internal partial class ColorJsonConverter
    {
        /// <summary>
        /// Reads the "#AARRGGBB" string that Write gives.
        /// </summary>
        public override Color Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A hex value with the top bit set parses as a negative int rather than overflowing;
            // for example, "#FF0000FF" gives -16776961.
            return Color.FromArgb(int.Parse(reader.GetString().TrimStart('#'), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture));
        }
    }
}
