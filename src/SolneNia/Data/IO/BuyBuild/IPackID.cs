namespace SolneNia.Data.IO.BuyBuild;

/// <summary>
/// A swatch resource that names the content pack it comes from, for its pack icon.
/// </summary>
public interface IPackID
{
    PackID PackID { get; }
    PackFlags PackFlags { get; }
}
