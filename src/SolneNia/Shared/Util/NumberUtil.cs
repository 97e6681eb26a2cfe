/*
 * Tests whether at most one bit is set; an int is converted to ulong first.
 */
namespace SolneNia.Shared.Util
{
    public static class NumberUtil
    {
        public static bool IsPowerOfTwo(this int a)
            => IsPowerOfTwo((ulong)a);
        public static bool IsPowerOfTwo(this ulong a)
            => (a & (a - 1)) == 0;
    }
}
