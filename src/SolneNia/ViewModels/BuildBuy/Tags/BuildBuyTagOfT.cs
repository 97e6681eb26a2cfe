using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Tags;

namespace SolneNia.ViewModels.BuildBuy.Tags
{
    /// <summary>
    /// A tag of a category of the tag manager of one catalog resource class.
    /// </summary>
    public class BuildBuyTag<T> : BuildBuyTag where T : IBuyBuildCatalogResource
    {
        public BuildBuyTag(BuildBuyCategory<T> category, TagValue value, string localization_key, uint? ea_key = null)
            : base(category, value, localization_key, ea_key)
        {
        }
    }
}
