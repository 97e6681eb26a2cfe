/*
 * Builds the fixed tag catalogue that a BuyBuildTagsManager holds, one extension method per group
 * of tags. Every method follows the same three steps: construct a BuildBuyCategory bound to the
 * manager with a TagCategory and a name string, fill it with pairs of a TagValue and a name
 * string, then append it to the manager's Categories. The methods share no state besides the
 * manager they are called on, and none calls another. The caller therefore decides which groups
 * exist, and the order of its calls sets the order of the Categories.Add calls. Several name
 * strings are reused across groups, so one string can label tags with different TagValues, and one
 * can name both a category and a tag.
 */
using SolneNia.Data.IO.Tags;
using SolneNia.Resources;
using SolneNia.ViewModels.BuildBuy;
using SolneNia.ViewModels.BuildBuy.Tags;

namespace SolneNia.Shared
{
    /// <summary>
    /// Has no fields, only static extension methods. Calling the same method twice on one manager
    /// builds and appends a second, separate category with identical contents; nothing here checks
    /// for a group already present.
    /// </summary>
    public static class TagManagerExt
    {
        /// <summary>
        /// Adds the color group, twelve tags under TagCategory.Color named tag_bb_colors. It fills
        /// the category through the category's own Add(value, name) helper, as do
        /// AddGameplayEffects and every method from AddFloorPoolStyles down. The remaining methods
        /// instead construct each BuildBuyTag themselves and put it into Tags.
        /// </summary>
        public static void AddColors(this BuyBuildTagsManager tag_manager)
        {
            // The category is filled completely before it reaches the manager, so Categories.Add
            // at the end only ever receives it with all of its tags in place.
            var Colors = new BuildBuyCategory(tag_manager, TagCategory.Color, "tag_bb_colors");
            // Add gets only the TagValue and the name string and builds the tag itself, so no
            // parent category is passed here as it is in the methods that call the BuildBuyTag
            // constructor.
            Colors.Add(TagValue.Color_Red, "tag_red");
            Colors.Add(TagValue.Color_Pink, "tag_pink");
            Colors.Add(TagValue.Color_Orange, "tag_orange");
            Colors.Add(TagValue.Color_Yellow, "tag_yellow");
            Colors.Add(TagValue.Color_Green, "tag_green");
            Colors.Add(TagValue.Color_Blue, "tag_blue");
            Colors.Add(TagValue.Color_Purple, "tag_purple");
            Colors.Add(TagValue.Color_White, "tag_white");
            Colors.Add(TagValue.Color_Gray, "tag_gray");
            Colors.Add(TagValue.Color_Black, "tag_black");
            Colors.Add(TagValue.Color_BrownLight, "tag_light_brown");
            Colors.Add(TagValue.Color_DarkBrown, "tag_dark_brown");
            // Appending is the last step. If a method throws partway through, nothing from it has
            // been added to the manager through this code.
            tag_manager.Categories.Add(Colors);
        }

        /// <summary>
        /// Adds the comfort seating group under TagCategory.BuyCatSS. AddBuyCatStorage and
        /// AddBuyCatSurfaces use that TagCategory too, so the three constructor calls differ only
        /// in the name string: tag_bb_comfort, tag_bb_storage or tag_bb_surfaces.
        /// </summary>
        public static void AddBuyCatComfort(this BuyBuildTagsManager tag_manager)
        {
            var comfort = new BuildBuyCategory(tag_manager, TagCategory.BuyCatSS, "tag_bb_comfort");
            // Each BuildBuyTag gets comfort as its first argument, the same category whose Tags
            // receives it. Keep the two in step when copying a tag into another method, or the tag
            // will name a different category from the one that holds it.
            comfort.Tags.Add(new BuildBuyTag(comfort, TagValue.BuyCatSS_Barstool, "tag_bb_ss_barstool"));
            comfort.Tags.Add(new BuildBuyTag(comfort, TagValue.BuyCatSS_Bed, "tag_bb_ss_bed"));
            // tag_bb_ss_bed and tag_bb_ss_bed_double are also the names of Func_Bed and
            // Func_DoubleBed in AddBuyCatSkill. Those two strings therefore label tags with
            // different values in two groups.
            comfort.Tags.Add(new BuildBuyTag(comfort, TagValue.BuyCatSS_BedDouble, "tag_bb_ss_bed_double"));
            comfort.Tags.Add(new BuildBuyTag(comfort, TagValue.BuyCatSS_BedSingle, "tag_bb_ss_bed_single"));
            comfort.Tags.Add(new BuildBuyTag(comfort, TagValue.BuyCatSS_DeskChair, "tag_bb_ss_chair_desk"));
            comfort.Tags.Add(new BuildBuyTag(comfort, TagValue.BuyCatSS_DiningChair, "tag_bb_ss_chair_dining"));
            comfort.Tags.Add(new BuildBuyTag(comfort, TagValue.BuyCatSS_LivingChair, "tag_bb_ss_chair_living"));
            comfort.Tags.Add(new BuildBuyTag(comfort, TagValue.BuyCatSS_LoveSeat, "tag_bb_ss_loveseat"));
            comfort.Tags.Add(new BuildBuyTag(comfort, TagValue.BuyCatSS_MiscComfort, "tag_bb_ss_comfort_misc"));
            comfort.Tags.Add(new BuildBuyTag(comfort, TagValue.BuyCatSS_OutdoorBench, "tag_bb_ss_bench_outdoor"));
            comfort.Tags.Add(new BuildBuyTag(comfort, TagValue.BuyCatSS_OutdoorChair, "tag_bb_ss_chair_outdoor"));
            comfort.Tags.Add(new BuildBuyTag(comfort, TagValue.BuyCatSS_OutdoorSeating, "tag_bb_ss_seating_outdoor"));
            comfort.Tags.Add(new BuildBuyTag(comfort, TagValue.BuyCatSS_Sofa, "tag_bb_ss_sofa"));
            tag_manager.Categories.Add(comfort);
        }

        /// <summary>
        /// Adds the water objects group under TagCategory.None. Attractors, fountain decorations
        /// and pool objects each appear as a BuildMode value and a ByFunction value, each with its
        /// own name string. PondItems comes only in a BuildMode form.
        /// </summary>
        public static void AddWaterObjects(this BuyBuildTagsManager tag_manager)
        {
            // The literal buycat_water_objects is also the identifier AddFloorPoolStyles reads
            // from Strings to name its category. That category uses TagCategory.FloorPattern
            // rather than None.
            var entertainment = new BuildBuyCategory(tag_manager, TagCategory.None, "buycat_water_objects");
            entertainment.Tags.Add(new BuildBuyTag(entertainment, TagValue.BuyCat_WaterObjects_BuildMode_Attractors, "tag_bb_wo_attractors_build"));
            entertainment.Tags.Add(new BuildBuyTag(entertainment, TagValue.BuyCat_WaterObjects_ByFunction_Attractors, "tag_bb_wo_attractors_function"));
            entertainment.Tags.Add(new BuildBuyTag(entertainment, TagValue.BuyCat_WaterObjects_BuildMode_FountainDecorations, "tag_bb_wo_fountain_decorations_build"));
            entertainment.Tags.Add(new BuildBuyTag(entertainment, TagValue.BuyCat_WaterObjects_ByFunction_FountainDecorations, "tag_bb_wo_fountain_decorations_function"));
            entertainment.Tags.Add(new BuildBuyTag(entertainment, TagValue.BuyCat_WaterObjects_BuildMode_PondItems, "tag_bb_wo_pond_items"));
            entertainment.Tags.Add(new BuildBuyTag(entertainment, TagValue.BuyCat_WaterObjects_BuildMode_PoolObjects, "tag_bb_wo_pool_objects_build"));
            // The ByFunction pool objects name ends in _func, while the other ByFunction names
            // here end in _function.
            entertainment.Tags.Add(new BuildBuyTag(entertainment, TagValue.BuyCat_WaterObjects_ByFunction_PoolObjects, "tag_bb_wo_pool_objects_func"));
            tag_manager.Categories.Add(entertainment);
        }

