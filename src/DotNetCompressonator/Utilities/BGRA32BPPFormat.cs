/*
 * Describes 8-bit channels stored as blue, green, red, alpha bytes.
 */
namespace DotNetCompressonator.Utilities;
public class BGRA32BPPFormat : RGBFormat
{
    public BGRA32BPPFormat()
        : base(8, "BGRA")
    {
    }
}
