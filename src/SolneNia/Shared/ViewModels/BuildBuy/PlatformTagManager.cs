/*
 * Defines the tag manager for platform resources. It passes the window and local package to the
 * base manager, then builds one color category of twelve color tag values, each paired with a
 * string identifier.
 */
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using SolneNia.ViewModels;
using SolneNia.ViewModels.BuildBuy.Tags;

namespace SolneNia.Shared.ViewModels.BuildBuy
{
	public class PlatformTagManager : BuyBuildTagsManager<PlatformResource>
	{
		public PlatformTagManager(IWindow window, IDBPFPackage localPackage) : base(window, localPackage)
		{
			// The category keeps a reference to this manager and is registered under the color tag
			// category.
			var c = new BuildBuyCategory<PlatformResource>(this, TagCategory.Color, "tag_bb_colors");

			c.Add(TagValue.Color_Red, "tag_red");
			c.Add(TagValue.Color_Pink, "tag_pink");
			c.Add(TagValue.Color_Orange, "tag_orange");
			c.Add(TagValue.Color_Yellow, "tag_yellow");
			c.Add(TagValue.Color_Green, "tag_green");
			c.Add(TagValue.Color_Blue, "tag_blue");
			c.Add(TagValue.Color_Purple, "tag_purple");
			c.Add(TagValue.Color_White, "tag_white");
			c.Add(TagValue.Color_Gray, "tag_gray");
			c.Add(TagValue.Color_Black, "tag_black");
			c.Add(TagValue.Color_BrownLight, "tag_light_brown");
			c.Add(TagValue.Color_DarkBrown, "tag_dark_brown");

			// The category takes effect only once it is added to the base manager's Categories
			// list.
			Categories.Add(c);
		}
	}
}
