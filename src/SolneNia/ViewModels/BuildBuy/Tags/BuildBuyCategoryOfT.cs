using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Tags;

namespace SolneNia.ViewModels.BuildBuy.Tags
{
    /// <summary>
    /// A tag category of the tag manager of one catalog resource class.
    /// </summary>
    public class BuildBuyCategory<T> : BuildBuyCategory where T : IBuyBuildCatalogResource
    {
        public BuildBuyCategory(BuyBuildTagsManager<T> manager, TagCategory category, string localization_key)
            : base(manager, category, localization_key)
        {
        }
    }
}