        /// <summary>
        /// Adds a group of six tags under TagCategory.None named tag_bb_otg. Five of its six tag
        /// names are reused from other methods; only tag_bb_crafting appears nowhere else in this
        /// class.
        /// </summary>
        public static void AddOTGObjects(this BuyBuildTagsManager tag_manager)
        {
            var otgObjects = new BuildBuyCategory(tag_manager, TagCategory.None, "tag_bb_otg");
            // tag_bb_appliances, tag_bb_lights and tag_bb_plumbing are the category names that
            // AddBuyCatAppliances, AddBuyCatLights and AddBuyCatPlumbing pass to their
            // constructors. Here the same strings serve as tag names.
            otgObjects.Tags.Add(new BuildBuyTag(otgObjects, TagValue.BuyCat_OTG_Appliances, "tag_bb_appliances"));
            otgObjects.Tags.Add(new BuildBuyTag(otgObjects, TagValue.BuyCat_OTG_Crafting, "tag_bb_crafting"));
            otgObjects.Tags.Add(new BuildBuyTag(otgObjects, TagValue.BuyCat_OTG_Lighting, "tag_bb_lights"));
            // BuyCat_OTG_Misc shares tag_bb_mag_misc with BuyCatMAG_Misc in AddBuyCatRoom.
            otgObjects.Tags.Add(new BuildBuyTag(otgObjects, TagValue.BuyCat_OTG_Misc, "tag_bb_mag_misc"));
            // This name is the same string given to BuyCatEE_OutdoorActivity in
            // AddBuyCatEntertainment.
            otgObjects.Tags.Add(new BuildBuyTag(otgObjects, TagValue.BuyCat_OTG_OutdoorActivities, "tag_bb_ee_activitiy_outdoor"));
            otgObjects.Tags.Add(new BuildBuyTag(otgObjects, TagValue.BuyCat_OTG_Plumbing, "tag_bb_plumbing"));
            tag_manager.Categories.Add(otgObjects);
        }

        /// <summary>
        /// Adds the gameplay effects for objects, fourteen tags under TagCategory.None. Four
        /// methods in this class create a category named bb_tag_gameplay_effects. The others are
        /// AddFloorPatternGameplayEffects, AddRoofMaterialEffects and AddWallPatternEffects, which
        /// use TagCategory FloorPattern, Build and WallPattern with the matching value families.
        /// Where two of these sets hold the same effect, both use the same name string, so only the
        /// TagValue tells an object effect from a floor, roof or wall one with the same label.
        /// </summary>
        public static void AddGameplayEffects(this BuyBuildTagsManager tag_manager)
        {
            var gpe = new BuildBuyCategory(tag_manager, TagCategory.None, "bb_tag_gameplay_effects");
            gpe.Add(TagValue.Build_BBGameplayEffect_Object_DecreaseBills, "bb_tag_gameplay_effects_environment_bills_decrease");
            gpe.Add(TagValue.Build_BBGameplayEffect_Object_IncreaseBills, "bb_tag_gameplay_effects_environment_bills_increase");
            // Environment score and eco footprint each get four steps here: Plus1, Plus2, Minus1
            // and Minus2.
            gpe.Add(TagValue.Build_BBGameplayEffect_Object_EnvironmentScore_Plus1, "bb_tag_gameplay_effects_environment_plus1");
            gpe.Add(TagValue.Build_BBGameplayEffect_Object_EnvironmentScore_Plus2, "bb_tag_gameplay_effects_environment_plus2");
            gpe.Add(TagValue.Build_BBGameplayEffect_Object_EnvironmentScore_Minus1, "bb_tag_gameplay_effects_environment_minus1");
            gpe.Add(TagValue.Build_BBGameplayEffect_Object_EnvironmentScore_Minus2, "bb_tag_gameplay_effects_environment_minus2");
            gpe.Add(TagValue.Build_BBGameplayEffect_Object_EcoFootprint_Plus1, "bb_tag_gameplay_effects_ecofootprint_plus1");
            gpe.Add(TagValue.Build_BBGameplayEffect_Object_EcoFootprint_Plus2, "bb_tag_gameplay_effects_ecofootprint_plus2");
            gpe.Add(TagValue.Build_BBGameplayEffect_Object_EcoFootprint_Minus1, "bb_tag_gameplay_effects_ecofootprint_minus1");
            gpe.Add(TagValue.Build_BBGameplayEffect_Object_EcoFootprint_Minus2, "bb_tag_gameplay_effects_ecofootprint_minus2");
            // Of the four gameplay effect sets, only this one has power and water consumer tags.
            // The roof set has producers only, and the floor and wall sets have neither.
            gpe.Add(TagValue.Build_BBGameplayEffect_Object_PowerConsumer, "bb_tag_gameplay_effects_environment_power_consumer");
            gpe.Add(TagValue.Build_BBGameplayEffect_Object_PowerProducer, "bb_tag_gameplay_effects_environment_power_producer");
            gpe.Add(TagValue.Build_BBGameplayEffect_Object_WaterConsumer, "bb_tag_gameplay_effects_environment_water_consumer");
            gpe.Add(TagValue.Build_BBGameplayEffect_Object_WaterProducer, "bb_tag_gameplay_effects_environment_water_producer");
            tag_manager.Categories.Add(gpe);
        }

        /// <summary>
        /// Adds four community space venue tags under TagCategory.None, named
        /// tag_venue_community_space. This category is separate from the one AddBuyCatVenue builds,
        /// even though both methods call their local venues and both use TagCategory.None.
        /// </summary>
        public static void AddBuyCatCommunitySpace(this BuyBuildTagsManager tag_manager)
        {
            var venues = new BuildBuyCategory(tag_manager, TagCategory.None, "tag_venue_community_space");
            // The Default value is named tag_venue_community_default, not
            // tag_venue_community_space_default.
            venues.Tags.Add(new BuildBuyTag(venues, TagValue.BuyCat_Venue_CommunitySpace_Default, "tag_venue_community_default"));
            venues.Tags.Add(new BuildBuyTag(venues, TagValue.BuyCat_Venue_CommunitySpace_Garden, "tag_venue_community_garden"));
            venues.Tags.Add(new BuildBuyTag(venues, TagValue.BuyCat_Venue_CommunitySpace_MakerSpace, "tag_venue_community_maker_space"));
            venues.Tags.Add(new BuildBuyTag(venues, TagValue.BuyCat_Venue_CommunitySpace_Marketplace, "tag_venue_community_marketplace"));
            tag_manager.Categories.Add(venues);
        }

