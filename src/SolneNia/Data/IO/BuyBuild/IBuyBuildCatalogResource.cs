using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.BuyBuild;

/// <summary>
/// A build/buy catalog resource: its catalog fields (name, price, tags, pack) are in Common.
/// </summary>
public interface IBuyBuildCatalogResource : ISwatchResource
{
    CTProduct Common { get; }
}
