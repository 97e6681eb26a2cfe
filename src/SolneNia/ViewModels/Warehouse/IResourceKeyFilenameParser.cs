using SolneNia.Data.IO.Core;

namespace SolneNia.ViewModels.Warehouse;

/// <summary>
/// Reads the resource key that a file's name carries; null when the name carries none.
/// </summary>
public interface IResourceKeyFilenameParser
{
    ResourceKey ParseResourceKey(string f);
}
