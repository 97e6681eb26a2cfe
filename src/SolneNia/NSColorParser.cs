/*
 * Converts between hex color strings and NSColor, with alpha as the first byte pair when it is
 * present.
 */
using System;
using AppKit;

namespace SolneNia
{
	public static class NSColorParser
    {
        public static NSColor FromHex(string hex)
        {
            hex = hex.TrimStart('#');

            byte red;
            byte green;
            byte blue;
            byte alpha;
			var i = 0;

			// More than six digits means a leading alpha pair: "#80FF0000" gives alpha 128, red
			// 255, green 0 and blue 0, while "FF0000" gets alpha 255.
			if (hex.Length > 6) {
				alpha = Convert.ToByte(hex.Substring(i, 2), 16);
				i += 2;
			} else {
				alpha = 255;
			}

            red = Convert.ToByte(hex.Substring(i, 2), 16);
			i += 2;

            green = Convert.ToByte(hex.Substring(i, 2), 16);
			i += 2;

            blue = Convert.ToByte(hex.Substring(i, 2), 16);

			return NSColor.FromRgba(red, green, blue, alpha);
        }

        static byte scalefloat(nfloat f) => (byte)(f * 255f);

        public static string ToHex(NSColor color, bool include_alpha = false)
        {
            // Without alpha, FF is written, so the output is always eight digits and FromHex reads
            // it back as opaque.
            var a = include_alpha ? color.AlphaComponent : 1;
            return string.Format("#{0:X2}{1:X2}{2:X2}{3:X2}", scalefloat(a), scalefloat(color.RedComponent), scalefloat(color.GreenComponent), scalefloat(color.BlueComponent));
        }
	}
}
