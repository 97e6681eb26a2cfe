namespace SolneNia.Data.IO.BuyBuild;

/// <summary>
/// A catalog resource whose name and description are string table keys.
/// </summary>
public interface ICatalogNameDescription
{
    uint NameKey { get; set; }

    uint DescKey { get; set; }
}
