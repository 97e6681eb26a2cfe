namespace SolneNia.Data.IO.BuyBuild;

/// <summary>
/// A catalog resource that names the material variant of its models itself.
/// </summary>
public interface IBuyBuildCatalogVariantResource
{
    uint MaterialVariant { get; set; }
}
