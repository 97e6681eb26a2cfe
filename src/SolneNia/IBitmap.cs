/*
 * Platform-neutral bitmap contract: an image is loaded from or saved to bytes, a stream or a file,
 * inspected by size, and transformed by resizing, tiling, masking, overlays, blur and colour
 * reduction. Members that return IBitmap can be chained, while void members such as
 * DropAlphaChannel and Blur act on the instance itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;

namespace SolneNia
{
    public interface IBitmap : IDisposable
    {
        void LoadBytes(byte[] data);
        byte[] SaveBytes();
        void LoadStream(Stream s);
        void SaveStream(Stream s);
        void LoadFile(string s);
        void SaveFile(string s);
        int Width { get; }
        int Height { get; }
        /// <summary>
        /// The one-argument form takes a single maximum dimension; the two-argument form takes an
        /// exact width and height.
        /// </summary>
        IBitmap Resize(int max_dimension);
        IBitmap Resize(int width, int height);
        IBitmap Tile(int width, int height);
        IBitmap ExtractAlphaMask();
        IBitmap ClipToMask();
        IBitmap AddOverlay(IBitmap overlay);
        IBitmap AddUnderlay(IBitmap overlay);
        void LoadComposite(IEnumerable<IBitmap> bmps);
        void LoadPixels(int width, int height, byte[] pixels, int bpp);
        void DropAlphaChannel();
        void Blur();
        IBitmap ReduceColors();
        Dictionary<int, byte>[] GetTransparentPixels(int v);
        void DrawCutouts(Vector3[][] loops);
    }
}
