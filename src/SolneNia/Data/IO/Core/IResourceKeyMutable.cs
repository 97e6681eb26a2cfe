/*
 * Lets a key take its type, group and instance in one call.
 */
namespace SolneNia.Data.IO.Core;

public interface IResourceKeyMutable
{
    void Set(uint type, uint group, ulong instance);
}
