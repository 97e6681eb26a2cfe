namespace SolneNia.Data.IO.Core;

/// <summary>
/// Makes an empty resource of the class that reads the key's type.
/// </summary>
public interface IResourceFactory
{
    PackedResource GetResourceInstance(IResourceKey key);
}
