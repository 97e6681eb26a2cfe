/*
 * Presents a terrain height map as a PNG image. The first 20 bytes of the raw data hold the width,
 * the height, two floats and an integer, followed by one signed 16-bit sample per pixel. Each
 * sample becomes a 3-byte pixel, and the image is encoded anew on every read of RawImageData.
 */
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Core;
using System;
using SolneNia;
using System.Linq;
using System.Numerics;

namespace SolneNia.ViewModels.Warehouse;

public class TerrainHeightMapResource : Sims4Image
{
    public static uint Type = 718378482;

    public TerrainHeightMapResource(IResourceKey key) : base(key)
    {
    }

    public TerrainHeightMapResource() : this(new ResourceKey(Type))
    {
    }

    public override string Extension => ".png";

    public int Width => BitConverter.ToInt32(Data, 0);
    public int Height => BitConverter.ToInt32(Data, 4);

    public float U1 => BitConverter.ToSingle(Data, 8);

    public float U2 => BitConverter.ToSingle(Data, 12);

    public uint U3 => BitConverter.ToUInt32(Data, 16);

    private byte[] Pixels
    {
        get
        {
            // Each sample is widened to int and its first three bytes are kept; on a little-endian
            // machine 258 gives 2, 1, 0 and -1 gives 255, 255, 255.
            return Enumerable.Range(0, Width * Height)
                .Select(x => BitConverter.ToInt16(Data, 20 + x * 2))
                .Select(x => BitConverter.GetBytes((int)x))
                .SelectMany(x => x.Take(3))
                .ToArray();
        }
    }

    public override byte[] RawImageData
    {
        get
        {
            var bitmap = TC.CreateImage();

            bitmap.LoadPixels(Width, Height, Pixels, 3);

            return bitmap.SaveBytes();
        }
    }
}
