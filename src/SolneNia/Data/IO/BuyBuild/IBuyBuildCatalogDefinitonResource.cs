namespace SolneNia.Data.IO.BuyBuild;

/// <summary>
/// A catalog resource whose models, rigs and slots are in an object definition of the same
/// instance rather than in the catalog resource itself.
/// </summary>
public interface IBuyBuildCatalogDefinitonResource
{
}
