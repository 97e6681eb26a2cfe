/*
 * Sets up the tag manager for foundation resources with a single colour category.
 */
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Package;

using SolneNia.Data.IO.Tags;

namespace SolneNia.ViewModels.Objects
{
	public class FoundationTagManager : ViewModels.BuildBuy.Tags.BuyBuildTagsManager<FoundationResource>
	{
		public FoundationTagManager(IWindow window, IDBPFPackage localPackage) : base(window, localPackage)
		{
			{
				// One Color category, shown under the tag_bb_colors key, pairs twelve colour tag
				// values with localization keys; all entries are added before the category joins
				// Categories.
				ViewModels.BuildBuy.Tags.BuildBuyCategory<FoundationResource> category = new ViewModels.BuildBuy.Tags.BuildBuyCategory<FoundationResource>(this, TagCategory.Color, "tag_bb_colors");
				category.Add(TagValue.Color_Red, "tag_red");
				category.Add(TagValue.Color_Pink, "tag_pink");
				category.Add(TagValue.Color_Orange, "tag_orange");
				category.Add(TagValue.Color_Yellow, "tag_yellow");
				category.Add(TagValue.Color_Green, "tag_green");
				category.Add(TagValue.Color_Blue, "tag_blue");
				category.Add(TagValue.Color_Purple, "tag_purple");
				category.Add(TagValue.Color_White, "tag_white");
				category.Add(TagValue.Color_Gray, "tag_gray");
				category.Add(TagValue.Color_Black, "tag_black");
				category.Add(TagValue.Color_BrownLight, "tag_light_brown");
				category.Add(TagValue.Color_DarkBrown, "tag_dark_brown");
				Categories.Add(category);
			}
		}
	}
}
