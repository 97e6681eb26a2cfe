/*
 * Builds short readable descriptions of DDS headers. A pixel format becomes its channel order,
 * taken from the bit masks; a header becomes its FourCC (or that channel string), its size, and a
 * mipmap note.
 */
namespace Gibbed.Draneto.TextureFormats.DDS
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    public static class HeaderExt
    {
        public static string GetDesc(this PixelFormat hdr)
        {
            var compNames = new string[] { "R", "G", "B", "A" };
            var compValues = new uint[] { hdr.RedBitMask, hdr.GreenBitMask, hdr.BlueBitMask, hdr.AlphaBitMask };
            var name = "";
            // Checks byte lanes from the top byte down and appends a channel whose mask is exactly
            // 0xFF in that lane. For example, A=0xFF000000, R=0x00FF0000, G=0x0000FF00,
            // B=0x000000FF gives "ARGB". Masks that are not a whole aligned byte go unnamed.
            for (var i = 3; i >= 0; i--)
            {
                var mask = 255;
                mask <<= i * 8;
                var index = Array.IndexOf(compValues, (uint)mask);
                if (index >= 0)
                {
                    name += compNames[index];
                }
            }
            if (name == "ARGB" && hdr.RGBBitCount == 32)
                return "RGBA8";
            // A luminance format keeps its luminance mask in the red field, so "R" becomes L8 and
            // "AR" becomes A8L8.
            if (hdr.Flags.HasFlag(PixelFormatFlags.Luminance))
            {
                switch (name)
                {
                    case "R":
                        return "L8";
                    case "AR":
                        return "A8L8";
                }
            }
            return name;
        }

        public static string GetDesc(this Header hdr)
        {
            var w = hdr.Width;
            var h = hdr.Height;

            // A mipmap note appears only when there is more than one level.
            var mip = hdr.MipMapCount > 1;


            var componentsStr = GetDesc(hdr.PixelFormat);

            // A nonzero FourCC is shown as its four ASCII bytes in little-endian order.
            var fileFormat = hdr.PixelFormat.FourCC > 0 ? Encoding.ASCII.GetString(BitConverter.GetBytes(hdr.PixelFormat.FourCC)) : componentsStr;

            var optional = new List<string>();

            if (mip) optional.Add("Mipmaps");

            var optStr = "";
            if (optional.Any())
                optStr = $" ({string.Join("|", optional)})";

            return $"{fileFormat} {w}x{h}{optStr}";
        }

    }
}
