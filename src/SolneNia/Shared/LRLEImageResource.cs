/*
 * Stores an image resource in LRLE encoding and converts between it and uncompressed 32-bit DDS
 * data. Setting RawImageData encodes a DDS through ImportToLRLE, which checks the header and feeds
 * each mip level to the LRLE writer. Reading RawImageData or Bitmap rebuilds an RGBA DDS from the
 * LRLE reader through ExportFromLRLE. The ConvertRLE2toLRLE overloads resolve a key or pointer to
 * RLE2 image data and re-encode it via PNG into a new LRLE resource. That resource is swapped into
 * the package in place of the source.
 */
using System.Text.Json.Serialization;
using Gibbed.IO;
using Gibbed.Draneto.TextureCompress;
using Gibbed.Draneto.TextureFormats.DDS;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Package;
using static LRLE.LRLEUtility;
using Endian = Gibbed.IO.Endian;

namespace SolneNia.Shared;

public class LRLEImageResource : Sims4Image
{
    public static uint Type = 0x2BC04EDF;

    public override string Extension => "lrle";

    [JsonIgnore]
    public override byte[] RawImageData
    {
        get
        {
            // An empty resource yields no bytes instead of reaching the LRLE reader; otherwise up
            // to 20 mip levels are exported.
            if (Data.Length == 0) return Array.Empty<byte>();

            return ExportFromLRLE(Data, 20);
        }
        set => Data = ImportToLRLE(value);
    }

    public override bool RequiresAlpha => true;

    /// <summary>
    /// Only the top mip level is exported here, because maxmip defaults to 1.
    /// </summary>
    public override IBitmap Bitmap => TC.DDS.DecompressImage(ExportFromLRLE(Data), false);

    public LRLEImageResource(IResourceKey k) : base(k) { }

    public LRLEImageResource() : this(new ResourceKey(Type)) { }

    public static byte[] ImportToLRLE(byte[] ddsBytes)
    {
        using var sr = new MemoryStream(ddsBytes);
        using var ms = new MemoryStream();

        var formatMagic = sr.ReadValueU32();
        // The first four bytes must be the DDS magic; anything else is rejected before the header
        // is parsed.
        if (formatMagic != 0x20534444)
            throw new RLEImageException(RLEErrorCode.NotDDS);

        var writer = GetWriter();

        var header = new Header();
        header.Deserialize(sr);
        if (header.Size != Header.StructureSize)
            throw new FormatException("bad header size");
        if ((header.Flags & HeaderFlags.Texture) != HeaderFlags.Texture)
            throw new FormatException("header missing required texture flags");
        if (header.PixelFormat.Size != PixelFormat.StructureSize)
            throw new FormatException("bad pixel format size");
        // Only uncompressed data is accepted, since each mip is read below as raw 4-byte pixels.
        if (header.PixelFormat.FourCC != 0)
            throw new RLEImageException(RLEErrorCode.RequiresUncompressed, header);
        if (header.Width > ushort.MaxValue || header.Height > ushort.MaxValue)
            throw new NotSupportedException("texture dimensions are too large");
        if (header.MipMapCount > 16)
            throw new NotSupportedException("texture has too many mipmaps");
        if (header.MipMapCount == 0)
            throw new RLEImageException(RLEErrorCode.NoMipMaps, header);
        // Width must be a nonzero power of two, and the sides must be in a 2:1 ratio either way;
        // e.g. 512x1024 and 1024x512 pass, while 512x512 fails.
        if (header.Width == 0 || !((header.Width & (header.Width - 1)) == 0) || (!(header.Height == header.Width * 2 || header.Width == header.Height * 2)))
            throw new RLEImageException(RLEErrorCode.InvalidSize, header);
        if (header.Depth != 1 && header.Depth != 0)
            throw new NotSupportedException();
        if (header.Depth == 0)
            header.Depth = 1;

        for (var mip = 0; mip < header.MipMapCount; mip++)
        {
            var width = header.Width >> mip;
            var height = header.Height >> mip;

            // The first level narrower or shorter than 4 pixels ends the loop; e.g. a 64x128
            // texture with 8 mips keeps 64x128 down to 4x8, which is 5 levels.
            if (width < 4 || height < 4)
                break;

            // Each level takes width*height*4 bytes, read in sequence after the header.
            var mipData = sr.ReadBytes(width * height * 4);

            writer.AddMip(width, height, mipData);
        }

        writer.Write(ms);
        return ms.ToArray();
    }

