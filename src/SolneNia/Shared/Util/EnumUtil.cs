/*
 * Declares an internal class named EnumUtil that has no members.
 */
namespace SolneNia.Shared.Util
{
    class EnumUtil
    {
    }
}
