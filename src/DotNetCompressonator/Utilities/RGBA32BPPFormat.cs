/*
 * Describes 8-bit channels stored as red, green, blue, alpha bytes.
 */
namespace DotNetCompressonator.Utilities;
public class RGBA32BPPFormat : RGBFormat
{
    public RGBA32BPPFormat()
        : base(8, "RGBA")
    {
    }
}