    private static byte[] ExportFromLRLE(byte[] lrleData, int maxmip = 1)
    {
        using var input = new MemoryStream(lrleData);
        using var output = new MemoryStream();

        var reader = GetReader(input);

        // The mip count is clamped between 1 and the smaller of maxmip and the stored count; e.g.
        // maxmip 20 with 6 stored mips gives 6, and 0 stored gives 1.
        var header = new Header
        {
            Size = Header.StructureSize,
            Flags = HeaderFlags.Caps | HeaderFlags.Height | HeaderFlags.Width | HeaderFlags.Pitch | HeaderFlags.PixelFormat | HeaderFlags.Mipmap,
            Width = reader.Width,
            Height = reader.Height,
            PitchOrLinearSize = (uint)(reader.Width * 4),
            Depth = 0,
            MipMapCount = (uint)Math.Max(1, Math.Min(maxmip, reader.MipCount)),
            PixelFormat =
            {
                Size = PixelFormat.StructureSize,
                Flags = PixelFormatFlags.RGBA,
                RGBBitCount = 32,
                AlphaBitMask = 0xFF000000,
                RedBitMask = 0x00FF0000,
                GreenBitMask = 0x0000FF00,
                BlueBitMask = 0x000000FF
            },
            SurfaceFlags = SurfaceFlags.Texture | SurfaceFlags.Mipmap
        };
        output.WriteValueU32(0x20534444, Endian.Little);
        header.Serialize(output);

        // Each mip's pixels are pulled from the same input stream the reader was created on.
        foreach (var mip in reader.MipMaps.Take((int)header.MipMapCount))
        {
            var buf = mip.GetPixels(input);
            output.Write(buf, 0, buf.Length);
        }

        return output.ToArray();
    }

    public static bool ConvertRLE2toLRLE(IResourceKey key, IDBPFPackage package, CASPartResource casPart = null)
    {
        // Returns false when the key is not in the package.
        var pkgr = package.FindKey(key);
        return pkgr != null && ConvertRLE2toLRLE(pkgr, package, casPart);
    }

    public static bool ConvertRLE2toLRLE(IDBPFResourcePointer imageRecord, IDBPFPackage package, CASPartResource casPart = null)
    {
        RLE2ImageResource rle2Resource;

        if (imageRecord.Type == RLE2ImageResource.Type)
        {
            rle2Resource = package.FetchResource<RLE2ImageResource>(imageRecord);

            // In a merged package that already has an entry for this pointer retyped to LRLE, the
            // conversion is skipped.
            if (package.FindKey(imageRecord.OfType(Type)) is { } && package is DBPFPackage { IsMerged: true })
                return false;

            ConvertRLE2toLRLE(rle2Resource, package, casPart);
            return true;
        }

        if (imageRecord.Type == Type)
        {
            // An LRLE-typed entry whose data does not start with the LRLE magic is read as RLE2
            // data, keeping its instance and group, and then converted.
            var basicResource = package.FetchResource<BasicResource>(imageRecord);

            //LRLE magic check
            if (BitConverter.ToUInt32(basicResource.Data, 0) == 0x454C524Cu) return false;

            rle2Resource = new RLE2ImageResource();
            rle2Resource.Key.Instance = basicResource.Key.Instance;
            rle2Resource.Key.Group = basicResource.Key.Group;

            using var ms = new MemoryStream(basicResource.Data);
            rle2Resource.Read(ms);

            ConvertRLE2toLRLE(rle2Resource, package, casPart);

            return true;
        }

        // Any other resource type is left untouched.
        return false;
    }

    public static void ConvertRLE2toLRLE(Sims4Image rle2, IDBPFPackage p, CASPartResource casPart)
    {
        var lrleResource = new LRLEImageResource();

        lrleResource.Key.Instance = rle2.Key.Instance;
        lrleResource.Key.Group = rle2.Key.Group;

        // The source bitmap is saved as bytes and passed through TC.ConvertData from png to this
        // resource's extension. The result is encoded by ImportToLRLE, so it must meet that
        // method's size and mip checks.
        lrleResource.Data = ImportToLRLE(TC.ConvertData("png", lrleResource.Extension, rle2.Bitmap.SaveBytes(), true));

        // Removing any entry under the new key before adding keeps one entry for it; the source
        // entry is removed last.
        p.Remove(lrleResource.Key);
        p.Add(lrleResource, DBPFCompressionType.Zlib);

        p.Remove(rle2.Key);
    }
}