        /// <summary>
        /// Adds the main venue group, thirty-six tags under TagCategory.None named tag_venue. The
        /// list is flat: related values such as the Auditorium variants are sibling tags in the
        /// same Tags collection, not nested under the plain Auditorium tag.
        /// </summary>
        public static void AddBuyCatVenue(this BuyBuildTagsManager tag_manager)
        {
            var venues = new BuildBuyCategory(tag_manager, TagCategory.None, "tag_venue");
            venues.Tags.Add(new BuildBuyTag(venues, TagValue.BuyCat_Venue_ArtsCenter, "tag_venue_arts_center"));
            venues.Tags.Add(new BuildBuyTag(venues, TagValue.BuyCat_Venue_Bar, "tag_venue_bar"));
            venues.Tags.Add(new BuildBuyTag(venues, TagValue.BuyCat_Venue_Beach, "tag_venue_beach"));
            venues.Tags.Add(new BuildBuyTag(venues, TagValue.BuyCat_Venue_Bluffs, "tag_venue_bluffs"));
            venues.Tags.Add(new BuildBuyTag(venues, TagValue.BuyCat_Venue_Cafe, "tag_venue_cafe"));
            venues.Tags.Add(new BuildBuyTag(venues, TagValue.BuyCat_Venue_Chalet, "tag_venue_chalet"));
            venues.Tags.Add(new BuildBuyTag(venues, TagValue.BuyCat_Venue_Club, "tag_venue_club"));
            // Name strings do not always copy the enum member. DoctorClinic is tag_venue_clinic,
            // RelaxationCenter is tag_venue_relaxation and ScientistLab is tag_venue_laboratory.
            // To find a tag, search by TagValue rather than by name.
            venues.Tags.Add(new BuildBuyTag(venues, TagValue.BuyCat_Venue_DoctorClinic, "tag_venue_clinic"));
            venues.Tags.Add(new BuildBuyTag(venues, TagValue.BuyCat_Venue_ForestPark, "tag_venue_forest_park"));
            venues.Tags.Add(new BuildBuyTag(venues, TagValue.BuyCat_Venue_Gym, "tag_venue_gym"));
            venues.Tags.Add(new BuildBuyTag(venues, TagValue.BuyCat_Venue_Karaoke, "tag_venue_karaoke"));
            venues.Tags.Add(new BuildBuyTag(venues, TagValue.BuyCat_Venue_Library, "tag_venue_library"));
            venues.Tags.Add(new BuildBuyTag(venues, TagValue.BuyCat_Venue_Lounge, "tag_venue_lounge"));
            venues.Tags.Add(new BuildBuyTag(venues, TagValue.BuyCat_Venue_Museum, "tag_venue_museum"));
            venues.Tags.Add(new BuildBuyTag(venues, TagValue.BuyCat_Venue_Park, "tag_venue_park"));
            venues.Tags.Add(new BuildBuyTag(venues, TagValue.BuyCat_Venue_Penthouse, "tag_venue_penthouse"));
            venues.Tags.Add(new BuildBuyTag(venues, TagValue.BuyCat_Venue_PoliceStation, "tag_venue_police_station"));
            venues.Tags.Add(new BuildBuyTag(venues, TagValue.BuyCat_Venue_Pool, "tag_venue_pool"));
            venues.Tags.Add(new BuildBuyTag(venues, TagValue.BuyCat_Venue_RelaxationCenter, "tag_venue_relaxation"));
            venues.Tags.Add(new BuildBuyTag(venues, TagValue.BuyCat_Venue_Restaurant, "tag_venue_restaurant"));
            venues.Tags.Add(new BuildBuyTag(venues, TagValue.BuyCat_Venue_Retail, "tag_venue_retail"));
            venues.Tags.Add(new BuildBuyTag(venues, TagValue.BuyCat_Venue_Ruins, "tag_venue_ruins"));
            venues.Tags.Add(new BuildBuyTag(venues, TagValue.BuyCat_Venue_ScientistLab, "tag_venue_laboratory"));
            venues.Tags.Add(new BuildBuyTag(venues, TagValue.BuyCat_Venue_StarGarden, "tag_venue_star_garden"));
            venues.Tags.Add(new BuildBuyTag(venues, TagValue.BuyCat_Venue_Vet, "tag_venue_vet"));
            venues.Tags.Add(new BuildBuyTag(venues, TagValue.BuyCat_Venue_UniversityHousing, "tag_venue_university_housing"));
            venues.Tags.Add(new BuildBuyTag(venues, TagValue.BuyCat_Venue_ScienceCommons, "tag_venue_science_commons"));
            venues.Tags.Add(new BuildBuyTag(venues, TagValue.BuyCat_Venue_ArtsCommons, "tag_venue_arts_commons"));
            venues.Tags.Add(new BuildBuyTag(venues, TagValue.BuyCat_Venue_Onsen, "tag_venue_onsen"));
            venues.Tags.Add(new BuildBuyTag(venues, TagValue.BuyCat_Venue_Wedding, "tag_venue_wedding"));
            // Auditorium is followed by its CareerDay, FormalDance and Graduation values. Each has
            // its own name string built on tag_venue_auditorium.
            venues.Tags.Add(new BuildBuyTag(venues, TagValue.BuyCat_Venue_Auditorium, "tag_venue_auditorium"));
            venues.Tags.Add(new BuildBuyTag(venues, TagValue.BuyCat_Venue_Auditorium_CareerDay, "tag_venue_auditorium_career_day"));
            venues.Tags.Add(new BuildBuyTag(venues, TagValue.BuyCat_Venue_Auditorium_FormalDance, "tag_venue_auditorium_formal_dance"));
            venues.Tags.Add(new BuildBuyTag(venues, TagValue.BuyCat_Venue_Auditorium_Graduation, "tag_venue_auditorium_graduation"));
            venues.Tags.Add(new BuildBuyTag(venues, TagValue.BuyCat_Venue_HighSchool, "tag_venue_highschool"));
            venues.Tags.Add(new BuildBuyTag(venues, TagValue.BuyCat_Venue_ThriftStore, "tag_venue_thrift_store"));
            tag_manager.Categories.Add(venues);
        }

