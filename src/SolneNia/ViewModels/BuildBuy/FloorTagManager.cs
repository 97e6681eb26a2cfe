/*
 * Builds the tag choices offered for floor resources in build/buy mode. The constructor passes the
 * window and package to the base BuyBuildTagsManager first. It then creates four BuildBuyCategory
 * groups, each owned by this manager, and fills them with TagValue entries paired with label keys.
 * Each group is added to the inherited Categories collection. All the work happens in the
 * constructor, so the groups and their contents are fixed once the object is created.
 */
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using SolneNia.Resources;
using SolneNia.ViewModels.BuildBuy.Tags;

namespace SolneNia.ViewModels.BuildBuy
{
    public class FloorTagManager : BuyBuildTagsManager<FloorResource>
    {
        public FloorTagManager(IWindow window, IDBPFPackage localPackage) : base(window, localPackage)
        {
            // Each group is filled completely before it is registered, with entries added in the
            // order they are listed. The colour group holds twelve entries.
            var catColor = new BuildBuyCategory<FloorResource>(this, TagCategory.Color, "tag_bb_colors");
            catColor.Add(TagValue.Color_Red, "tag_red");
            catColor.Add(TagValue.Color_Pink, "tag_pink");
            catColor.Add(TagValue.Color_Orange, "tag_orange");
            catColor.Add(TagValue.Color_Yellow, "tag_yellow");
            catColor.Add(TagValue.Color_Green, "tag_green");
            catColor.Add(TagValue.Color_Blue, "tag_blue");
            catColor.Add(TagValue.Color_Purple, "tag_purple");
            catColor.Add(TagValue.Color_White, "tag_white");
            catColor.Add(TagValue.Color_Gray, "tag_gray");
            catColor.Add(TagValue.Color_Black, "tag_black");
            catColor.Add(TagValue.Color_BrownLight, "tag_light_brown");
            catColor.Add(TagValue.Color_DarkBrown, "tag_dark_brown");
            Categories.Add(catColor);

            // Material and surface groupings for floors, with twelve entries, each label key
            // prefixed tag_floor_.
            var catFloorPattern = new BuildBuyCategory<FloorResource>(this, TagCategory.FloorPattern, "tag_floor_patterns");
            catFloorPattern.Add(TagValue.FloorPattern_Carpet, "tag_floor_carpet");
            catFloorPattern.Add(TagValue.FloorPattern_DirtSand, "tag_floor_dirt_sand");
            catFloorPattern.Add(TagValue.FloorPattern_Flowers, "tag_floor_flowers");
            catFloorPattern.Add(TagValue.FloorPattern_Grass, "tag_floor_grass");
            catFloorPattern.Add(TagValue.FloorPattern_Linoleum, "tag_floor_linoleum");
            catFloorPattern.Add(TagValue.FloorPattern_Masonry, "tag_floor_masonry");
            catFloorPattern.Add(TagValue.FloorPattern_Metal, "tag_floor_metal");
            catFloorPattern.Add(TagValue.FloorPattern_Misc, "tag_floor_misc");
            catFloorPattern.Add(TagValue.FloorPattern_Outdoor, "tag_floor_outdoor");
            catFloorPattern.Add(TagValue.FloorPattern_Stone, "tag_floor_stone");
            catFloorPattern.Add(TagValue.FloorPattern_Tile, "tag_floor_tile");
            catFloorPattern.Add(TagValue.FloorPattern_Wood, "tag_floor_wood");
            Categories.Add(catFloorPattern);

            // This group is built with TagCategory.FloorPattern, the same category value as the
            // pattern group above, and differs from it in its label key and its entries.
            var catGameplayEffects = new BuildBuyCategory<FloorResource>(this, TagCategory.FloorPattern, "bb_tag_gameplay_effects");
            // Ten entries: two for bills (decrease, increase), then environment score and eco
            // footprint, each at plus and minus one and two.
            catGameplayEffects.Add(TagValue.Build_BBGameplayEffect_FloorPattern_DecreaseBills, "bb_tag_gameplay_effects_environment_bills_decrease");
            catGameplayEffects.Add(TagValue.Build_BBGameplayEffect_FloorPattern_IncreaseBills, "bb_tag_gameplay_effects_environment_bills_increase");
            catGameplayEffects.Add(TagValue.Build_BBGameplayEffect_FloorPattern_EnvironmentScore_Plus1, "bb_tag_gameplay_effects_environment_plus1");
            catGameplayEffects.Add(TagValue.Build_BBGameplayEffect_FloorPattern_EnvironmentScore_Plus2, "bb_tag_gameplay_effects_environment_plus2");
            catGameplayEffects.Add(TagValue.Build_BBGameplayEffect_FloorPattern_EnvironmentScore_Minus1, "bb_tag_gameplay_effects_environment_minus1");
            catGameplayEffects.Add(TagValue.Build_BBGameplayEffect_FloorPattern_EnvironmentScore_Minus2, "bb_tag_gameplay_effects_environment_minus2");
            catGameplayEffects.Add(TagValue.Build_BBGameplayEffect_FloorPattern_EcoFootprint_Plus1, "bb_tag_gameplay_effects_ecofootprint_plus1");
            catGameplayEffects.Add(TagValue.Build_BBGameplayEffect_FloorPattern_EcoFootprint_Plus2, "bb_tag_gameplay_effects_ecofootprint_plus2");
            catGameplayEffects.Add(TagValue.Build_BBGameplayEffect_FloorPattern_EcoFootprint_Minus1, "bb_tag_gameplay_effects_ecofootprint_minus1");
            catGameplayEffects.Add(TagValue.Build_BBGameplayEffect_FloorPattern_EcoFootprint_Minus2, "bb_tag_gameplay_effects_ecofootprint_minus2");
            Categories.Add(catGameplayEffects);

            // Unlike the three groups above, this group takes its labels from members of the
            // Strings resource class rather than literal key strings; it also uses
            // TagCategory.FloorPattern.
            var catWaterObjects = new BuildBuyCategory<FloorResource>(this, TagCategory.FloorPattern, Strings.buycat_water_objects);
            catWaterObjects.Add(TagValue.Build_PoolStyles, Strings.tag_build_pool_styles_build);
            catWaterObjects.Add(TagValue.Build_WaterObjects_BuildMode_WaterStyles, Strings.tag_build_water_styles_build);
            catWaterObjects.Add(TagValue.Build_WaterObjects_ByFunction_WaterStyles, Strings.tag_build_water_styles_func);
            Categories.Add(catWaterObjects);
        }
    }
}
