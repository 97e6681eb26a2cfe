using System;
using AppKit;
using CoreGraphics;
using GeometryColor = SolneNia.Data.IO.Core.Geometry.Color;

namespace SolneNia
{
    /// <summary>
    /// The colour of the Mac views: bytes R, G and B with the alpha ScA from 0 to 1, editable in
    /// place. It converts to and from the data layer's colour, NSColor and CGColor.
    /// </summary>
    public class Color
    {
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }
        public float ScA { get; set; }

        public static implicit operator Color(GeometryColor c) => new Color { R = c.R, G = c.G, B = c.B, ScA = c.ScA };

        public static implicit operator GeometryColor(Color c)
        {
            var result = GeometryColor.FromArgb(0, c.R, c.G, c.B);
            result.ScA = c.ScA;
            return result;
        }

        public static explicit operator NSColor(Color c) => NSColor.FromRgba(c.R / 255f, c.G / 255f, c.B / 255f, c.ScA);

        public static explicit operator CGColor(Color c) => new CGColor(c.R / 255f, c.G / 255f, c.B / 255f, c.ScA);

        /// <summary>
        /// A colour of another colour space is read through its generic RGB equivalent.
        /// </summary>
        public static explicit operator Color(NSColor c)
        {
            var rgb = c.ToRGB();
            return new Color { R = ToByte(rgb.RedComponent), G = ToByte(rgb.GreenComponent), B = ToByte(rgb.BlueComponent), ScA = (float)rgb.AlphaComponent };
        }

        private static byte ToByte(nfloat v) => (byte)Math.Round(Math.Clamp((double)v, 0, 1) * 255);
    }
}