        /// <summary>
        /// Adds the function group under TagCategory.Skill named tag_function, thirty-two tags in
        /// all. Most names follow the tag_function_ pattern, but Func_Bed and Func_DoubleBed take
        /// their names from the comfort group.
        /// </summary>
        public static void AddBuyCatSkill(this BuyBuildTagsManager tag_manager)
        {
            var skill = new BuildBuyCategory(tag_manager, TagCategory.Skill, "tag_function");
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Func_Bladder, "tag_function_bladder"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Func_Energy, "tag_function_energy"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Func_Hunger, "tag_function_hunger"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Func_Sleep, "tag_function_sleep"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Func_Baby, "tag_function_baby"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Func_Bath, "tag_function_bath"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Func_Shower, "tag_function_shower"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Func_Chair, "tag_function_chair"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Func_Table, "tag_function_table"));
            // These two strings are shared with BuyCatSS_Bed and BuyCatSS_BedDouble in
            // AddBuyCatComfort. Renaming one without the other leaves the two groups with
            // different labels.
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Func_Bed, "tag_bb_ss_bed"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Func_DoubleBed, "tag_bb_ss_bed_double"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Func_Pot, "tag_function_pot"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Func_Vase, "tag_function_vase"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Func_Store, "tag_function_store"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Func_Pedestal, "tag_function_pedestal"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Func_Retail, "tag_function_retail"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Func_RetailFridge, "tag_function_retail_fridge"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Func_RetailPedestal, "tag_function_retail_pedestal"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Func_RetailRegister, "tag_function_retail_register"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Func_Dining, "tag_function_dining"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Func_DiningChair, "tag_function_dining_chair"));
            // The monster value has the short name tag_function_bed_monster rather than a name
            // that repeats the full member.
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Func_Bed_Valid_MonsterUnder_Target, "tag_function_bed_monster"));

            // From here the values cover pet scratching and routing, talking to objects,
            // lightning, snow, holiday parties and temperature. The blank line above only groups
            // them; they go into the same category as the tags above it.
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Func_PetScratchableFurniture, "tag_function_pet_scratchable_furniture"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Func_Scratched_Low, "tag_function_scratched_low"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Func_Scratched_All, "tag_function_scratched_all"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Func_Pet_NoRouteUnder, "tag_function_pet_no_route_under"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Func_Insane_TalkToObjects, "tag_function_insane_talk_to_objects"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Func_Lightning_CanStrike, "tag_function_lightning_canstrike"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Func_NeverReceivesSnow, "tag_function_never_receives_snow"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Func_HolidayTradition_Party, "tag_function_holidaty_tradition_party"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Func_Temperature_Cooler, "tag_function_temperature_cooler"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Func_Temperature_Heater, "tag_function_temperature_heater"));
            tag_manager.Categories.Add(skill);
        }

        /// <summary>
        /// Adds the build group, twenty-one tags under TagCategory.Build named tag_build. The local
        /// is called skill as in AddBuyCatSkill, but this call makes a new, separate category.
        /// TagCategory.Build is also used by AddRoofMaterialEffects.
        /// </summary>
        public static void AddBuyCatBuild(this BuyBuildTagsManager tag_manager)
        {
            var skill = new BuildBuyCategory(tag_manager, TagCategory.Build, "tag_build");
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Build_Arch, "tag_build_arch"));
            // The general Door value and its Curved, CurvedSmall, Double and Single forms are all
            // sibling tags. The same holds for Shrub, Flower and Window with their variants below.
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Build_Door, "tag_build_door"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Build_DoorCurved, "tag_build_door_curved"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Build_DoorCurvedSmall, "tag_build_door_curved_small"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Build_DoorDouble, "tag_build_door_double"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Build_DoorSingle, "tag_build_door_single"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Build_Shrub, "tag_build_shrub"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Build_Shrub_Bush, "tag_build_shrub_bush"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Build_Shrub_Cactus, "tag_build_shrub_cactus"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Build_Flower, "tag_build_flower"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Build_Flower_Bush, "tag_build_flower_bush"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Build_Flower_GroundCover, "tag_build_flower_groundcover"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Build_Flower_Misc, "tag_build_flower_misc"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Build_Tree, "tag_build_tree"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Build_WallAttachment, "tag_build_wall_attachment"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Build_WeddingArch, "tag_build_wedding_arch"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Build_Window, "tag_build_window"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Build_WindowCurved, "tag_build_window_curved"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Build_WindowCurvedSmall, "tag_build_window_curved_small"));
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Build_Rock, "tag_build_rock"));
            // Build_Buy_World_Objects gets the short name tag_build_world.
            skill.Tags.Add(new BuildBuyTag(skill, TagValue.Build_Buy_World_Objects, "tag_build_world"));
            tag_manager.Categories.Add(skill);
        }

        /// <summary>
        /// Adds nine room tags under TagCategory.BuyCatMAG named tag_bb_mag. This is the only
        /// method using that TagCategory.
        /// </summary>
        public static void AddBuyCatRoom(this BuyBuildTagsManager tag_manager)
        {
            var room = new BuildBuyCategory(tag_manager, TagCategory.BuyCatMAG, "tag_bb_mag");
            room.Tags.Add(new BuildBuyTag(room, TagValue.BuyCatMAG_Bathroom, "tag_bb_mag_bathroom"));
            room.Tags.Add(new BuildBuyTag(room, TagValue.BuyCatMAG_Bedroom, "tag_bb_mag_bedroom"));
            room.Tags.Add(new BuildBuyTag(room, TagValue.BuyCatMAG_DiningRoom, "tag_bb_mag_diningroom"));
            room.Tags.Add(new BuildBuyTag(room, TagValue.BuyCatMAG_Kids, "tag_bb_mag_kids"));
            room.Tags.Add(new BuildBuyTag(room, TagValue.BuyCatMAG_Kitchen, "tag_bb_mag_kitchen"));
            room.Tags.Add(new BuildBuyTag(room, TagValue.BuyCatMAG_LivingRoom, "tag_bb_mag_livingroom"));
            // tag_bb_mag_misc also names BuyCat_OTG_Misc in AddOTGObjects.
            room.Tags.Add(new BuildBuyTag(room, TagValue.BuyCatMAG_Misc, "tag_bb_mag_misc"));
            room.Tags.Add(new BuildBuyTag(room, TagValue.BuyCatMAG_Outdoor, "tag_bb_mag_outdoor"));
            // Study is named tag_bb_mag_studyroom, with room appended, unlike the enum member.
            room.Tags.Add(new BuildBuyTag(room, TagValue.BuyCatMAG_Study, "tag_bb_mag_studyroom"));
            tag_manager.Categories.Add(room);
        }

        /// <summary>
        /// Adds twenty-one decoration tags under TagCategory.BuyCatLD named tag_bb_deco.
        /// AddBuyCatLights uses the same TagCategory, so the two categories are told apart by their
        /// name strings and tag sets.
        /// </summary>
        public static void AddBuyCatDeco(this BuyBuildTagsManager tag_manager)
        {
            var deco = new BuildBuyCategory(tag_manager, TagCategory.BuyCatLD, "tag_bb_deco");
            // The three mirror values (wall, plain, freestanding) are separate sibling tags. A
            // mirror item can carry one or more of them.
            deco.Tags.Add(new BuildBuyTag(deco, TagValue.BuyCatLD_MirrorWall, "tag_bb_ld_mirror_wall"));
            deco.Tags.Add(new BuildBuyTag(deco, TagValue.BuyCatLD_Mirror, "tag_bb_ld_mirror"));
            deco.Tags.Add(new BuildBuyTag(deco, TagValue.BuyCatLD_MirrorFreestanding, "tag_bb_ld_mirror_freestanding"));
            deco.Tags.Add(new BuildBuyTag(deco, TagValue.BuyCatLD_WallSculpture, "tag_bb_ld_wall_sculpture"));
            deco.Tags.Add(new BuildBuyTag(deco, TagValue.BuyCatLD_LawnOrnament, "tag_bb_ld_lawn_ornament"));
            deco.Tags.Add(new BuildBuyTag(deco, TagValue.BuyCatLD_Sculpture, "tag_bb_ld_sculpture"));
            deco.Tags.Add(new BuildBuyTag(deco, TagValue.BuyCatLD_WallDecoration, "tag_bb_ld_wall_decoration"));
            deco.Tags.Add(new BuildBuyTag(deco, TagValue.BuyCatLD_Fireplace, "tag_bb_ld_fireplace"));
            // BuyCatLD_FountainDecoration is a different TagValue from the two FountainDecorations
            // values in AddWaterObjects and has its own name string.
            deco.Tags.Add(new BuildBuyTag(deco, TagValue.BuyCatLD_FountainDecoration, "tag_bb_ld_fountain_decoration"));
            deco.Tags.Add(new BuildBuyTag(deco, TagValue.BuyCatLD_FountainEmitter, "tag_bb_ld_fountain_emitter"));
            deco.Tags.Add(new BuildBuyTag(deco, TagValue.BuyCatLD_BathroomAccent, "tag_bb_ld_bathroom_accent"));
            deco.Tags.Add(new BuildBuyTag(deco, TagValue.BuyCatLD_CeilingDecoration, "tag_bb_ld_ceiling_decoration"));
            deco.Tags.Add(new BuildBuyTag(deco, TagValue.BuyCatLD_Clutter, "tag_bb_ld_clutter"));
            deco.Tags.Add(new BuildBuyTag(deco, TagValue.BuyCatLD_MiscDecoration, "tag_bb_ld_misc_decoration"));
            deco.Tags.Add(new BuildBuyTag(deco, TagValue.BuyCatLD_KidDecoration, "tag_bb_ld_kid_decoration"));
            deco.Tags.Add(new BuildBuyTag(deco, TagValue.BuyCatLD_Awning, "tag_bb_ld_awning"));
            // BuyCatLD_PoolObjects is named tag_bb_ld_pool and is separate from the BuildMode and
            // ByFunction pool object tags in AddWaterObjects.
            deco.Tags.Add(new BuildBuyTag(deco, TagValue.BuyCatLD_PoolObjects, "tag_bb_ld_pool"));
            deco.Tags.Add(new BuildBuyTag(deco, TagValue.BuyCatLD_Rug, "tag_bb_ld_rug"));
            deco.Tags.Add(new BuildBuyTag(deco, TagValue.BuyCatLD_CurtainBlind, "tag_bb_ld_curtain_blind"));
            deco.Tags.Add(new BuildBuyTag(deco, TagValue.BuyCatLD_WindowTreatment, "tag_bb_ld_window_treatment")); ;
            deco.Tags.Add(new BuildBuyTag(deco, TagValue.BuyCatLD_Plant, "tag_bb_ld_plant"));
            tag_manager.Categories.Add(deco);
        }

        /// <summary>
        /// Adds seven light tags under TagCategory.BuyCatLD as a category named tag_bb_lights. The
        /// same string serves as the tag name of BuyCat_OTG_Lighting.
        /// </summary>
        public static void AddBuyCatLights(this BuyBuildTagsManager tag_manager)
        {
            var lights = new BuildBuyCategory(tag_manager, TagCategory.BuyCatLD, "tag_bb_lights");
            lights.Tags.Add(new BuildBuyTag(lights, TagValue.BuyCatLD_CeilingLight, "tag_bb_ld_ceiling_light"));
            lights.Tags.Add(new BuildBuyTag(lights, TagValue.BuyCatLD_WallLight, "tag_bb_ld_wall_light"));
            lights.Tags.Add(new BuildBuyTag(lights, TagValue.BuyCatLD_FloorLamp, "tag_bb_ld_floor_lamp"));
            lights.Tags.Add(new BuildBuyTag(lights, TagValue.BuyCatLD_MiscLight, "tag_bb_ld_misc_light"));
            lights.Tags.Add(new BuildBuyTag(lights, TagValue.BuyCatLD_OutdoorLight, "tag_bb_ld_outdoor_light"));
            lights.Tags.Add(new BuildBuyTag(lights, TagValue.BuyCatLD_TableLamp, "tag_bb_ld_table_lamp"));
            lights.Tags.Add(new BuildBuyTag(lights, TagValue.BuyCatLD_NightLight, "tag_bb_ld_night_light"));
            tag_manager.Categories.Add(lights);
        }

        /// <summary>
        /// Adds sixteen appliance tags under TagCategory.BuyCatPA named tag_bb_appliances. BuyCatPA
        /// is shared with AddBuyCatPlumbing, and tag_bb_appliances also names the
        /// BuyCat_OTG_Appliances tag.
        /// </summary>
        public static void AddBuyCatAppliances(this BuyBuildTagsManager tag_manager)
        {
            var appliances = new BuildBuyCategory(tag_manager, TagCategory.BuyCatPA, "tag_bb_appliances");
            appliances.Tags.Add(new BuildBuyTag(appliances, TagValue.BuyCatPA_CoffeeMaker, "tag_bb_pa_coffeemaker"));
            appliances.Tags.Add(new BuildBuyTag(appliances, TagValue.BuyCatPA_Disposable, "tag_bb_pa_disposable"));
            appliances.Tags.Add(new BuildBuyTag(appliances, TagValue.BuyCatPA_DisposalIndoor, "tag_bb_pa_disposal_indoor"));
            appliances.Tags.Add(new BuildBuyTag(appliances, TagValue.BuyCatPA_DisposalOutdoor, "tag_bb_pa_disposal_outdoor"));
            // Large, small, misc and misc small appliances are four separate values. Misc small
            // has its own name rather than reusing either misc or small.
            appliances.Tags.Add(new BuildBuyTag(appliances, TagValue.BuyCatPA_LargeAppliance, "tag_bb_pa_appliance_large"));
            appliances.Tags.Add(new BuildBuyTag(appliances, TagValue.BuyCatPA_SmallAppliance, "tag_bb_pa_appliance_small"));
            appliances.Tags.Add(new BuildBuyTag(appliances, TagValue.BuyCatPA_Microwave, "tag_bb_pa_microwave"));
            appliances.Tags.Add(new BuildBuyTag(appliances, TagValue.BuyCatPA_MiscAppliance, "tag_bb_pa_appliance_misc"));
            appliances.Tags.Add(new BuildBuyTag(appliances, TagValue.BuyCatPA_MiscSmallAppliance, "tag_bb_pa_appliance_misc_small"));
            appliances.Tags.Add(new BuildBuyTag(appliances, TagValue.BuyCatPA_OutdoorCooking, "tag_bb_pa_outdoor_cooking"));
            appliances.Tags.Add(new BuildBuyTag(appliances, TagValue.BuyCatPA_Refrigerator, "tag_bb_pa_refrigerator"));
            appliances.Tags.Add(new BuildBuyTag(appliances, TagValue.BuyCatPA_Stove, "tag_bb_pa_stove"));
            appliances.Tags.Add(new BuildBuyTag(appliances, TagValue.BuyCatPA_StoveHood, "tag_bb_pa_stove_hood"));
            // The last three tags cover pets (litter box, care and food) and still sit under the
            // appliances category.
            appliances.Tags.Add(new BuildBuyTag(appliances, TagValue.BuyCatPA_LitterBox, "tag_bb_pa_litter_box"));
            appliances.Tags.Add(new BuildBuyTag(appliances, TagValue.BuyCatPA_PetCare, "tag_bb_pa_pet_care"));
            appliances.Tags.Add(new BuildBuyTag(appliances, TagValue.BuyCatPA_PetFood, "tag_bb_pa_pet_food"));
            tag_manager.Categories.Add(appliances);
        }

        /// <summary>
        /// Adds seven plumbing tags under TagCategory.BuyCatPA named tag_bb_plumbing. That string
        /// is also the name of BuyCat_OTG_Plumbing.
        /// </summary>
        public static void AddBuyCatPlumbing(this BuyBuildTagsManager tag_manager)
        {
            var plumbing = new BuildBuyCategory(tag_manager, TagCategory.BuyCatPA, "tag_bb_plumbing");
            // MiscPlumbing gets tag_bb_pa_misc. No other method in this class uses that string.
            plumbing.Tags.Add(new BuildBuyTag(plumbing, TagValue.BuyCatPA_MiscPlumbing, "tag_bb_pa_misc"));
            plumbing.Tags.Add(new BuildBuyTag(plumbing, TagValue.BuyCatPA_Shower, "tag_bb_pa_shower"));
            // Sink, counter sink and freestanding sink are three sibling tags.
            plumbing.Tags.Add(new BuildBuyTag(plumbing, TagValue.BuyCatPA_Sink, "tag_bb_pa_sink"));
            plumbing.Tags.Add(new BuildBuyTag(plumbing, TagValue.BuyCatPA_SinkCounter, "tag_bb_pa_sink_counter"));
            plumbing.Tags.Add(new BuildBuyTag(plumbing, TagValue.BuyCatPA_SinkFreestanding, "tag_bb_pa_sink_freestanding"));
            plumbing.Tags.Add(new BuildBuyTag(plumbing, TagValue.BuyCatPA_Toilet, "tag_bb_pa_toilet"));
            plumbing.Tags.Add(new BuildBuyTag(plumbing, TagValue.BuyCatPA_Tub, "tag_bb_pa_tub"));
            tag_manager.Categories.Add(plumbing);
        }

        /// <summary>
        /// Adds nine electronics tags under TagCategory.BuyCatEE named tag_bb_electronics.
        /// AddBuyCatEntertainment shares that TagCategory.
        /// </summary>
        public static void AddBuyCatElectronics(this BuyBuildTagsManager tag_manager)
        {
            var electronics = new BuildBuyCategory(tag_manager, TagCategory.BuyCatEE, "tag_bb_electronics");
            electronics.Tags.Add(new BuildBuyTag(electronics, TagValue.BuyCatEE_Alarm, "tag_bb_ee_alarm"));
            electronics.Tags.Add(new BuildBuyTag(electronics, TagValue.BuyCatEE_Audio, "tag_bb_ee_audio"));
            electronics.Tags.Add(new BuildBuyTag(electronics, TagValue.BuyCatEE_Clock, "tag_bb_ee_clock"));
            electronics.Tags.Add(new BuildBuyTag(electronics, TagValue.BuyCatEE_Computer, "tag_bb_ee_computer"));
            electronics.Tags.Add(new BuildBuyTag(electronics, TagValue.BuyCatEE_MiscElectronics, "tag_bb_ee_electronics_misc"));
            // TV, TVSets and TVStand are three separate values, each with its own name.
            electronics.Tags.Add(new BuildBuyTag(electronics, TagValue.BuyCatEE_TV, "tag_bb_ee_tv"));
            electronics.Tags.Add(new BuildBuyTag(electronics, TagValue.BuyCatEE_TVSets, "tag_bb_ee_tv_sets"));
            electronics.Tags.Add(new BuildBuyTag(electronics, TagValue.BuyCatEE_TVStand, "tag_bb_ee_tv_stand"));
            electronics.Tags.Add(new BuildBuyTag(electronics, TagValue.BuyCatEE_VideoGameConsole, "tag_bb_ee_videogame"));
            tag_manager.Categories.Add(electronics);
        }

        /// <summary>
        /// Adds twenty entertainment tags under TagCategory.BuyCatEE named tag_bb_entertainment.
        /// Activity types come first, then specific items, then kids items, then pet items, all in
        /// one flat Tags collection.
        /// </summary>
        public static void AddBuyCatEntertainment(this BuyBuildTagsManager tag_manager)
        {
            var ent = new BuildBuyCategory(tag_manager, TagCategory.BuyCatEE, "tag_bb_entertainment");
            ent.Tags.Add(new BuildBuyTag(ent, TagValue.BuyCatEE_ActiveActivity, "tag_bb_ee_activity_active"));
            ent.Tags.Add(new BuildBuyTag(ent, TagValue.BuyCatEE_CreativeActivity, "tag_bb_ee_activity_creative"));
            ent.Tags.Add(new BuildBuyTag(ent, TagValue.BuyCatEE_KnowledgeActivity, "tag_bb_ee_activity_knowledge"));
            ent.Tags.Add(new BuildBuyTag(ent, TagValue.BuyCatEE_KidActivity, "tag_bb_ee_activity_kid"));
            ent.Tags.Add(new BuildBuyTag(ent, TagValue.BuyCatEE_IndoorActivity, "tag_bb_ee_activity_indoor"));
            // This name is the same string that AddOTGObjects gives BuyCat_OTG_OutdoorActivities.
            ent.Tags.Add(new BuildBuyTag(ent, TagValue.BuyCatEE_OutdoorActivity, "tag_bb_ee_activitiy_outdoor")); ;
            ent.Tags.Add(new BuildBuyTag(ent, TagValue.BuyCatEE_Bar, "tag_bb_ee_bar"));
            ent.Tags.Add(new BuildBuyTag(ent, TagValue.BuyCatEE_Basketball, "tag_bb_ee_basketball"));
            ent.Tags.Add(new BuildBuyTag(ent, TagValue.BuyCatEE_Chess_Table, "tag_bb_ee_chess"));
            ent.Tags.Add(new BuildBuyTag(ent, TagValue.BuyCatEE_HobbySkill, "tag_bb_ee_hobby_skill"));
            ent.Tags.Add(new BuildBuyTag(ent, TagValue.BuyCatEE_KidFurniture, "tag_bb_ee_kid_furniture"));
            ent.Tags.Add(new BuildBuyTag(ent, TagValue.BuyCatEE_KidToy, "tag_bb_ee_kid_toy"));
            ent.Tags.Add(new BuildBuyTag(ent, TagValue.BuyCatEE_MiscEntertainment, "tag_bb_ee_entertainment_misc"));
            ent.Tags.Add(new BuildBuyTag(ent, TagValue.BuyCatEE_MiscKids, "tag_bb_ee_kids_misc"));
            ent.Tags.Add(new BuildBuyTag(ent, TagValue.BuyCatEE_MonkeyBars, "tag_bb_ee_monkeybars"));
            ent.Tags.Add(new BuildBuyTag(ent, TagValue.BuyCatEE_Party, "tag_bb_ee_party"));
            // The four pet values close the list and stay in this category rather than in the pet
            // tags of AddBuyCatAppliances.
            ent.Tags.Add(new BuildBuyTag(ent, TagValue.BuyCatEE_PetActivityToys, "tag_bb_ee_pets_activity_toys"));
            ent.Tags.Add(new BuildBuyTag(ent, TagValue.BuyCatEE_PetMisc, "tag_bb_ee_pets_misc"));
            ent.Tags.Add(new BuildBuyTag(ent, TagValue.BuyCatEE_PetToys, "tag_bb_ee_pets_toys"));
            ent.Tags.Add(new BuildBuyTag(ent, TagValue.BuyCatEE_PetVet, "tag_bb_ee_pets_vet"));
            tag_manager.Categories.Add(ent);
        }

        /// <summary>
        /// Adds six storage tags under TagCategory.BuyCatSS named tag_bb_storage.
        /// </summary>
        public static void AddBuyCatStorage(this BuyBuildTagsManager tag_manager)
        {
            var storage = new BuildBuyCategory(tag_manager, TagCategory.BuyCatSS, "tag_bb_storage");
            storage.Tags.Add(new BuildBuyTag(storage, TagValue.BuyCatSS_Bookshelf, "tag_bb_ss_bookshelf"));
            storage.Tags.Add(new BuildBuyTag(storage, TagValue.BuyCatSS_Cabinet, "tag_bb_ss_cabinet"));
            storage.Tags.Add(new BuildBuyTag(storage, TagValue.BuyCatSS_Dresser, "tag_bb_ss_dresser"));
            storage.Tags.Add(new BuildBuyTag(storage, TagValue.BuyCatSS_Dresser_Clothes, "tag_bb_ss_dresser_clothes"));
            // MiscStorage uses tag_bb_ss_misc, the same name that AddBuyCatSurfaces gives
            // MiscSurface. The two misc tags share a label but keep distinct TagValues.
            storage.Tags.Add(new BuildBuyTag(storage, TagValue.BuyCatSS_MiscStorage, "tag_bb_ss_misc"));
            storage.Tags.Add(new BuildBuyTag(storage, TagValue.BuyCatSS_PostcardBoard, "tag_bb_ss_postcard_board"));
            tag_manager.Categories.Add(storage);
        }

        /// <summary>
        /// Adds fourteen surface tags under TagCategory.BuyCatSS named tag_bb_surfaces.
        /// </summary>
        public static void AddBuyCatSurfaces(this BuyBuildTagsManager tag_manager)
        {
            var surfaces = new BuildBuyCategory(tag_manager, TagCategory.BuyCatSS, "tag_bb_surfaces");
            surfaces.Tags.Add(new BuildBuyTag(surfaces, TagValue.BuyCatSS_AccentTable, "tag_bb_ss_table_accent"));
            surfaces.Tags.Add(new BuildBuyTag(surfaces, TagValue.BuyCatSS_CoffeeTable, "tag_bb_ss_table_coffee"));
            surfaces.Tags.Add(new BuildBuyTag(surfaces, TagValue.BuyCatSS_EndTable, "tag_bb_ss_table_end"));
            surfaces.Tags.Add(new BuildBuyTag(surfaces, TagValue.BuyCatSS_HallwayTable, "tag_bb_ss_table_hallway"));
            surfaces.Tags.Add(new BuildBuyTag(surfaces, TagValue.BuyCatSS_OutdoorTable, "tag_bb_ss_table_outdoor"));
            // Dining tables come as plain, Long and Short values. Each is its own tag, with a name
            // that extends tag_bb_ss_table_dining.
            surfaces.Tags.Add(new BuildBuyTag(surfaces, TagValue.BuyCatSS_DiningTable, "tag_bb_ss_table_dining"));
            surfaces.Tags.Add(new BuildBuyTag(surfaces, TagValue.BuyCatSS_DiningTableLong, "tag_bb_ss_table_dining_long"));
            surfaces.Tags.Add(new BuildBuyTag(surfaces, TagValue.BuyCatSS_DiningTableShort, "tag_bb_ss_table_dining_short"));
            surfaces.Tags.Add(new BuildBuyTag(surfaces, TagValue.BuyCatSS_Counter, "tag_bb_ss_counter"));
            surfaces.Tags.Add(new BuildBuyTag(surfaces, TagValue.BuyCatSS_Desk, "tag_bb_ss_desk"));
            surfaces.Tags.Add(new BuildBuyTag(surfaces, TagValue.BuyCatSS_Display, "tag_bb_ss_display"));
            surfaces.Tags.Add(new BuildBuyTag(surfaces, TagValue.BuyCatSS_ElementDisplay, "tag_bb_ss_element_display"));
            // This name is also used by MiscStorage in AddBuyCatStorage.
            surfaces.Tags.Add(new BuildBuyTag(surfaces, TagValue.BuyCatSS_MiscSurface, "tag_bb_ss_misc"));
            surfaces.Tags.Add(new BuildBuyTag(surfaces, TagValue.BuyCatSS_ModularShelving, "tag_bb_ss_modular_shelving"));
            tag_manager.Categories.Add(surfaces);
        }

        /// <summary>
        /// Adds three pool and water style tags in a category with TagCategory.FloorPattern. Unlike
        /// every other method here, it reads the category name and the tag names from members of
        /// Strings instead of writing them as literals. The category member uses the identifier
        /// buycat_water_objects, which AddWaterObjects passes as a literal.
        /// </summary>
        public static void AddFloorPoolStyles(this BuyBuildTagsManager tag_manager)
        {
            var plmbing = new BuildBuyCategory(tag_manager, TagCategory.FloorPattern, Strings.buycat_water_objects);
            plmbing.Add(TagValue.Build_PoolStyles, Strings.tag_build_pool_styles_build);
            // Water styles come as a BuildMode value and a ByFunction value. Their Strings members
            // end in _build and _func, matching the pool styles member's _build.
            plmbing.Add(TagValue.Build_WaterObjects_BuildMode_WaterStyles, Strings.tag_build_water_styles_build);
            plmbing.Add(TagValue.Build_WaterObjects_ByFunction_WaterStyles, Strings.tag_build_water_styles_func);
            tag_manager.Categories.Add(plmbing);
        }

        /// <summary>
        /// Adds ten floor pattern gameplay effects under TagCategory.FloorPattern named
        /// bb_tag_gameplay_effects. It keeps the bills, environment score and eco footprint tags of
        /// the object set and has no power or water tags.
        /// </summary>
        public static void AddFloorPatternGameplayEffects(this BuyBuildTagsManager tag_manager)
        {
            var gpe = new BuildBuyCategory(tag_manager, TagCategory.FloorPattern, "bb_tag_gameplay_effects");
            // The name strings here match those in AddGameplayEffects one for one. Only the
            // FloorPattern value family tells these tags apart from the object ones.
            gpe.Add(TagValue.Build_BBGameplayEffect_FloorPattern_DecreaseBills, "bb_tag_gameplay_effects_environment_bills_decrease");
            gpe.Add(TagValue.Build_BBGameplayEffect_FloorPattern_IncreaseBills, "bb_tag_gameplay_effects_environment_bills_increase");
            gpe.Add(TagValue.Build_BBGameplayEffect_FloorPattern_EnvironmentScore_Plus1, "bb_tag_gameplay_effects_environment_plus1");
            gpe.Add(TagValue.Build_BBGameplayEffect_FloorPattern_EnvironmentScore_Plus2, "bb_tag_gameplay_effects_environment_plus2");
            gpe.Add(TagValue.Build_BBGameplayEffect_FloorPattern_EnvironmentScore_Minus1, "bb_tag_gameplay_effects_environment_minus1");
            gpe.Add(TagValue.Build_BBGameplayEffect_FloorPattern_EnvironmentScore_Minus2, "bb_tag_gameplay_effects_environment_minus2");
            gpe.Add(TagValue.Build_BBGameplayEffect_FloorPattern_EcoFootprint_Plus1, "bb_tag_gameplay_effects_ecofootprint_plus1");
            gpe.Add(TagValue.Build_BBGameplayEffect_FloorPattern_EcoFootprint_Plus2, "bb_tag_gameplay_effects_ecofootprint_plus2");
            gpe.Add(TagValue.Build_BBGameplayEffect_FloorPattern_EcoFootprint_Minus1, "bb_tag_gameplay_effects_ecofootprint_minus1");
            gpe.Add(TagValue.Build_BBGameplayEffect_FloorPattern_EcoFootprint_Minus2, "bb_tag_gameplay_effects_ecofootprint_minus2");
            tag_manager.Categories.Add(gpe);
        }

        /// <summary>
        /// Adds twelve floor material tags under TagCategory.FloorPattern named tag_floor_patterns.
        /// With AddFloorPoolStyles and AddFloorPatternGameplayEffects, three methods create
        /// FloorPattern categories, told apart by their names and tags.
        /// </summary>
        public static void AddFloorPatterns(this BuyBuildTagsManager tag_manager)
        {
            var patterns = new BuildBuyCategory(tag_manager, TagCategory.FloorPattern, "tag_floor_patterns");
            patterns.Add(TagValue.FloorPattern_Carpet, "tag_floor_carpet");
            patterns.Add(TagValue.FloorPattern_DirtSand, "tag_floor_dirt_sand");
            patterns.Add(TagValue.FloorPattern_Flowers, "tag_floor_flowers");
            patterns.Add(TagValue.FloorPattern_Grass, "tag_floor_grass");
            patterns.Add(TagValue.FloorPattern_Linoleum, "tag_floor_linoleum");
            patterns.Add(TagValue.FloorPattern_Masonry, "tag_floor_masonry");
            patterns.Add(TagValue.FloorPattern_Metal, "tag_floor_metal");
            // Misc and Outdoor are plain sibling tags beside the material values, not containers
            // for them.
            patterns.Add(TagValue.FloorPattern_Misc, "tag_floor_misc");
            patterns.Add(TagValue.FloorPattern_Outdoor, "tag_floor_outdoor");
            patterns.Add(TagValue.FloorPattern_Stone, "tag_floor_stone");
            patterns.Add(TagValue.FloorPattern_Tile, "tag_floor_tile");
            patterns.Add(TagValue.FloorPattern_Wood, "tag_floor_wood");
            tag_manager.Categories.Add(patterns);
        }

        /// <summary>
        /// Adds nine roof material gameplay effects under TagCategory.Build, again named
        /// bb_tag_gameplay_effects. It is the fourth category in this class with that name.
        /// </summary>
        public static void AddRoofMaterialEffects(this BuyBuildTagsManager tag_manager)
        {
            var gpe = new BuildBuyCategory(tag_manager, TagCategory.Build, "bb_tag_gameplay_effects");
            gpe.Add(TagValue.Build_BBGameplayEffect_RoofMaterial_DecreaseBills, "bb_tag_gameplay_effects_environment_bills_decrease");
            gpe.Add(TagValue.Build_BBGameplayEffect_RoofMaterial_IncreaseBills, "bb_tag_gameplay_effects_environment_bills_increase");
            // Environment score has only a Plus1 tag in this set, while eco footprint below keeps
            // all four steps.
            gpe.Add(TagValue.Build_BBGameplayEffect_RoofMaterial_EnvironmentScore_Plus1, "bb_tag_gameplay_effects_environment_plus1");
            gpe.Add(TagValue.Build_BBGameplayEffect_RoofMaterial_EcoFootprint_Plus1, "bb_tag_gameplay_effects_ecofootprint_plus1");
            gpe.Add(TagValue.Build_BBGameplayEffect_RoofMaterial_EcoFootprint_Plus2, "bb_tag_gameplay_effects_ecofootprint_plus2");
            gpe.Add(TagValue.Build_BBGameplayEffect_RoofMaterial_EcoFootprint_Minus1, "bb_tag_gameplay_effects_ecofootprint_minus1");
            gpe.Add(TagValue.Build_BBGameplayEffect_RoofMaterial_EcoFootprint_Minus2, "bb_tag_gameplay_effects_ecofootprint_minus2");
            // Power and water appear here only as producers, with the same names the object set
            // uses for its producer tags.
            gpe.Add(TagValue.Build_BBGameplayEffect_RoofMaterial_PowerProducer, "bb_tag_gameplay_effects_environment_power_producer");
            gpe.Add(TagValue.Build_BBGameplayEffect_RoofMaterial_WaterProducer, "bb_tag_gameplay_effects_environment_water_producer");
            tag_manager.Categories.Add(gpe);
        }

        /// <summary>
        /// Adds five terrain paint tags under TagCategory.TerrainPaint named tag_terrain_paints.
        /// This is the only method using that TagCategory.
        /// </summary>
        public static void AddTerrainPaints(this BuyBuildTagsManager tag_manager)
        {
            var paint = new BuildBuyCategory(tag_manager, TagCategory.TerrainPaint, "tag_terrain_paints");
            // TerrainPaint_All is added like the other four, as one tag among five, and does not
            // gather them.
            paint.Add(TagValue.TerrainPaint_All, "tag_terrain_all");
            paint.Add(TagValue.TerrainPaint_Dirt, "tag_terrain_dirt");
            paint.Add(TagValue.TerrainPaint_Grass, "tag_terrain_grass");
            paint.Add(TagValue.TerrainPaint_Misc, "tag_terrain_misc");
            paint.Add(TagValue.TerrainPaint_Stone, "tag_terrain_stone");
            tag_manager.Categories.Add(paint);
        }

        /// <summary>
        /// Adds ten wall pattern gameplay effects under TagCategory.WallPattern named
        /// bb_tag_gameplay_effects. The set and the name strings mirror
        /// AddFloorPatternGameplayEffects, with WallPattern values in place of FloorPattern ones.
        /// </summary>
        public static void AddWallPatternEffects(this BuyBuildTagsManager tag_manager)
        {
            var gpe = new BuildBuyCategory(tag_manager, TagCategory.WallPattern, "bb_tag_gameplay_effects");
            gpe.Add(TagValue.Build_BBGameplayEffect_WallPattern_DecreaseBills, "bb_tag_gameplay_effects_environment_bills_decrease");
            gpe.Add(TagValue.Build_BBGameplayEffect_WallPattern_IncreaseBills, "bb_tag_gameplay_effects_environment_bills_increase");
            gpe.Add(TagValue.Build_BBGameplayEffect_WallPattern_EnvironmentScore_Plus1, "bb_tag_gameplay_effects_environment_plus1");
            gpe.Add(TagValue.Build_BBGameplayEffect_WallPattern_EnvironmentScore_Plus2, "bb_tag_gameplay_effects_environment_plus2");
            gpe.Add(TagValue.Build_BBGameplayEffect_WallPattern_EnvironmentScore_Minus1, "bb_tag_gameplay_effects_environment_minus1");
            gpe.Add(TagValue.Build_BBGameplayEffect_WallPattern_EnvironmentScore_Minus2, "bb_tag_gameplay_effects_environment_minus2");
            gpe.Add(TagValue.Build_BBGameplayEffect_WallPattern_EcoFootprint_Plus1, "bb_tag_gameplay_effects_ecofootprint_plus1");
            gpe.Add(TagValue.Build_BBGameplayEffect_WallPattern_EcoFootprint_Plus2, "bb_tag_gameplay_effects_ecofootprint_plus2");
            gpe.Add(TagValue.Build_BBGameplayEffect_WallPattern_EcoFootprint_Minus1, "bb_tag_gameplay_effects_ecofootprint_minus1");
            gpe.Add(TagValue.Build_BBGameplayEffect_WallPattern_EcoFootprint_Minus2, "bb_tag_gameplay_effects_ecofootprint_minus2");
            tag_manager.Categories.Add(gpe);
        }

        /// <summary>
        /// Adds eight wall pattern tags under TagCategory.WallPattern named tag_wall_patterns.
        /// AddWallPatternEffects shares that TagCategory.
        /// </summary>
        public static void AddWallPatterns(this BuyBuildTagsManager tag_manager)
        {
            var patterns = new BuildBuyCategory(tag_manager, TagCategory.WallPattern, "tag_wall_patterns");
            // Wall tag names carry no wall prefix (tag_masonry, tag_misc, tag_tile), whereas the
            // floor set uses tag_floor_masonry and tag_floor_tile, so the two sets do not share
            // names.
            patterns.Add(TagValue.WallPattern_Masonry, "tag_masonry");
            patterns.Add(TagValue.WallPattern_Misc, "tag_misc");
            patterns.Add(TagValue.WallPattern_Paint, "tag_paint");
            patterns.Add(TagValue.WallPattern_Paneling, "tag_paneling");
            patterns.Add(TagValue.WallPattern_RockAndStone, "tag_rock_stone");
            patterns.Add(TagValue.WallPattern_Siding, "tag_siding");
            patterns.Add(TagValue.WallPattern_Tile, "tag_tile");
            patterns.Add(TagValue.WallPattern_Wallpaper, "tag_wallpaper");
            // As in every method here, the category is appended only after its last tag has been
            // added.
            tag_manager.Categories.Add(patterns);
        }
    }
}
