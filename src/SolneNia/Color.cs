#if __MACOS__
using System;
using AppKit;
using CoreGraphics;
using CoreColor = SolneNia.Data.IO.Core.Geometry.Color;

namespace SolneNia
{
    /// <summary>
    /// A colour as the Mac controls and drawing take it: the core's colour
    /// (SolneNia.Data.IO.Core.Geometry.Color) with the conversions to and from AppKit's and
    /// CoreGraphics' colours.
    /// </summary>
    internal class Color
    {
        CoreColor color;

        public byte R { get => color.R; set => color.R = value; }
        public byte G { get => color.G; set => color.G = value; }
        public byte B { get => color.B; set => color.B = value; }
        public float ScA { get => color.ScA; set => color.ScA = value; }

        public static implicit operator Color(CoreColor c) => new Color { color = c };

        public static implicit operator CoreColor(Color c) => c?.color ?? default;

        public static explicit operator NSColor(Color c) => NSColor.FromRgba(c.R, c.G, c.B, c.color.A);

        public static explicit operator Color(NSColor c) => CoreColor.FromArgb(ToByte(c.AlphaComponent), ToByte(c.RedComponent), ToByte(c.GreenComponent), ToByte(c.BlueComponent));

        public static explicit operator CGColor(Color c) => ((NSColor)c).CGColor;

        static byte ToByte(nfloat component) => (byte)Math.Round(Math.Clamp((double)component, 0, 1) * 255);
    }
}
#else
#error SolneNia.Color is the Mac front end's colour (AppKit): it builds in the Mac project only, where it would otherwise hide the core's Color from the files of namespace SolneNia.
#endif
