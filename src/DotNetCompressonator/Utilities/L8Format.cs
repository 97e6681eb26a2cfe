/*
 * Describes two-byte pixels that hold red and then alpha, handed to Compressonator as RG_8.
 */
using static DotNetCompressonator.Compressonator;

namespace DotNetCompressonator.Utilities;
public class L8Format : RGBFormat
{
    public L8Format()
        : base(8, "RA", compressonatorFormat: CMP_FORMAT.RG_8)
    {
    }

    public override (byte, byte, byte, byte) Read(byte[] dta, int offset)
    {
        // G and B have no letter in "RA", so their ChannelMap entries are -1 and they read as
        // zero.
        return (dta[offset + ChannelMap[0]], dta[offset + ChannelMap[1]], 0, 0);
    }

    public override void Write(byte[] dta, int offset, byte a, byte r, byte g, byte b)
    {
        dta[offset] = r;
        dta[offset + 1] = a;
    }
}
