/*
 * Four-character codes and error codes for the RLE texture compression path; DXT5 and L8 are
 * defined as the DDS constants and so always equal them.
 */
namespace Gibbed.Draneto.TextureCompress
{
    internal static class FourCC
    {
        public const uint DXT5 = TextureFormats.DDS.FourCC.DXT5;
        public const uint RLE = 541412434u;
        public const uint RLE2 = 843402322u;
        public const uint RLES = 1397050450u;
        public const uint L8 = TextureFormats.DDS.FourCC.L8;
    }

    public enum RLEErrorCode
    {
        /// <summary>
        /// NotDDS is 0, so a default-initialised code reads as NotDDS.
        /// </summary>
        NotDDS = 0,
        NotDXT5 = 1,
        NoMipMaps = 2,
        InvalidSize = 3,
        BadPixelFormat = 4,
        RequiresUncompressed = 5,
    }
}
