namespace SolneNia.Resources {
    public static partial class Strings {
        
        public static string ObjectTooltipTag_SkillCreativity {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillCreativity", Culture);
            }
        }
        
        public static string ObjectTooltipTag_SkillMental {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillMental", Culture);
            }
        }
        
        public static string ObjectTooltipTag_SkillMotor {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillMotor", Culture);
            }
        }
        
        public static string ObjectTooltipTag_SkillSocial {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillSocial", Culture);
            }
        }
        
        public static string ObjectTooltipTag_MiscUncomfortableForAdults {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_MiscUncomfortableForAdults", Culture);
            }
        }
        
        public static string ObjectTooltipTag_MiscToddlerInfantOnly {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_MiscToddlerInfantOnly", Culture);
            }
        }
        
        public static string ObjectTooltipTag_MiscWerewolfOnlyDoor {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_MiscWerewolfOnlyDoor", Culture);
            }
        }
        
        public static string ObjectTooltipTag_MiscToddlerOnly {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_MiscToddlerOnly", Culture);
            }
        }
        
        public static string ObjectTooltipTag_MiscNewbornOnly {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_MiscNewbornOnly", Culture);
            }
        }
        
        public static string ObjectTooltipTag_MiscChildrenOnly {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_MiscChildrenOnly", Culture);
            }
        }
        
        public static string ObjectTooltipTag_MiscInfantOnly {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_MiscInfantOnly", Culture);
            }
        }
        
        public static string ObjectTooltipTag_MiscChildrenToddlerOnly {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_MiscChildrenToddlerOnly", Culture);
            }
        }
        
        public static string ObjectTooltipTag_MiscChildrenToddlerInfantOnly {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_MiscChildrenToddlerInfantOnly", Culture);
            }
        }
        
        public static string ObjectTooltipTag_SkillMovement {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillMovement", Culture);
            }
        }
        
        public static string ObjectTooltipTag_SkillImagination {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillImagination", Culture);
            }
        }
        
        public static string ObjectTooltipTag_SkillCommunication {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillCommunication", Culture);
            }
        }
        
        public static string ObjectTooltipTag_SkillThinking {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillThinking", Culture);
            }
        }
        
        public static string ObjectTooltipTag_SkillPotty {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillPotty", Culture);
            }
        }
        
        public static string ObjectTooltipTag_SkillDogTraining {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillDogTraining", Culture);
            }
        }
        
        public static string ObjectTooltipTag_SkillVet {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillVet", Culture);
            }
        }
        
        public static string ObjectTooltipTag_MiscPetsOnly {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_MiscPetsOnly", Culture);
            }
        }
        
        public static string ObjectTooltipTag_MiscDogsOnly {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_MiscDogsOnly", Culture);
            }
        }
        
        public static string ObjectTooltipTag_MiscCatsOnly {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_MiscCatsOnly", Culture);
            }
        }
        
        public static string ObjectTooltipTag_SkillFlowerArranging {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillFlowerArranging", Culture);
            }
        }
        
        public static string ObjectTooltipTag_OffTheGrid {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_OffTheGrid", Culture);
            }
        }
        
        public static string ObjectTooltipTag_ColumnHeightRestricted {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_ColumnHeightRestricted", Culture);
            }
        }
        
        public static string ObjectTooltipTag_SkillResearchDebate {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillResearchDebate", Culture);
            }
        }
        
        public static string ObjectTooltipTag_SkillRobotics {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillRobotics", Culture);
            }
        }
        
        public static string ObjectTooltipTag_EnvironmentScoreNegative {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_EnvironmentScoreNegative", Culture);
            }
        }
        
        public static string ObjectTooltipTag_EnvironmentScorePositive {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_EnvironmentScorePositive", Culture);
            }
        }
        
        public static string ObjectTooltipTag_LowFireResistance {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_LowFireResistance", Culture);
            }
        }
        
        public static string ObjectTooltipTag_HighFireResistance {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_HighFireResistance", Culture);
            }
        }
        
        public static string ObjectTooltipTag_LowWaterResistance {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_LowWaterResistance", Culture);
            }
        }
        
        public static string ObjectTooltipTag_HighWaterResistance {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_HighWaterResistance", Culture);
            }
        }
        
        public static string ObjectTooltipTag_BillsIncrease {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_BillsIncrease", Culture);
            }
        }
        
        public static string ObjectTooltipTag_BillsDecrease {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_BillsDecrease", Culture);
            }
        }
        
        public static string ObjectTooltipTag_PowerProducer {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_PowerProducer", Culture);
            }
        }
        
        public static string ObjectTooltipTag_PowerConsumer {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_PowerConsumer", Culture);
            }
        }
        
        public static string ObjectTooltipTag_WaterProducer {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_WaterProducer", Culture);
            }
        }
        
        public static string ObjectTooltipTag_WaterConsumer {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_WaterConsumer", Culture);
            }
        }
        
        public static string ObjectTooltipTag_EP09_EcoFootprint_Positive {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_EP09_EcoFootprint_Positive", Culture);
            }
        }
        
        public static string ObjectTooltipTag_EP09_EcoFootprint_Negative {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_EP09_EcoFootprint_Negative", Culture);
            }
        }
        
        public static string ObjectTooltipTag_EP02_SkillDance {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_EP02_SkillDance", Culture);
            }
        }
        
        public static string ObjectTooltipTag_SkillPsychic {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillPsychic", Culture);
            }
        }
        
        public static string ObjectTooltipTag_SkillWellness {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillWellness", Culture);
            }
        }
        
        public static string ObjectTooltipTag_SkillDJ {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillDJ", Culture);
            }
        }
        
        public static string ObjectTooltipTag_SkillDance {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillDance", Culture);
            }
        }
        
        public static string ObjectTooltipTag_SkillPipeOrgan {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillPipeOrgan", Culture);
            }
        }
        
        public static string ObjectTooltipTag_SkillArchaeology {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillArchaeology", Culture);
            }
        }
        
        public static string ObjectTooltipTag_SkillSinging {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillSinging", Culture);
            }
        }
        
        public static string ObjectTooltipTag_SkillActing {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillActing", Culture);
            }
        }
        
        public static string ObjectTooltipTag_SkillAgility {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillAgility", Culture);
            }
        }
        
        public static string ObjectTooltipTag_SkillEquestrian {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillEquestrian", Culture);
            }
        }
        
        public static string ObjectTooltipTag_SkillJumping {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillJumping", Culture);
            }
        }
        
        public static string ObjectTooltipTag_SkillNectarMaking {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillNectarMaking", Culture);
            }
        }
        
        public static string ObjectTooltipTag_EcoFootprint_Positive {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_EcoFootprint_Positive", Culture);
            }
        }
        
        public static string ObjectTooltipTag_EcoFootprint_Negative {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_EcoFootprint_Negative", Culture);
            }
        }
        
        public static string editor_object_tooltip_notes {
            get {
                return ResourceManager.GetString("editor_object_tooltip_notes", Culture);
            }
        }
        
        public static string cas_tuning_add_custom {
            get {
                return ResourceManager.GetString("cas_tuning_add_custom", Culture);
            }
        }
        
        public static string tuning_descriptions {
            get {
                return ResourceManager.GetString("tuning_descriptions", Culture);
            }
        }
        
        public static string editor_rename {
            get {
                return ResourceManager.GetString("editor_rename", Culture);
            }
        }
        
        public static string buycat_water_objects {
            get {
                return ResourceManager.GetString("buycat_water_objects", Culture);
            }
        }
        
        public static string tag_bb_wo_attractors_build {
            get {
                return ResourceManager.GetString("tag_bb_wo_attractors_build", Culture);
            }
        }
        
        public static string tag_bb_wo_attractors_function {
            get {
                return ResourceManager.GetString("tag_bb_wo_attractors_function", Culture);
            }
        }
        
        public static string tag_bb_wo_fountain_decorations_build {
            get {
                return ResourceManager.GetString("tag_bb_wo_fountain_decorations_build", Culture);
            }
        }
        
        public static string tag_bb_wo_fountain_decorations_function {
            get {
                return ResourceManager.GetString("tag_bb_wo_fountain_decorations_function", Culture);
            }
        }
        
        public static string tag_bb_wo_pond_items {
            get {
                return ResourceManager.GetString("tag_bb_wo_pond_items", Culture);
            }
        }
        
        public static string tag_bb_wo_pool_objects_build {
            get {
                return ResourceManager.GetString("tag_bb_wo_pool_objects_build", Culture);
            }
        }
        
        public static string tag_bb_wo_pool_objects_func {
            get {
                return ResourceManager.GetString("tag_bb_wo_pool_objects_func", Culture);
            }
        }
        
        public static string tag_build_pool_styles_build {
            get {
                return ResourceManager.GetString("tag_build_pool_styles_build", Culture);
            }
        }
        
        public static string tag_build_pool_styles_func {
            get {
                return ResourceManager.GetString("tag_build_pool_styles_func", Culture);
            }
        }
        
        public static string tag_build_water_styles_build {
            get {
                return ResourceManager.GetString("tag_build_water_styles_build", Culture);
            }
        }
        
        public static string tag_build_water_styles_func {
            get {
                return ResourceManager.GetString("tag_build_water_styles_func", Culture);
            }
        }
        
        public static string blender_checking_version {
            get {
                return ResourceManager.GetString("blender_checking_version", Culture);
            }
        }
        
        public static string blender_version_incompatible {
            get {
                return ResourceManager.GetString("blender_version_incompatible", Culture);
            }
        }
        
        public static string cas_tag_style {
            get {
                return ResourceManager.GetString("cas_tag_style", Culture);
            }
        }
        
        public static string tag_style_arts_quarter {
            get {
                return ResourceManager.GetString("tag_style_arts_quarter", Culture);
            }
        }
        
        public static string tag_style_bohemian {
            get {
                return ResourceManager.GetString("tag_style_bohemian", Culture);
            }
        }
        
        public static string tag_style_business {
            get {
                return ResourceManager.GetString("tag_style_business", Culture);
            }
        }
        
        public static string tag_style_bhm {
            get {
                return ResourceManager.GetString("tag_style_bhm", Culture);
            }
        }
        
        public static string tag_style_anniversary21 {
            get {
                return ResourceManager.GetString("tag_style_anniversary21", Culture);
            }
        }
        
        public static string tag_style_mac {
            get {
                return ResourceManager.GetString("tag_style_mac", Culture);
            }
        }
        
        public static string tag_style_depop {
            get {
                return ResourceManager.GetString("tag_style_depop", Culture);
            }
        }
        
        public static string tag_style_designedby {
            get {
                return ResourceManager.GetString("tag_style_designedby", Culture);
            }
        }
        
        public static string tag_style_classics {
            get {
                return ResourceManager.GetString("tag_style_classics", Culture);
            }
        }
        
        public static string tag_style_country {
            get {
                return ResourceManager.GetString("tag_style_country", Culture);
            }
        }
        
        public static string tag_style_fashion_district {
            get {
                return ResourceManager.GetString("tag_style_fashion_district", Culture);
            }
        }
        
        public static string tag_style_festival_dark {
            get {
                return ResourceManager.GetString("tag_style_festival_dark", Culture);
            }
        }
        
        public static string tag_style_festival_food {
            get {
                return ResourceManager.GetString("tag_style_festival_food", Culture);
            }
        }
        
        public static string tag_style_festival_light {
            get {
                return ResourceManager.GetString("tag_style_festival_light", Culture);
            }
        }
        
        public static string tag_style_festival_nerd {
            get {
                return ResourceManager.GetString("tag_style_festival_nerd", Culture);
            }
        }
        
        public static string tag_style_festival_romance {
            get {
                return ResourceManager.GetString("tag_style_festival_romance", Culture);
            }
        }
        
        public static string tag_style_formal_modern {
            get {
                return ResourceManager.GetString("tag_style_formal_modern", Culture);
            }
        }
        
        public static string tag_style_formal_trendy {
            get {
                return ResourceManager.GetString("tag_style_formal_trendy", Culture);
            }
        }
        
        public static string tag_style_gen_city_sleek {
            get {
                return ResourceManager.GetString("tag_style_gen_city_sleek", Culture);
            }
        }
        
        public static string tag_style_gen_contemporary_basic {
            get {
                return ResourceManager.GetString("tag_style_gen_contemporary_basic", Culture);
            }
        }
        
        public static string tag_style_gen_contemporary_designer {
            get {
                return ResourceManager.GetString("tag_style_gen_contemporary_designer", Culture);
            }
        }
        
        public static string tag_style_gen_outdoor_explorer {
            get {
                return ResourceManager.GetString("tag_style_gen_outdoor_explorer", Culture);
            }
        }
        
        public static string tag_style_gen_party_trendy {
            get {
                return ResourceManager.GetString("tag_style_gen_party_trendy", Culture);
            }
        }
        
        public static string tag_style_gen_polished {
            get {
                return ResourceManager.GetString("tag_style_gen_polished", Culture);
            }
        }
        
        public static string tag_style_gen_preppy {
            get {
                return ResourceManager.GetString("tag_style_gen_preppy", Culture);
            }
        }
        
        public static string tag_style_gen_romantic {
            get {
                return ResourceManager.GetString("tag_style_gen_romantic", Culture);
            }
        }
        
        public static string tag_style_gen_summer {
            get {
                return ResourceManager.GetString("tag_style_gen_summer", Culture);
            }
        }
        
        public static string tag_style_glamping {
            get {
                return ResourceManager.GetString("tag_style_glamping", Culture);
            }
        }
        
        public static string tag_style_goth_rock_punk {
            get {
                return ResourceManager.GetString("tag_style_goth_rock_punk", Culture);
            }
        }
        
        public static string tag_style_hipster {
            get {
                return ResourceManager.GetString("tag_style_hipster", Culture);
            }
        }
        
        public static string tag_style_islander {
            get {
                return ResourceManager.GetString("tag_style_islander", Culture);
            }
        }
        
        public static string tag_style_japanese_contemporary {
            get {
                return ResourceManager.GetString("tag_style_japanese_contemporary", Culture);
            }
        }
        
        public static string tag_style_jungle {
            get {
                return ResourceManager.GetString("tag_style_jungle", Culture);
            }
        }
        
        public static string tag_style_professor_good {
            get {
                return ResourceManager.GetString("tag_style_professor_good", Culture);
            }
        }
        
        public static string tag_style_professor_grumpy {
            get {
                return ResourceManager.GetString("tag_style_professor_grumpy", Culture);
            }
        }
        
        public static string tag_style_professor_hip {
            get {
                return ResourceManager.GetString("tag_style_professor_hip", Culture);
            }
        }
        
        public static string tag_style_professor_smart {
            get {
                return ResourceManager.GetString("tag_style_professor_smart", Culture);
            }
        }
        
        public static string tag_style_seasonal_fall {
            get {
                return ResourceManager.GetString("tag_style_seasonal_fall", Culture);
            }
        }
        
        public static string tag_style_seasonal_spring {
            get {
                return ResourceManager.GetString("tag_style_seasonal_spring", Culture);
            }
        }
        
        public static string tag_style_seasonal_summer {
            get {
                return ResourceManager.GetString("tag_style_seasonal_summer", Culture);
            }
        }
        
        public static string tag_style_seasonal_winter {
            get {
                return ResourceManager.GetString("tag_style_seasonal_winter", Culture);
            }
        }
        
        public static string tag_style_spice_market {
            get {
                return ResourceManager.GetString("tag_style_spice_market", Culture);
            }
        }
        
        public static string tag_style_street {
            get {
                return ResourceManager.GetString("tag_style_street", Culture);
            }
        }
        
        public static string tag_style_vampire {
            get {
                return ResourceManager.GetString("tag_style_vampire", Culture);
            }
        }
        
        public static string tag_style_vampire_archetype_dracula {
            get {
                return ResourceManager.GetString("tag_style_vampire_archetype_dracula", Culture);
            }
        }
        
        public static string tag_style_vampire_archetype_modern {
            get {
                return ResourceManager.GetString("tag_style_vampire_archetype_modern", Culture);
            }
        }
        
        public static string tag_style_vampire_archetype_nosferatu {
            get {
                return ResourceManager.GetString("tag_style_vampire_archetype_nosferatu", Culture);
            }
        }
        
        public static string tag_style_vampire_archetype_punk {
            get {
                return ResourceManager.GetString("tag_style_vampire_archetype_punk", Culture);
            }
        }
        
        public static string tag_style_vampire_archetype_victorian {
            get {
                return ResourceManager.GetString("tag_style_vampire_archetype_victorian", Culture);
            }
        }
        
        public static string tag_style_vampire_walkby_modern {
            get {
                return ResourceManager.GetString("tag_style_vampire_walkby_modern", Culture);
            }
        }
        
        public static string tag_style_vampire_walkby_nosferatu {
            get {
                return ResourceManager.GetString("tag_style_vampire_walkby_nosferatu", Culture);
            }
        }
        
        public static string tag_style_vampire_walkby_punk {
            get {
                return ResourceManager.GetString("tag_style_vampire_walkby_punk", Culture);
            }
        }
        
        public static string tag_style_vampire_walkby_victorian {
            get {
                return ResourceManager.GetString("tag_style_vampire_walkby_victorian", Culture);
            }
        }
        
        public static string tag_style_native_american {
            get {
                return ResourceManager.GetString("tag_style_native_american", Culture);
            }
        }
        
        public static string tag_style_sea {
            get {
                return ResourceManager.GetString("tag_style_sea", Culture);
            }
        }
        
        public static string clone_filter_buy_category {
            get {
                return ResourceManager.GetString("clone_filter_buy_category", Culture);
            }
        }
        
        public static string Modding_CopyThumbnailToOppositeGenderPackageCommand {
            get {
                return ResourceManager.GetString("Modding_CopyThumbnailToOppositeGenderPackageCommand", Culture);
            }
        }
        
        public static string Modding_CopyThumbnailToOppositeGenderPackageCommand_NoResults {
            get {
                return ResourceManager.GetString("Modding_CopyThumbnailToOppositeGenderPackageCommand_NoResults", Culture);
            }
        }
        
        public static string Modding_CopyThumbnailToOppositeGenderPackageCommand_Results {
            get {
                return ResourceManager.GetString("Modding_CopyThumbnailToOppositeGenderPackageCommand_Results", Culture);
            }
        }
        
        public static string Validation_InvalidNumberRange {
            get {
                return ResourceManager.GetString("Validation_InvalidNumberRange", Culture);
            }
        }
        
        public static string Validation_InvalidDecimalValue {
            get {
                return ResourceManager.GetString("Validation_InvalidDecimalValue", Culture);
            }
        }
        
        public static string tool_cleanup_unused_textures_cas {
            get {
                return ResourceManager.GetString("tool_cleanup_unused_textures_cas", Culture);
            }
        }
        
        public static string tool_cleanup_unused_textures_none_fuond {
            get {
                return ResourceManager.GetString("tool_cleanup_unused_textures_none_fuond", Culture);
            }
        }
        
        public static string BatchEdit {
            get {
                return ResourceManager.GetString("BatchEdit", Culture);
            }
        }
        
        public static string BatchEdit_ChangeCASDisplayIndex {
            get {
                return ResourceManager.GetString("BatchEdit_ChangeCASDisplayIndex", Culture);
            }
        }
        
        public static string BatchEdit_ChangeCASDisplayIndexAlphabetical {
            get {
                return ResourceManager.GetString("BatchEdit_ChangeCASDisplayIndexAlphabetical", Culture);
            }
        }
        
        public static string BatchEdit_ChangeCASDisplayIndex_Prompt {
            get {
                return ResourceManager.GetString("BatchEdit_ChangeCASDisplayIndex_Prompt", Culture);
            }
        }
        
        public static string Error_RequiresSubfolderOfMods {
            get {
                return ResourceManager.GetString("Error_RequiresSubfolderOfMods", Culture);
            }
        }
        
        public static string cas_tag_breed {
            get {
                return ResourceManager.GetString("cas_tag_breed", Culture);
            }
        }
        
        public static string cas_tag_breed_horse_akhal_teke {
            get {
                return ResourceManager.GetString("cas_tag_breed_horse_akhal_teke", Culture);
            }
        }
        
        public static string cas_tag_breed_horse_american_quarter_horse {
            get {
                return ResourceManager.GetString("cas_tag_breed_horse_american_quarter_horse", Culture);
            }
        }
        
        public static string cas_tag_breed_horse_american_saddlebred {
            get {
                return ResourceManager.GetString("cas_tag_breed_horse_american_saddlebred", Culture);
            }
        }
        
        public static string cas_tag_breed_horse_american_standardbred {
            get {
                return ResourceManager.GetString("cas_tag_breed_horse_american_standardbred", Culture);
            }
        }
        
        public static string cas_tag_breed_horse_andalusian {
            get {
                return ResourceManager.GetString("cas_tag_breed_horse_andalusian", Culture);
            }
        }
        
        public static string cas_tag_breed_horse_anglo_arab {
            get {
                return ResourceManager.GetString("cas_tag_breed_horse_anglo_arab", Culture);
            }
        }
        
        public static string cas_tag_breed_horse_appaloosa {
            get {
                return ResourceManager.GetString("cas_tag_breed_horse_appaloosa", Culture);
            }
        }
        
        public static string cas_tag_breed_horse_arabian {
            get {
                return ResourceManager.GetString("cas_tag_breed_horse_arabian", Culture);
            }
        }
        
        public static string cas_tag_breed_horse_australian_stock_horse {
            get {
                return ResourceManager.GetString("cas_tag_breed_horse_australian_stock_horse", Culture);
            }
        }
        
        public static string cas_tag_breed_horse_barb {
            get {
                return ResourceManager.GetString("cas_tag_breed_horse_barb", Culture);
            }
        }
        
        public static string cas_tag_breed_horse_clydesdale {
            get {
                return ResourceManager.GetString("cas_tag_breed_horse_clydesdale", Culture);
            }
        }
        
        public static string cas_tag_breed_horse_colorado_ranger {
            get {
                return ResourceManager.GetString("cas_tag_breed_horse_colorado_ranger", Culture);
            }
        }
        
        public static string cas_tag_breed_horse_dutch_warmblood {
            get {
                return ResourceManager.GetString("cas_tag_breed_horse_dutch_warmblood", Culture);
            }
        }
        
        public static string cas_tag_breed_horse_friesan {
            get {
                return ResourceManager.GetString("cas_tag_breed_horse_friesan", Culture);
            }
        }
        
        public static string cas_tag_breed_horse_gelderlander {
            get {
                return ResourceManager.GetString("cas_tag_breed_horse_gelderlander", Culture);
            }
        }
        
        public static string cas_tag_breed_horse_gypsy_vanner {
            get {
                return ResourceManager.GetString("cas_tag_breed_horse_gypsy_vanner", Culture);
            }
        }
        
        public static string cas_tag_breed_horse_hanoverian {
            get {
                return ResourceManager.GetString("cas_tag_breed_horse_hanoverian", Culture);
            }
        }
        
        public static string cas_tag_breed_horse_holsteiner {
            get {
                return ResourceManager.GetString("cas_tag_breed_horse_holsteiner", Culture);
            }
        }
        
        public static string cas_tag_breed_horse_irish_draght {
            get {
                return ResourceManager.GetString("cas_tag_breed_horse_irish_draght", Culture);
            }
        }
        
        public static string cas_tag_breed_horse_lipizzaner {
            get {
                return ResourceManager.GetString("cas_tag_breed_horse_lipizzaner", Culture);
            }
        }
        
        public static string cas_tag_breed_horse_lusitano {
            get {
                return ResourceManager.GetString("cas_tag_breed_horse_lusitano", Culture);
            }
        }
        
        public static string cas_tag_breed_horse_missouri_fox_trotter {
            get {
                return ResourceManager.GetString("cas_tag_breed_horse_missouri_fox_trotter", Culture);
            }
        }
        
        public static string cas_tag_breed_horse_mixed {
            get {
                return ResourceManager.GetString("cas_tag_breed_horse_mixed", Culture);
            }
        }
        
        public static string cas_tag_breed_horse_morgan {
            get {
                return ResourceManager.GetString("cas_tag_breed_horse_morgan", Culture);
            }
        }
        
        public static string cas_tag_breed_horse_mustang {
            get {
                return ResourceManager.GetString("cas_tag_breed_horse_mustang", Culture);
            }
        }
        
        public static string cas_tag_breed_horse_nez_perce {
            get {
                return ResourceManager.GetString("cas_tag_breed_horse_nez_perce", Culture);
            }
        }
        
        public static string cas_tag_breed_horse_nokota {
            get {
                return ResourceManager.GetString("cas_tag_breed_horse_nokota", Culture);
            }
        }
        
        public static string cas_tag_breed_horse_paint {
            get {
                return ResourceManager.GetString("cas_tag_breed_horse_paint", Culture);
            }
        }
        
        public static string cas_tag_breed_horse_palomino {
            get {
                return ResourceManager.GetString("cas_tag_breed_horse_palomino", Culture);
            }
        }
        
        public static string cas_tag_breed_horse_percheron {
            get {
                return ResourceManager.GetString("cas_tag_breed_horse_percheron", Culture);
            }
        }
        
        public static string cas_tag_breed_horse_sellefrancais {
            get {
                return ResourceManager.GetString("cas_tag_breed_horse_sellefrancais", Culture);
            }
        }
        
        public static string cas_tag_breed_horse_shire {
            get {
                return ResourceManager.GetString("cas_tag_breed_horse_shire", Culture);
            }
        }
        
        public static string cas_tag_breed_horse_tennessee_walker {
            get {
                return ResourceManager.GetString("cas_tag_breed_horse_tennessee_walker", Culture);
            }
        }
        
        public static string cas_tag_breed_horse_thoroughbred {
            get {
                return ResourceManager.GetString("cas_tag_breed_horse_thoroughbred", Culture);
            }
        }
        
        public static string cas_tag_breed_horse_trakehner {
            get {
                return ResourceManager.GetString("cas_tag_breed_horse_trakehner", Culture);
            }
        }
        
        public static string cas_tag_breed_horse_welsh_cob {
            get {
                return ResourceManager.GetString("cas_tag_breed_horse_welsh_cob", Culture);
            }
        }
        
        public static string cheatcode_moved_menu {
            get {
                return ResourceManager.GetString("cheatcode_moved_menu", Culture);
            }
        }
        
        public static string menu_tools_generate_list {
            get {
                return ResourceManager.GetString("menu_tools_generate_list", Culture);
            }
        }
        
        public static string menu_tools_generate_list_icons {
            get {
                return ResourceManager.GetString("menu_tools_generate_list_icons", Culture);
            }
        }
        
        public static string menu_tools_generate_list_animations {
            get {
                return ResourceManager.GetString("menu_tools_generate_list_animations", Culture);
            }
        }
        
        public static string menu_tools_generate_list_vfx {
            get {
                return ResourceManager.GetString("menu_tools_generate_list_vfx", Culture);
            }
        }
        
        public static string menu_tools_generate_list_sounds {
            get {
                return ResourceManager.GetString("menu_tools_generate_list_sounds", Culture);
            }
        }
        
        public static string menu_tools_cc_misc_find_resouce {
            get {
                return ResourceManager.GetString("menu_tools_cc_misc_find_resouce", Culture);
            }
        }
        
        public static string menu_tools_package {
            get {
                return ResourceManager.GetString("menu_tools_package", Culture);
            }
        }
        
        public static string menu_tools_cc_misc_find_slot_unsupported {
            get {
                return ResourceManager.GetString("menu_tools_cc_misc_find_slot_unsupported", Culture);
            }
        }
        
        public static string menu_tools_generate_list_object_tuning {
            get {
                return ResourceManager.GetString("menu_tools_generate_list_object_tuning", Culture);
            }
        }
        
        public static string BatchFix_AllowCC {
            get {
                return ResourceManager.GetString("BatchFix_AllowCC", Culture);
            }
        }
        
        public static string BatchFix_DisallowCC {
            get {
                return ResourceManager.GetString("BatchFix_DisallowCC", Culture);
            }
        }
        
        public static string BatchFix_AllowCC_Occults {
            get {
                return ResourceManager.GetString("BatchFix_AllowCC_Occults", Culture);
            }
        }
        
        public static string BatchFix_DisallowCC_Occults {
            get {
                return ResourceManager.GetString("BatchFix_DisallowCC_Occults", Culture);
            }
        }
        
        public static string Tools_BrowseGameContent {
            get {
                return ResourceManager.GetString("Tools_BrowseGameContent", Culture);
            }
        }
        
        public static string BatchFix_DX11Image {
            get {
                return ResourceManager.GetString("BatchFix_DX11Image", Culture);
            }
        }
        
        public static string BatchFix_DX11Image_Warning {
            get {
                return ResourceManager.GetString("BatchFix_DX11Image_Warning", Culture);
            }
        }
        
        public static string menu_tools_browse_game_content {
            get {
                return ResourceManager.GetString("menu_tools_browse_game_content", Culture);
            }
        }
        
        public static string menu_tools_browse_game_content_objects {
            get {
                return ResourceManager.GetString("menu_tools_browse_game_content_objects", Culture);
            }
        }
        
        public static string menu_tools_browse_game_content_build {
            get {
                return ResourceManager.GetString("menu_tools_browse_game_content_build", Culture);
            }
        }
        
        public static string BatchFix_ToddlerPresetPatchBugs {
            get {
                return ResourceManager.GetString("BatchFix_ToddlerPresetPatchBugs", Culture);
            }
        }
    }
}
