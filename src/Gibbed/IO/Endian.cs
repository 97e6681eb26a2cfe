/*
 * Byte-order choice, with Little as 0 and therefore the default value.
 */
namespace Gibbed.IO
{
    public enum Endian
    {
        Little = 0,
        Big = 1,
    }
}
