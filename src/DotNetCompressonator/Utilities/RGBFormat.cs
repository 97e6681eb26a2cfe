/*
 * Describes an uncompressed pixel layout by its channel letters and bits per channel, matches it
 * to a Compressonator CMP_FORMAT, and converts pixels between byte arrays and ARGB tuples. The
 * constructor builds ChannelMap once, and Read, Write and InitTexture all work from that map or
 * from the pixel size derived from it.
 */
using static DotNetCompressonator.Compressonator;

namespace DotNetCompressonator.Utilities;
public class RGBFormat : TextureFormat
{
    public RGBFormat(byte bpc, string channels, CMP_FORMAT? compressonatorFormat = null)
    {
        BitsPerChannel = bpc;
        Channels = channels.ToUpper();
        // ChannelMap holds the byte offset of A, R, G and B in that order, so "BGRA" gives {3, 2,
        // 1, 0}. A letter that is absent gives -1.
        ChannelMap = "ARGB".Select(x => Channels.IndexOf(x)).ToArray();

        // GetFormat is a virtual call made from the constructor, so an override runs before any
        // subclass constructor body.
        CompressonatorFormat = compressonatorFormat ?? GetFormat();
    }

    protected byte BitsPerChannel { get; }
    public CMP_FORMAT CompressonatorFormat { get; }
    public string Channels { get; }
    public int[] ChannelMap { get; }

    /// <summary>
    /// The number of consecutive bytes in the data needed to hold all the channels.
    /// </summary>
    public virtual int BytesPerPixel => BitsPerChannel * Channels.Length / 8;

    /// <summary>
    /// Offsets come from ChannelMap, so this one method serves any four-letter order.
    /// </summary>
    public virtual void Write(byte[] dta, int offset, byte a, byte r, byte g, byte b)
    {
        dta[offset + ChannelMap[0]] = a;
        dta[offset + ChannelMap[1]] = r;
        dta[offset + ChannelMap[2]] = g;
        dta[offset + ChannelMap[3]] = b;
    }

    public virtual (byte A, byte R, byte G, byte B) Read(byte[] dta, int offset)
    {
        return (dta[offset + ChannelMap[0]], dta[offset + ChannelMap[1]], dta[offset + ChannelMap[2]], dta[offset + ChannelMap[3]]);
    }

    /// <summary>
    /// Scans the four bytes of mask from the lowest byte up and writes c at the first position
    /// whose byte is 0xFF. For example, 0x0000FF00 sets channels[1], and a mask with no full byte
    /// leaves channels unchanged.
    /// </summary>
    private static void BuildChannels(uint mask, char c, char[] channels)
    {
        for (var i = 0; i < 4; ++i)
        {
            if ((mask & 0xFF) == 0xFF)
            {
                channels[i] = c; return;
            }
            mask >>= 8;
        }
    }

    public override void InitTexture(ref CMP_Texture texture)
    {
        texture.format = CompressonatorFormat;
        // Row pitch is BytesPerPixel bytes per pixel, e.g. width 256 at four bytes gives 1024.
        texture.dwPitch = (uint)(texture.dwWidth * BytesPerPixel);
    }


    /// <summary>
    /// Builds the enum member name from the channel letters. With 8 or fewer bits, each letter
    /// appends the bit count, so "RGBA" at 8 bits becomes "RGBA_8888". Above 8 bits, a single count
    /// is appended, so 16 bits gives "RGBA_16". Enum.Parse throws if no member has that name.
    /// </summary>
    protected virtual CMP_FORMAT GetFormat()
    {
        var val = Channels + '_';

        foreach (var c in Channels.ToUpper())
        {
            if (c is not ('A' or 'B' or 'G' or 'R'))
                throw new Exception($"Invalid channel name: {c}");

            if (BitsPerChannel <= 8)
                val += BitsPerChannel;
        }

        if (BitsPerChannel > 8)
            val += BitsPerChannel;

        return (CMP_FORMAT)Enum.Parse(typeof(CMP_FORMAT), val);
    }

    /// <summary>
    /// Asks TextureFormatFactory for a format of type T and casts the result to T.
    /// </summary>
    static public T Get<T>() where T : RGBFormat, new()
        => (T)TextureFormatFactory.GetFormat<T>();
}
