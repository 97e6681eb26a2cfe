/*
 * Builds the fixed set of Build/Buy tag categories offered for object catalog resources and keeps
 * summary flags on the resource in step with the tags the user checks. The constructor creates
 * each category with a TagCategory, fills its Tags with one entry per TagValue and appends it to
 * the inherited Categories collection. OnTagChanged, overridden from the base manager, gets the
 * category as sender and the edited resource in the event arguments, then recomputes one or two
 * flags on the resource's Unused2 object from the state of that whole category. Several categories
 * share one TagCategory, so the override tells them apart by which marker TagValue each one
 * contains, not by the TagCategory alone.
 */
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using SolneNia.ViewModels.BuildBuy.Tags;
using System.Linq;

namespace SolneNia.ViewModels.Objects
{
    /// <summary>
    /// Tag manager specialised to ObjectCatalogResource. All per-resource state is written straight
    /// onto the resource passed with each change event, so this class adds no fields of its own
    /// beyond what the base manager holds.
    /// </summary>
    public class ObjectTagManager : BuyBuildTagsManager<ObjectCatalogResource>
    {
        /// <summary>
        /// Everything this manager offers is set up here, before any change event can arrive.
        /// window and localPackage go straight to the base constructor. Each block follows the same
        /// pattern: create a category bound to this manager, add its tags with the category as
        /// their parent, then append the category to Categories. A tag's parent must be the
        /// category it is added to, because OnTagChanged inspects the sender category's own Tags
        /// list to decide which flags to write.
        /// </summary>
        public ObjectTagManager(IWindow window, IDBPFPackage localPackage) : base(window, localPackage)
        {
            #region CATEGORIES
            // Colour tags under TagCategory.Color. OnTagChanged has no case for Color, so checking
            // or clearing a colour changes no Unused2 flag here; the base manager alone decides
            // what the tag does to the resource.
            var catColors = new BuildBuyCategory<ObjectCatalogResource>(this, TagCategory.Color, "tag_bb_colors");
            catColors.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catColors, TagValue.Color_Red, "tag_red"));
            catColors.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catColors, TagValue.Color_Pink, "tag_pink"));
            catColors.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catColors, TagValue.Color_Orange, "tag_orange"));
            catColors.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catColors, TagValue.Color_Yellow, "tag_yellow"));
            catColors.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catColors, TagValue.Color_Green, "tag_green"));
            catColors.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catColors, TagValue.Color_Blue, "tag_blue"));
            catColors.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catColors, TagValue.Color_Purple, "tag_purple"));
            catColors.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catColors, TagValue.Color_White, "tag_white"));
            catColors.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catColors, TagValue.Color_Gray, "tag_gray"));
            catColors.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catColors, TagValue.Color_Black, "tag_black"));
            catColors.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catColors, TagValue.Color_BrownLight, "tag_light_brown"));
            catColors.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catColors, TagValue.Color_DarkBrown, "tag_dark_brown"));
            // Categories are appended in this order, and any view listing Categories in collection
            // order shows them in this order too.
            Categories.Add(catColors);

            // First of three categories that share TagCategory.BuyCatSS. OnTagChanged recognises
            // this one because it is the only BuyCatSS category holding BuyCatSS_Bed, and with
            // that it drives the Comfort flag. Removing or moving the Bed tag would stop the flag
            // from updating.
            var catComfort = new BuildBuyCategory<ObjectCatalogResource>(this, TagCategory.BuyCatSS, "tag_bb_comfort");
            catComfort.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catComfort, TagValue.BuyCatSS_Barstool, "tag_bb_ss_barstool"));
            // BuyCatSS_Bed is the marker value OnTagChanged looks for to tell this comfort
            // category from the surfaces and storage categories.
            catComfort.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catComfort, TagValue.BuyCatSS_Bed, "tag_bb_ss_bed"));
            catComfort.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catComfort, TagValue.BuyCatSS_BedDouble, "tag_bb_ss_bed_double"));
            catComfort.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catComfort, TagValue.BuyCatSS_BedSingle, "tag_bb_ss_bed_single"));
            catComfort.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catComfort, TagValue.BuyCatSS_DeskChair, "tag_bb_ss_chair_desk"));
            catComfort.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catComfort, TagValue.BuyCatSS_DiningChair, "tag_bb_ss_chair_dining"));
            catComfort.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catComfort, TagValue.BuyCatSS_LivingChair, "tag_bb_ss_chair_living"));
            catComfort.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catComfort, TagValue.BuyCatSS_LoveSeat, "tag_bb_ss_loveseat"));
            catComfort.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catComfort, TagValue.BuyCatSS_MiscComfort, "tag_bb_ss_comfort_misc"));
            catComfort.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catComfort, TagValue.BuyCatSS_OutdoorBench, "tag_bb_ss_bench_outdoor"));
            catComfort.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catComfort, TagValue.BuyCatSS_OutdoorChair, "tag_bb_ss_chair_outdoor"));
            catComfort.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catComfort, TagValue.BuyCatSS_OutdoorSeating, "tag_bb_ss_seating_outdoor"));
            catComfort.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catComfort, TagValue.BuyCatSS_Sofa, "tag_bb_ss_sofa"));
            Categories.Add(catComfort);

            // Second BuyCatSS category. It carries BuyCatSS_MiscSurface, which makes OnTagChanged
            // update the Surfaces flag when any tag in this list changes.
            var catSurfaces = new BuildBuyCategory<ObjectCatalogResource>(this, TagCategory.BuyCatSS, "tag_bb_surfaces");
            catSurfaces.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catSurfaces, TagValue.BuyCatSS_AccentTable, "tag_bb_ss_table_accent"));
            catSurfaces.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catSurfaces, TagValue.BuyCatSS_CoffeeTable, "tag_bb_ss_table_coffee"));
            catSurfaces.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catSurfaces, TagValue.BuyCatSS_EndTable, "tag_bb_ss_table_end"));
            catSurfaces.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catSurfaces, TagValue.BuyCatSS_HallwayTable, "tag_bb_ss_table_hallway"));
            catSurfaces.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catSurfaces, TagValue.BuyCatSS_OutdoorTable, "tag_bb_ss_table_outdoor"));
            catSurfaces.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catSurfaces, TagValue.BuyCatSS_DiningTable, "tag_bb_ss_table_dining"));
            catSurfaces.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catSurfaces, TagValue.BuyCatSS_DiningTableLong, "tag_bb_ss_table_dining_long"));
            catSurfaces.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catSurfaces, TagValue.BuyCatSS_DiningTableShort, "tag_bb_ss_table_dining_short"));
            catSurfaces.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catSurfaces, TagValue.BuyCatSS_Counter, "tag_bb_ss_counter"));
            catSurfaces.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catSurfaces, TagValue.BuyCatSS_Desk, "tag_bb_ss_desk"));
            catSurfaces.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catSurfaces, TagValue.BuyCatSS_Display, "tag_bb_ss_display"));
            catSurfaces.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catSurfaces, TagValue.BuyCatSS_ElementDisplay, "tag_bb_ss_element_display"));
            // Marker for the Surfaces flag. Its string key is the same one the storage category
            // uses for BuyCatSS_MiscStorage, so both tags share one key even though their values
            // differ.
            catSurfaces.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catSurfaces, TagValue.BuyCatSS_MiscSurface, "tag_bb_ss_misc"));
            catSurfaces.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catSurfaces, TagValue.BuyCatSS_ModularShelving, "tag_bb_ss_modular_shelving"));
            Categories.Add(catSurfaces);

            // Third BuyCatSS category. BuyCatSS_MiscStorage in this list is what makes
            // OnTagChanged write the Storage flag from it.
            var catStorage = new BuildBuyCategory<ObjectCatalogResource>(this, TagCategory.BuyCatSS, "tag_bb_storage");
            catStorage.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catStorage, TagValue.BuyCatSS_Bookshelf, "tag_bb_ss_bookshelf"));
            catStorage.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catStorage, TagValue.BuyCatSS_Cabinet, "tag_bb_ss_cabinet"));
            catStorage.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catStorage, TagValue.BuyCatSS_Dresser, "tag_bb_ss_dresser"));
            catStorage.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catStorage, TagValue.BuyCatSS_Dresser_Clothes, "tag_bb_ss_dresser_clothes"));
            // Marker for the Storage flag. If it moved into another BuyCatSS category, that
            // category would start driving Storage instead.
            catStorage.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catStorage, TagValue.BuyCatSS_MiscStorage, "tag_bb_ss_misc"));
            catStorage.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catStorage, TagValue.BuyCatSS_PostcardBoard, "tag_bb_ss_postcard_board"));
            Categories.Add(catStorage);

            // First of five categories built with TagCategory.BuyCatEE. It holds
            // BuyCatEE_MiscEntertainment, so OnTagChanged writes the Entertainment flag from this
            // category's checked state.
            var catEntertainment = new BuildBuyCategory<ObjectCatalogResource>(this, TagCategory.BuyCatEE, "tag_bb_entertainment");
            catEntertainment.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catEntertainment, TagValue.BuyCatEE_ActiveActivity, "tag_bb_ee_activity_active"));
            catEntertainment.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catEntertainment, TagValue.BuyCatEE_CreativeActivity, "tag_bb_ee_activity_creative"));
            catEntertainment.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catEntertainment, TagValue.BuyCatEE_KnowledgeActivity, "tag_bb_ee_activity_knowledge"));
            catEntertainment.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catEntertainment, TagValue.BuyCatEE_KidActivity, "tag_bb_ee_activity_kid"));
            catEntertainment.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catEntertainment, TagValue.BuyCatEE_IndoorActivity, "tag_bb_ee_activity_indoor"));
            // The string key used here is reused word for word by the BuyCat_OTG_OutdoorActivities
            // tag further down, so both tags show under one key.
            catEntertainment.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catEntertainment, TagValue.BuyCatEE_OutdoorActivity, "tag_bb_ee_activitiy_outdoor"));
            catEntertainment.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catEntertainment, TagValue.BuyCatEE_Bar, "tag_bb_ee_bar"));
            catEntertainment.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catEntertainment, TagValue.BuyCatEE_Basketball, "tag_bb_ee_basketball"));
            catEntertainment.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catEntertainment, TagValue.BuyCatEE_Chess_Table, "tag_bb_ee_chess"));
            catEntertainment.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catEntertainment, TagValue.BuyCatEE_HobbySkill, "tag_bb_ee_hobby_skill"));
            catEntertainment.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catEntertainment, TagValue.BuyCatEE_KidFurniture, "tag_bb_ee_kid_furniture"));
            catEntertainment.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catEntertainment, TagValue.BuyCatEE_KidToy, "tag_bb_ee_kid_toy"));
            // Marker for the Entertainment flag; it is the only tag in any BuyCatEE list with this
            // value.
            catEntertainment.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catEntertainment, TagValue.BuyCatEE_MiscEntertainment, "tag_bb_ee_entertainment_misc"));
            catEntertainment.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catEntertainment, TagValue.BuyCatEE_MiscKids, "tag_bb_ee_kids_misc"));
            catEntertainment.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catEntertainment, TagValue.BuyCatEE_MonkeyBars, "tag_bb_ee_monkeybars"));
            catEntertainment.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catEntertainment, TagValue.BuyCatEE_Party, "tag_bb_ee_party"));
            catEntertainment.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catEntertainment, TagValue.BuyCatEE_PetActivityToys, "tag_bb_ee_pets_activity_toys"));
            catEntertainment.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catEntertainment, TagValue.BuyCatEE_PetMisc, "tag_bb_ee_pets_misc"));
            catEntertainment.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catEntertainment, TagValue.BuyCatEE_PetToys, "tag_bb_ee_pets_toys"));
            catEntertainment.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catEntertainment, TagValue.BuyCatEE_PetVet, "tag_bb_ee_pets_vet"));
            Categories.Add(catEntertainment);

            // Second BuyCatEE category, driving the Electronics flag through the
            // BuyCatEE_MiscElectronics tag it contains.
            var catElectronics = new BuildBuyCategory<ObjectCatalogResource>(this, TagCategory.BuyCatEE, "tag_bb_electronics");
            catElectronics.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catElectronics, TagValue.BuyCatEE_Alarm, "tag_bb_ee_alarm"));
            catElectronics.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catElectronics, TagValue.BuyCatEE_Audio, "tag_bb_ee_audio"));
            catElectronics.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catElectronics, TagValue.BuyCatEE_Clock, "tag_bb_ee_clock"));
            catElectronics.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catElectronics, TagValue.BuyCatEE_Computer, "tag_bb_ee_computer"));
            // Marker for the Electronics flag. Example: with only BuyCatEE_TV checked in this
            // list, OnTagChanged sets Electronics to true; clearing TV as well sets it back to
            // false.
            catElectronics.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catElectronics, TagValue.BuyCatEE_MiscElectronics, "tag_bb_ee_electronics_misc"));
            catElectronics.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catElectronics, TagValue.BuyCatEE_TV, "tag_bb_ee_tv"));
            catElectronics.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catElectronics, TagValue.BuyCatEE_TVSets, "tag_bb_ee_tv_sets"));
            catElectronics.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catElectronics, TagValue.BuyCatEE_TVStand, "tag_bb_ee_tv_stand"));
            catElectronics.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catElectronics, TagValue.BuyCatEE_VideoGameConsole, "tag_bb_ee_videogame"));
            Categories.Add(catElectronics);

            // First BuyCatPA category. Its BuyCatPA_MiscPlumbing tag is what links it to the
            // Plumbing flag in OnTagChanged.
            var catPlumbing = new BuildBuyCategory<ObjectCatalogResource>(this, TagCategory.BuyCatPA, "tag_bb_plumbing");
            // Marker for the Plumbing flag; it must stay in this list for plumbing edits to update
            // the flag.
            catPlumbing.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catPlumbing, TagValue.BuyCatPA_MiscPlumbing, "tag_bb_pa_misc"));
            catPlumbing.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catPlumbing, TagValue.BuyCatPA_Shower, "tag_bb_pa_shower"));
            catPlumbing.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catPlumbing, TagValue.BuyCatPA_Sink, "tag_bb_pa_sink"));
            catPlumbing.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catPlumbing, TagValue.BuyCatPA_SinkCounter, "tag_bb_pa_sink_counter"));
            catPlumbing.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catPlumbing, TagValue.BuyCatPA_SinkFreestanding, "tag_bb_pa_sink_freestanding"));
            catPlumbing.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catPlumbing, TagValue.BuyCatPA_Toilet, "tag_bb_pa_toilet"));
            catPlumbing.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catPlumbing, TagValue.BuyCatPA_Tub, "tag_bb_pa_tub"));
            Categories.Add(catPlumbing);

            // Second BuyCatPA category, driving the Appliances flag through
            // BuyCatPA_MiscAppliance.
            var catAppliances = new BuildBuyCategory<ObjectCatalogResource>(this, TagCategory.BuyCatPA, "tag_bb_appliances");
            catAppliances.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catAppliances, TagValue.BuyCatPA_CoffeeMaker, "tag_bb_pa_coffeemaker"));
            catAppliances.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catAppliances, TagValue.BuyCatPA_Disposable, "tag_bb_pa_disposable"));
            catAppliances.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catAppliances, TagValue.BuyCatPA_DisposalIndoor, "tag_bb_pa_disposal_indoor"));
            catAppliances.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catAppliances, TagValue.BuyCatPA_DisposalOutdoor, "tag_bb_pa_disposal_outdoor"));
            catAppliances.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catAppliances, TagValue.BuyCatPA_LargeAppliance, "tag_bb_pa_appliance_large"));
            catAppliances.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catAppliances, TagValue.BuyCatPA_SmallAppliance, "tag_bb_pa_appliance_small"));
            catAppliances.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catAppliances, TagValue.BuyCatPA_Microwave, "tag_bb_pa_microwave"));
            // Marker for the Appliances flag. BuyCatPA_MiscSmallAppliance on the next line is a
            // different value and does not act as a marker.
            catAppliances.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catAppliances, TagValue.BuyCatPA_MiscAppliance, "tag_bb_pa_appliance_misc"));
            catAppliances.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catAppliances, TagValue.BuyCatPA_MiscSmallAppliance, "tag_bb_pa_appliance_misc_small"));
            catAppliances.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catAppliances, TagValue.BuyCatPA_OutdoorCooking, "tag_bb_pa_outdoor_cooking"));
            catAppliances.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catAppliances, TagValue.BuyCatPA_Refrigerator, "tag_bb_pa_refrigerator"));
            catAppliances.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catAppliances, TagValue.BuyCatPA_Stove, "tag_bb_pa_stove"));
            catAppliances.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catAppliances, TagValue.BuyCatPA_StoveHood, "tag_bb_pa_stove_hood"));
            catAppliances.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catAppliances, TagValue.BuyCatPA_LitterBox, "tag_bb_pa_litter_box"));
            catAppliances.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catAppliances, TagValue.BuyCatPA_PetCare, "tag_bb_pa_pet_care"));
            catAppliances.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catAppliances, TagValue.BuyCatPA_PetFood, "tag_bb_pa_pet_food"));
            Categories.Add(catAppliances);

            // First BuyCatLD category. It contains BuyCatLD_MiscLight, so OnTagChanged writes the
            // Lights flag from it.
            var catLights = new BuildBuyCategory<ObjectCatalogResource>(this, TagCategory.BuyCatLD, "tag_bb_lights");
            catLights.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catLights, TagValue.BuyCatLD_CeilingLight, "tag_bb_ld_ceiling_light"));
            catLights.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catLights, TagValue.BuyCatLD_WallLight, "tag_bb_ld_wall_light"));
            catLights.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catLights, TagValue.BuyCatLD_FloorLamp, "tag_bb_ld_floor_lamp"));
            // Marker for the Lights flag.
            catLights.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catLights, TagValue.BuyCatLD_MiscLight, "tag_bb_ld_misc_light"));
            catLights.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catLights, TagValue.BuyCatLD_OutdoorLight, "tag_bb_ld_outdoor_light"));
            catLights.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catLights, TagValue.BuyCatLD_TableLamp, "tag_bb_ld_table_lamp"));
            catLights.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catLights, TagValue.BuyCatLD_NightLight, "tag_bb_ld_night_light"));
            Categories.Add(catLights);

            // Second BuyCatLD category. It contains BuyCatLD_MiscDecoration, so OnTagChanged
            // writes both the Decorative flag and the Rugs flag when it changes.
            var catDecor = new BuildBuyCategory<ObjectCatalogResource>(this, TagCategory.BuyCatLD, "tag_bb_deco");
            catDecor.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catDecor, TagValue.BuyCatLD_MirrorWall, "tag_bb_ld_mirror_wall"));
            catDecor.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catDecor, TagValue.BuyCatLD_Mirror, "tag_bb_ld_mirror"));
            catDecor.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catDecor, TagValue.BuyCatLD_MirrorFreestanding, "tag_bb_ld_mirror_freestanding"));
            catDecor.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catDecor, TagValue.BuyCatLD_WallSculpture, "tag_bb_ld_wall_sculpture"));
            catDecor.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catDecor, TagValue.BuyCatLD_LawnOrnament, "tag_bb_ld_lawn_ornament"));
            catDecor.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catDecor, TagValue.BuyCatLD_Sculpture, "tag_bb_ld_sculpture"));
            catDecor.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catDecor, TagValue.BuyCatLD_WallDecoration, "tag_bb_ld_wall_decoration"));
            catDecor.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catDecor, TagValue.BuyCatLD_Fireplace, "tag_bb_ld_fireplace"));
            catDecor.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catDecor, TagValue.BuyCatLD_FountainDecoration, "tag_bb_ld_fountain_decoration"));
            catDecor.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catDecor, TagValue.BuyCatLD_FountainEmitter, "tag_bb_ld_fountain_emitter"));
            catDecor.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catDecor, TagValue.BuyCatLD_BathroomAccent, "tag_bb_ld_bathroom_accent"));
            catDecor.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catDecor, TagValue.BuyCatLD_CeilingDecoration, "tag_bb_ld_ceiling_decoration"));
            catDecor.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catDecor, TagValue.BuyCatLD_Clutter, "tag_bb_ld_clutter"));
            // Marker for the Decorative and Rugs flags.
            catDecor.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catDecor, TagValue.BuyCatLD_MiscDecoration, "tag_bb_ld_misc_decoration"));
            catDecor.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catDecor, TagValue.BuyCatLD_KidDecoration, "tag_bb_ld_kid_decoration"));
            catDecor.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catDecor, TagValue.BuyCatLD_Awning, "tag_bb_ld_awning"));
            catDecor.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catDecor, TagValue.BuyCatLD_PoolObjects, "tag_bb_ld_pool"));
            catDecor.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catDecor, TagValue.BuyCatLD_PoolObjectsInventoryable, "tag_bb_ld_pool_inventoryable"));
            // Unlike the other flags, Rugs follows this single tag: it is true only while
            // BuyCatLD_Rug itself is checked, whatever else in the decor list is checked.
            catDecor.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catDecor, TagValue.BuyCatLD_Rug, "tag_bb_ld_rug"));
            catDecor.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catDecor, TagValue.BuyCatLD_CurtainBlind, "tag_bb_ld_curtain_blind"));
            catDecor.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catDecor, TagValue.BuyCatLD_WindowTreatment, "tag_bb_ld_window_treatment"));
            catDecor.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catDecor, TagValue.BuyCatLD_Plant, "tag_bb_ld_plant"));
            Categories.Add(catDecor);

            // Magazine tags under TagCategory.BuyCatMAG. OnTagChanged has no case for this
            // category, so these tags set no Unused2 flag.
            var catMagazine = new BuildBuyCategory<ObjectCatalogResource>(this, TagCategory.BuyCatMAG, "tag_bb_mag");
            catMagazine.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catMagazine, TagValue.BuyCatMAG_Bathroom, "tag_bb_mag_bathroom"));
            catMagazine.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catMagazine, TagValue.BuyCatMAG_Bedroom, "tag_bb_mag_bedroom"));
            catMagazine.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catMagazine, TagValue.BuyCatMAG_DiningRoom, "tag_bb_mag_diningroom"));
            catMagazine.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catMagazine, TagValue.BuyCatMAG_Kids, "tag_bb_mag_kids"));
            catMagazine.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catMagazine, TagValue.BuyCatMAG_Kitchen, "tag_bb_mag_kitchen"));
            catMagazine.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catMagazine, TagValue.BuyCatMAG_LivingRoom, "tag_bb_mag_livingroom"));
            catMagazine.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catMagazine, TagValue.BuyCatMAG_Misc, "tag_bb_mag_misc"));
            catMagazine.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catMagazine, TagValue.BuyCatMAG_Outdoor, "tag_bb_mag_outdoor"));
            catMagazine.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catMagazine, TagValue.BuyCatMAG_Study, "tag_bb_mag_studyroom"));
            Categories.Add(catMagazine);

            // Only category under TagCategory.Build. OnTagChanged sets the Build flag to true
            // while at least one of these tags is checked, with no marker test, so every tag here
            // counts the same.
            var catBuild = new BuildBuyCategory<ObjectCatalogResource>(this, TagCategory.Build, "tag_build");
            catBuild.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catBuild, TagValue.Build_Arch, "tag_build_arch"));
            catBuild.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catBuild, TagValue.Build_Door, "tag_build_door"));
            catBuild.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catBuild, TagValue.Build_DoorCurved, "tag_build_door_curved"));
            catBuild.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catBuild, TagValue.Build_DoorCurvedSmall, "tag_build_door_curved_small"));
            catBuild.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catBuild, TagValue.Build_DoorDouble, "tag_build_door_double"));
            catBuild.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catBuild, TagValue.Build_DoorSingle, "tag_build_door_single"));
            catBuild.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catBuild, TagValue.Build_Column, "tag_build_column"));
            catBuild.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catBuild, TagValue.Build_Fence, "tag_build_fence"));
            catBuild.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catBuild, TagValue.Build_Shrub, "tag_build_shrub"));
            catBuild.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catBuild, TagValue.Build_Shrub_Bush, "tag_build_shrub_bush"));
            catBuild.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catBuild, TagValue.Build_Shrub_Cactus, "tag_build_shrub_cactus"));
            catBuild.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catBuild, TagValue.Build_Flower, "tag_build_flower"));
            catBuild.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catBuild, TagValue.Build_Flower_Bush, "tag_build_flower_bush"));
            catBuild.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catBuild, TagValue.Build_Flower_GroundCover, "tag_build_flower_groundcover"));
            catBuild.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catBuild, TagValue.Build_Flower_Misc, "tag_build_flower_misc"));
            catBuild.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catBuild, TagValue.Build_Tree, "tag_build_tree"));
            catBuild.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catBuild, TagValue.Build_WallAttachment, "tag_build_wall_attachment"));
            catBuild.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catBuild, TagValue.Build_WeddingArch, "tag_build_wedding_arch"));
            catBuild.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catBuild, TagValue.Build_Window, "tag_build_window"));
            catBuild.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catBuild, TagValue.Build_WindowCurved, "tag_build_window_curved"));
            catBuild.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catBuild, TagValue.Build_WindowCurvedSmall, "tag_build_window_curved_small"));
            catBuild.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catBuild, TagValue.Build_Rock, "tag_build_rock"));
            catBuild.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catBuild, TagValue.Build_Buy_World_Objects, "tag_build_world"));
            Categories.Add(catBuild);

            // Function tags filed under TagCategory.Skill, which OnTagChanged sends to its default
            // branch, so they set no Unused2 flag. This block and the two venue blocks add tags
            // with the non-generic BuildBuyTag instead of BuildBuyTag<ObjectCatalogResource>.
            var catFunction = new BuildBuyCategory<ObjectCatalogResource>(this, TagCategory.Skill, "tag_function");
            catFunction.Tags.Add(new BuildBuyTag(catFunction, TagValue.Func_Bladder, "tag_function_bladder"));
            catFunction.Tags.Add(new BuildBuyTag(catFunction, TagValue.Func_Energy, "tag_function_energy"));
            catFunction.Tags.Add(new BuildBuyTag(catFunction, TagValue.Func_Hunger, "tag_function_hunger"));
            catFunction.Tags.Add(new BuildBuyTag(catFunction, TagValue.Func_Sleep, "tag_function_sleep"));
            catFunction.Tags.Add(new BuildBuyTag(catFunction, TagValue.Func_Baby, "tag_function_baby"));
            catFunction.Tags.Add(new BuildBuyTag(catFunction, TagValue.Func_Bath, "tag_function_bath"));
            catFunction.Tags.Add(new BuildBuyTag(catFunction, TagValue.Func_Shower, "tag_function_shower"));
            catFunction.Tags.Add(new BuildBuyTag(catFunction, TagValue.Func_Chair, "tag_function_chair"));
            catFunction.Tags.Add(new BuildBuyTag(catFunction, TagValue.Func_Table, "tag_function_table"));
            // These two tags reuse the string keys of the comfort category's bed tags, so both
            // categories show the same keys for different TagValues.
            catFunction.Tags.Add(new BuildBuyTag(catFunction, TagValue.Func_Bed, "tag_bb_ss_bed"));
            catFunction.Tags.Add(new BuildBuyTag(catFunction, TagValue.Func_DoubleBed, "tag_bb_ss_bed_double"));
            catFunction.Tags.Add(new BuildBuyTag(catFunction, TagValue.Func_Pot, "tag_function_pot"));
            catFunction.Tags.Add(new BuildBuyTag(catFunction, TagValue.Func_Vase, "tag_function_vase"));
            catFunction.Tags.Add(new BuildBuyTag(catFunction, TagValue.Func_Store, "tag_function_store"));
            catFunction.Tags.Add(new BuildBuyTag(catFunction, TagValue.Func_Pedestal, "tag_function_pedestal"));
            catFunction.Tags.Add(new BuildBuyTag(catFunction, TagValue.Func_Retail, "tag_function_retail"));
            catFunction.Tags.Add(new BuildBuyTag(catFunction, TagValue.Func_RetailFridge, "tag_function_retail_fridge"));
            catFunction.Tags.Add(new BuildBuyTag(catFunction, TagValue.Func_RetailPedestal, "tag_function_retail_pedestal"));
            catFunction.Tags.Add(new BuildBuyTag(catFunction, TagValue.Func_RetailRegister, "tag_function_retail_register"));
            catFunction.Tags.Add(new BuildBuyTag(catFunction, TagValue.Func_Dining, "tag_function_dining"));
            catFunction.Tags.Add(new BuildBuyTag(catFunction, TagValue.Func_DiningChair, "tag_function_dining_chair"));
            catFunction.Tags.Add(new BuildBuyTag(catFunction, TagValue.Func_Bed_Valid_MonsterUnder_Target, "tag_function_bed_monster"));
            catFunction.Tags.Add(new BuildBuyTag(catFunction, TagValue.Func_PetScratchableFurniture, "tag_function_pet_scratchable_furniture"));
            catFunction.Tags.Add(new BuildBuyTag(catFunction, TagValue.Func_Scratched_Low, "tag_function_scratched_low"));
            catFunction.Tags.Add(new BuildBuyTag(catFunction, TagValue.Func_Scratched_All, "tag_function_scratched_all"));
            catFunction.Tags.Add(new BuildBuyTag(catFunction, TagValue.Func_Pet_NoRouteUnder, "tag_function_pet_no_route_under"));
            catFunction.Tags.Add(new BuildBuyTag(catFunction, TagValue.Func_Insane_TalkToObjects, "tag_function_insane_talk_to_objects"));
            catFunction.Tags.Add(new BuildBuyTag(catFunction, TagValue.Func_Lightning_CanStrike, "tag_function_lightning_canstrike"));
            catFunction.Tags.Add(new BuildBuyTag(catFunction, TagValue.Func_NeverReceivesSnow, "tag_function_never_receives_snow"));
            catFunction.Tags.Add(new BuildBuyTag(catFunction, TagValue.Func_HolidayTradition_Party, "tag_function_holidaty_tradition_party"));
            catFunction.Tags.Add(new BuildBuyTag(catFunction, TagValue.Func_Temperature_Cooler, "tag_function_temperature_cooler"));
            catFunction.Tags.Add(new BuildBuyTag(catFunction, TagValue.Func_Temperature_Heater, "tag_function_temperature_heater"));
            Categories.Add(catFunction);

            // Venue tags, created with TagCategory.BuyCatEE. None of them is
            // BuyCatEE_MiscElectronics or BuyCatEE_MiscEntertainment, so OnTagChanged enters the
            // BuyCatEE branch for this category but leaves both flags untouched.
            var catVenue = new BuildBuyCategory<ObjectCatalogResource>(this, TagCategory.BuyCatEE, "tag_venue");
            catVenue.Tags.Add(new BuildBuyTag(catVenue, TagValue.BuyCat_Venue_ArtsCenter, "tag_venue_arts_center"));
            catVenue.Tags.Add(new BuildBuyTag(catVenue, TagValue.BuyCat_Venue_Bar, "tag_venue_bar"));
            catVenue.Tags.Add(new BuildBuyTag(catVenue, TagValue.BuyCat_Venue_Beach, "tag_venue_beach"));
            catVenue.Tags.Add(new BuildBuyTag(catVenue, TagValue.BuyCat_Venue_Bluffs, "tag_venue_bluffs"));
            catVenue.Tags.Add(new BuildBuyTag(catVenue, TagValue.BuyCat_Venue_Cafe, "tag_venue_cafe"));
            catVenue.Tags.Add(new BuildBuyTag(catVenue, TagValue.BuyCat_Venue_Chalet, "tag_venue_chalet"));
            catVenue.Tags.Add(new BuildBuyTag(catVenue, TagValue.BuyCat_Venue_Club, "tag_venue_club"));
            catVenue.Tags.Add(new BuildBuyTag(catVenue, TagValue.BuyCat_Venue_DoctorClinic, "tag_venue_clinic"));
            catVenue.Tags.Add(new BuildBuyTag(catVenue, TagValue.BuyCat_Venue_ForestPark, "tag_venue_forest_park"));
            catVenue.Tags.Add(new BuildBuyTag(catVenue, TagValue.BuyCat_Venue_Gym, "tag_venue_gym"));
            catVenue.Tags.Add(new BuildBuyTag(catVenue, TagValue.BuyCat_Venue_Karaoke, "tag_venue_karaoke"));
            catVenue.Tags.Add(new BuildBuyTag(catVenue, TagValue.BuyCat_Venue_Library, "tag_venue_library"));
            catVenue.Tags.Add(new BuildBuyTag(catVenue, TagValue.BuyCat_Venue_Lounge, "tag_venue_lounge"));
            catVenue.Tags.Add(new BuildBuyTag(catVenue, TagValue.BuyCat_Venue_Museum, "tag_venue_museum"));
            catVenue.Tags.Add(new BuildBuyTag(catVenue, TagValue.BuyCat_Venue_Park, "tag_venue_park"));
            catVenue.Tags.Add(new BuildBuyTag(catVenue, TagValue.BuyCat_Venue_Penthouse, "tag_venue_penthouse"));
            catVenue.Tags.Add(new BuildBuyTag(catVenue, TagValue.BuyCat_Venue_PoliceStation, "tag_venue_police_station"));
            catVenue.Tags.Add(new BuildBuyTag(catVenue, TagValue.BuyCat_Venue_Pool, "tag_venue_pool"));
            catVenue.Tags.Add(new BuildBuyTag(catVenue, TagValue.BuyCat_Venue_RelaxationCenter, "tag_venue_relaxation"));
            catVenue.Tags.Add(new BuildBuyTag(catVenue, TagValue.BuyCat_Venue_Restaurant, "tag_venue_restaurant"));
            catVenue.Tags.Add(new BuildBuyTag(catVenue, TagValue.BuyCat_Venue_Retail, "tag_venue_retail"));
            catVenue.Tags.Add(new BuildBuyTag(catVenue, TagValue.BuyCat_Venue_Ruins, "tag_venue_ruins"));
            catVenue.Tags.Add(new BuildBuyTag(catVenue, TagValue.BuyCat_Venue_ScientistLab, "tag_venue_laboratory"));
            catVenue.Tags.Add(new BuildBuyTag(catVenue, TagValue.BuyCat_Venue_StarGarden, "tag_venue_star_garden"));
            catVenue.Tags.Add(new BuildBuyTag(catVenue, TagValue.BuyCat_Venue_Vet, "tag_venue_vet"));
            catVenue.Tags.Add(new BuildBuyTag(catVenue, TagValue.BuyCat_Venue_UniversityHousing, "tag_venue_university_housing"));
            catVenue.Tags.Add(new BuildBuyTag(catVenue, TagValue.BuyCat_Venue_ScienceCommons, "tag_venue_science_commons"));
            catVenue.Tags.Add(new BuildBuyTag(catVenue, TagValue.BuyCat_Venue_ArtsCommons, "tag_venue_arts_commons"));
            catVenue.Tags.Add(new BuildBuyTag(catVenue, TagValue.BuyCat_Venue_Onsen, "tag_venue_onsen"));
            catVenue.Tags.Add(new BuildBuyTag(catVenue, TagValue.BuyCat_Venue_Wedding, "tag_venue_wedding"));
            catVenue.Tags.Add(new BuildBuyTag(catVenue, TagValue.BuyCat_Venue_Auditorium, "tag_venue_auditorium"));
            catVenue.Tags.Add(new BuildBuyTag(catVenue, TagValue.BuyCat_Venue_Auditorium_CareerDay, "tag_venue_auditorium_career_day"));
            catVenue.Tags.Add(new BuildBuyTag(catVenue, TagValue.BuyCat_Venue_Auditorium_FormalDance, "tag_venue_auditorium_formal_dance"));
            catVenue.Tags.Add(new BuildBuyTag(catVenue, TagValue.BuyCat_Venue_Auditorium_Graduation, "tag_venue_auditorium_graduation"));
            catVenue.Tags.Add(new BuildBuyTag(catVenue, TagValue.BuyCat_Venue_HighSchool, "tag_venue_highschool"));
            catVenue.Tags.Add(new BuildBuyTag(catVenue, TagValue.BuyCat_Venue_ThriftStore, "tag_venue_thrift_store"));
            Categories.Add(catVenue);

            // Community space venues, also BuyCatEE without either marker, so edits here update no
            // Unused2 flag.
            var catVenueCommunity = new BuildBuyCategory<ObjectCatalogResource>(this, TagCategory.BuyCatEE, "tag_venue_community_space");
            catVenueCommunity.Tags.Add(new BuildBuyTag(catVenueCommunity, TagValue.BuyCat_Venue_CommunitySpace_Default, "tag_venue_community_default"));
            catVenueCommunity.Tags.Add(new BuildBuyTag(catVenueCommunity, TagValue.BuyCat_Venue_CommunitySpace_Garden, "tag_venue_community_garden"));
            catVenueCommunity.Tags.Add(new BuildBuyTag(catVenueCommunity, TagValue.BuyCat_Venue_CommunitySpace_MakerSpace, "tag_venue_community_maker_space"));
            catVenueCommunity.Tags.Add(new BuildBuyTag(catVenueCommunity, TagValue.BuyCat_Venue_CommunitySpace_Marketplace, "tag_venue_community_marketplace"));
            Categories.Add(catVenueCommunity);

            // Gameplay effect tags are added through the category's own Add helper, which takes
            // the value and key and builds the tag itself. The category is BuyCatEE but has no
            // marker tag, so OnTagChanged leaves every flag as it is.
            var catGameplayEffects = new BuildBuyCategory<ObjectCatalogResource>(this, TagCategory.BuyCatEE, "bb_tag_gameplay_effects");
            catGameplayEffects.Add(TagValue.Build_BBGameplayEffect_Object_DecreaseBills, "bb_tag_gameplay_effects_environment_bills_decrease");
            catGameplayEffects.Add(TagValue.Build_BBGameplayEffect_Object_IncreaseBills, "bb_tag_gameplay_effects_environment_bills_increase");
            catGameplayEffects.Add(TagValue.Build_BBGameplayEffect_Object_EnvironmentScore_Plus1, "bb_tag_gameplay_effects_environment_plus1");
            catGameplayEffects.Add(TagValue.Build_BBGameplayEffect_Object_EnvironmentScore_Plus2, "bb_tag_gameplay_effects_environment_plus2");
            catGameplayEffects.Add(TagValue.Build_BBGameplayEffect_Object_EnvironmentScore_Minus1, "bb_tag_gameplay_effects_environment_minus1");
            catGameplayEffects.Add(TagValue.Build_BBGameplayEffect_Object_EnvironmentScore_Minus2, "bb_tag_gameplay_effects_environment_minus2");
            catGameplayEffects.Add(TagValue.Build_BBGameplayEffect_Object_EcoFootprint_Plus1, "bb_tag_gameplay_effects_ecofootprint_plus1");
            catGameplayEffects.Add(TagValue.Build_BBGameplayEffect_Object_EcoFootprint_Plus2, "bb_tag_gameplay_effects_ecofootprint_plus2");
            catGameplayEffects.Add(TagValue.Build_BBGameplayEffect_Object_EcoFootprint_Minus1, "bb_tag_gameplay_effects_ecofootprint_minus1");
            catGameplayEffects.Add(TagValue.Build_BBGameplayEffect_Object_EcoFootprint_Minus2, "bb_tag_gameplay_effects_ecofootprint_minus2");
            catGameplayEffects.Add(TagValue.Build_BBGameplayEffect_Object_PowerConsumer, "bb_tag_gameplay_effects_environment_power_consumer");
            catGameplayEffects.Add(TagValue.Build_BBGameplayEffect_Object_PowerProducer, "bb_tag_gameplay_effects_environment_power_producer");
            catGameplayEffects.Add(TagValue.Build_BBGameplayEffect_Object_WaterConsumer, "bb_tag_gameplay_effects_environment_water_consumer");
            catGameplayEffects.Add(TagValue.Build_BBGameplayEffect_Object_WaterProducer, "bb_tag_gameplay_effects_environment_water_producer");
            Categories.Add(catGameplayEffects);

            // Built with TagCategory.BuyCatPA but without BuyCatPA_MiscAppliance or
            // BuyCatPA_MiscPlumbing, so OnTagChanged changes neither the Appliances nor the
            // Plumbing flag when these tags change. Its tags reuse string keys of other
            // categories, such as the appliances, lights and plumbing category keys.
            var catOtg = new BuildBuyCategory<ObjectCatalogResource>(this, TagCategory.BuyCatPA, "tag_bb_otg");
            catOtg.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catOtg, TagValue.BuyCat_OTG_Appliances, "tag_bb_appliances"));
            catOtg.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catOtg, TagValue.BuyCat_OTG_Crafting, "tag_bb_crafting"));
            catOtg.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catOtg, TagValue.BuyCat_OTG_Lighting, "tag_bb_lights"));
            catOtg.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catOtg, TagValue.BuyCat_OTG_Misc, "tag_bb_mag_misc"));
            catOtg.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catOtg, TagValue.BuyCat_OTG_OutdoorActivities, "tag_bb_ee_activitiy_outdoor"));
            catOtg.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catOtg, TagValue.BuyCat_OTG_Plumbing, "tag_bb_plumbing"));
            Categories.Add(catOtg);

            // Water object tags under TagCategory.BuyCatLD. The list holds neither
            // BuyCatLD_MiscLight nor BuyCatLD_MiscDecoration, so the Lights, Decorative and Rugs
            // flags are not touched by changes here.
            var catWater = new BuildBuyCategory<ObjectCatalogResource>(this, TagCategory.BuyCatLD, "buycat_water_objects");
            catWater.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catWater, TagValue.BuyCat_WaterObjects_BuildMode_Attractors, "tag_bb_wo_attractors_build"));
            catWater.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catWater, TagValue.BuyCat_WaterObjects_ByFunction_Attractors, "tag_bb_wo_attractors_function"));
            catWater.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catWater, TagValue.BuyCat_WaterObjects_BuildMode_FountainDecorations, "tag_bb_wo_fountain_decorations_build"));
            catWater.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catWater, TagValue.BuyCat_WaterObjects_ByFunction_FountainDecorations, "tag_bb_wo_fountain_decorations_function"));
            catWater.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catWater, TagValue.BuyCat_WaterObjects_BuildMode_PondItems, "tag_bb_wo_pond_items"));
            catWater.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catWater, TagValue.BuyCat_WaterObjects_BuildMode_PoolObjects, "tag_bb_wo_pool_objects_build"));
            catWater.Tags.Add(new BuildBuyTag<ObjectCatalogResource>(catWater, TagValue.BuyCat_WaterObjects_ByFunction_PoolObjects, "tag_bb_wo_pool_objects_func"));
            Categories.Add(catWater);
            #endregion
        }

        /// <summary>
        /// Mirrors one category's checked state onto the summary flags of the resource carried in
        /// the event arguments. For the category that raised the change, it finds which marker tag
        /// values the category contains, counts whether any of its tags is checked, and writes the
        /// result into the flags tied to those markers. Every flag is recomputed from the whole
        /// category each time, not toggled by the single tag that changed, so a repeated event for
        /// the same state writes the same values again.
        /// </summary>
        protected override void OnTagChanged(object sender, UpdateCatalogEventArgs e)
        {
            // The sender must be a BuildBuyCategory. A sender of any other type makes this cast
            // throw InvalidCastException before any flag is written.
            var category = (BuildBuyCategory)sender;
            // Casting through object lets the compiler accept the conversion whatever the declared
            // type of SwatchResource is. At run time the object must really be an
            // ObjectCatalogResource, or the cast throws.
            var catalog = (ObjectCatalogResource)(object)e.SwatchResource;

            // Branches on the category's TagCategory. Because several categories share one value,
            // each branch then checks which marker tags the category holds to pick the flags it
            // may write.
            switch (category.Category)
            {
                case TagCategory.Build:
                    // Any tag checked in the build list makes Build true. Example: only
                    // Build_Fence checked gives true; once that is cleared and nothing else is
                    // checked, Build becomes false.
                    var isBuild = category.Tags.Any(x => x.IsChecked);
                    catalog.Unused2.Build = isBuild;
                    break;

                case TagCategory.BuyCatPA:
                    // These two lookups compare Value only, not IsChecked, so they test whether
                    // the marker tag is a member of this category. For the plumbing category the
                    // first is false and the second true; for the OTG category both are false.
                    var isMiscAppliancse = category.Tags.Any(x => x.Value == TagValue.BuyCatPA_MiscAppliance);
                    var isMiscPlumbing = category.Tags.Any(x => x.Value == TagValue.BuyCatPA_MiscPlumbing);
                    // True when at least one tag in this category is checked, whichever it is; the
                    // same result feeds whichever flag the marker selects.
                    var isApplianseTag = category.Tags.Any(x => x.IsChecked);
                    // Example: in the appliances category with only BuyCatPA_Microwave checked,
                    // isMiscAppliancse and isApplianseTag are both true, so Appliances becomes
                    // true and Plumbing is left unchanged.
                    if (isMiscAppliancse)
                        catalog.Unused2.Appliances = isApplianseTag;
                    if (isMiscPlumbing)
                        catalog.Unused2.Plumbing = isApplianseTag;
                    break;

                case TagCategory.BuyCatLD:
                    // Membership tests again: the lights category matches the first, the decor
                    // category the second, and the water objects category matches neither.
                    var isMiscLightning = category.Tags.Any(x => x.Value == TagValue.BuyCatLD_MiscLight);
                    var isMiscDecoration = category.Tags.Any(x => x.Value == TagValue.BuyCatLD_MiscDecoration);
                    // Any checked tag in the category that raised the event; for the decor
                    // category this includes the rug tag itself.
                    var isLightingTag = category.Tags.Any(x => x.IsChecked);
                    if (isMiscLightning)
                        catalog.Unused2.Lights = isLightingTag;
                    if (isMiscDecoration)
                    {
                        // Decorative follows the whole decor list, so it can be true while Rugs is
                        // false, for example with only BuyCatLD_Plant checked.
                        catalog.Unused2.Decorative = isLightingTag;
                        // Rugs is set only on this path, so editing the lights or water categories
                        // never changes it.
                        catalog.Unused2.Rugs = category.Tags.Any(x => x.Value == TagValue.BuyCatLD_Rug && x.IsChecked);
                    }
                    break;

                case TagCategory.BuyCatEE:
                    // Only the electronics category contains the first marker and only the
                    // entertainment category the second; the venue and gameplay effect categories
                    // contain neither and fall through without a write.
                    var isMiscElectronics = category.Tags.Any(x => x.Value == TagValue.BuyCatEE_MiscElectronics);
                    var isMiscEntertainment = category.Tags.Any(x => x.Value == TagValue.BuyCatEE_MiscEntertainment);
                    // Example: in the electronics category with BuyCatEE_Clock checked,
                    // Electronics becomes true and Entertainment is not touched.
                    var isElectronicTag = category.Tags.Any(x => x.IsChecked);
                    if (isMiscElectronics)
                        catalog.Unused2.Electronics = isElectronicTag;
                    if (isMiscEntertainment)
                        catalog.Unused2.Entertainment = isElectronicTag;
                    break;

                case TagCategory.BuyCatSS:
                    // Each BuyCatSS category holds exactly one of these three markers: surfaces
                    // holds MiscSurface, storage holds MiscStorage and comfort holds Bed.
                    var isMiscSurface = category.Tags.Any(x => x.Value == TagValue.BuyCatSS_MiscSurface);
                    var isMiscStorage = category.Tags.Any(x => x.Value == TagValue.BuyCatSS_MiscStorage);
                    // The Bed tag stands in as the comfort marker because the comfort list has no
                    // tag with a misc value. Example: checking BuyCatSS_Sofa alone in that list
                    // sets Comfort to true.
                    var isMiscCustomer = category.Tags.Any(x => x.Value == TagValue.BuyCatSS_Bed);
                    // Shared by all three writes below; only the one whose marker the category
                    // contains is applied.
                    var isSurfaceTag = category.Tags.Any(x => x.IsChecked);
                    if (isMiscSurface)
                        catalog.Unused2.Surfaces = isSurfaceTag;
                    if (isMiscStorage)
                        catalog.Unused2.Storage = isSurfaceTag;
                    if (isMiscCustomer)
                        catalog.Unused2.Comfort = isSurfaceTag;
                    break;

                // Color, Skill, BuyCatMAG and any other TagCategory with no case above leave every
                // Unused2 flag as it was.
                default:
                    break;
            }
        }
    }
}
