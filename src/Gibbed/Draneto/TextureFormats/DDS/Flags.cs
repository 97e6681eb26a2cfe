/*
 * Bit values for DDS header fields (cubemap faces, header, pixel-format, surface and volume
 * flags), plus the four-character codes a DDS pixel format can carry.
 */
using System;

namespace Gibbed.Draneto.TextureFormats.DDS
{
    public enum CubemapFlags
    {
        /// <summary>
        /// Each face value is bit 512 plus its own bit, e.g. PositiveX = 512 + 1024; AllFaces =
        /// 65024 is the OR of all six faces.
        /// </summary>
        PositiveX = 1536,
        NegativeX = 2560,
        PositiveY = 4608,
        NegativeY = 8704,
        PositiveZ = 16896,
        NegativeZ = 33280,
        AllFaces = 65024,
    }

    public static class FourCC
    {
        public const uint DST1 = 827609924u;
        public const uint DST3 = 861164356u;
        public const uint DST5 = 894718788u;
        public const uint DXT1 = 827611204u;
        public const uint DXT3 = 861165636u;
        public const uint DXT5 = 894720068u;
        public const uint ATI2 = 843666497u;
        public const uint L8 = 538982476u;
    }

    [Flags]
    public enum HeaderFlags : uint
    {
        Caps = 1u,
        Height = 2u,
        Width = 4u,
        Pitch = 8u,
        PixelFormat = 4096u,
        Mipmap = 131072u,
        LinearSize = 524288u,
        Volume = 8388608u,
        /// <summary>
        /// Texture is the combination Caps | Height | Width | PixelFormat: 1 + 2 + 4 + 4096 = 4103.
        /// </summary>
        Texture = 4103u,
    }

    [Flags]
    public enum PixelFormatFlags : uint
    {
        FourCC = 4u,
        RGB = 64u,
        /// <summary>
        /// RGBA is RGB (64) plus bit 1, which has no name of its own here.
        /// </summary>
        RGBA = 65u,
        Luminance = 131072u,
    }

    [Flags]
    public enum SurfaceFlags
    {
        Texture = 4096,
        /// <summary>
        /// Mipmap (4194312 = 4194304 + 8) contains bit 8, the Cubemap value, so
        /// HasFlag(SurfaceFlags.Cubemap) is also true for a value that holds only Mipmap.
        /// </summary>
        Mipmap = 4194312,
        Cubemap = 8,
    }

    public enum VolumeFlags
    {
        Volume = 2097152,
    }
}
