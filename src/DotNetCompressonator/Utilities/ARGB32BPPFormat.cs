/*
 * Describes 8-bit channels stored as alpha, red, green, blue bytes.
 */
namespace DotNetCompressonator.Utilities;
public class ARGB32BPPFormat : RGBFormat
{
    public ARGB32BPPFormat()
        : base(8, "ARGB")
    {
    }
}
