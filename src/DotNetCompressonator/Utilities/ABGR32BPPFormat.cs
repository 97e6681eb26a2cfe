/*
 * Describes 8-bit channels stored as alpha, blue, green, red bytes.
 */
namespace DotNetCompressonator.Utilities;
public class ABGR32BPPFormat : RGBFormat
{
    public ABGR32BPPFormat()
        : base(8, "ABGR")
    {
    }
}
