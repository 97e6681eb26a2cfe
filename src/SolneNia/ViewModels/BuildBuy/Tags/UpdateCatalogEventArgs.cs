/*
 * A typed form of the catalog update arguments: the resource is stored in the base property and
 * read back cast to T.
 */
using SolneNia.Data.IO.BuyBuild;

namespace SolneNia.ViewModels.BuildBuy.Tags
{
    public class UpdateCatalogEventArgs<T> : UpdateCatalogEventArgs where T:IBuyBuildCatalogResource
    {
        public UpdateCatalogEventArgs(T swatchResource) : base(swatchResource)
        {
            SwatchResource = swatchResource;
        }

        public new T SwatchResource
        {
            get => (T) base.SwatchResource;
            set => base.SwatchResource = value;
        }
    }
}
