/*
 * Texture compression contract that converts between compressed buffers, files or streams and
 * IBitmap images; CompressOption's None is 0, the default.
 */
using System.IO;

namespace SolneNia
{
    public enum CompressOption
    {
        None = 0,
        Uncompressed = 1,
        Luminance = 2,
    }

    public interface ITextureCompress
    {
        IBitmap DecompressImage(byte[] buffer, bool fast = false);
        IBitmap DecompressImage(string filename, bool fast = false);
        IBitmap DecompressImage(Stream stream, bool fast = false);
        byte[] CompressImage(string file);
        byte[] CompressImage(IBitmap bmp, bool requiresAlpha, CompressOption option);
        bool IsAlphaBitmap(IBitmap bmp);
    }
}
