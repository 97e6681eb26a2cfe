using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.BuyBuild;

/// <summary>
/// A build item that carries a trim: TrimKey names its trim resource.
/// </summary>
public interface IBuildTrim : IBuyBuildCatalogResource
{
    IResourceKey TrimKey { get; }
}
