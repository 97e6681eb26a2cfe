namespace SolneNia.Resources {
    
    
    public static partial class Strings {
        
        public static string PackID_GP05_Parenthood {
            get {
                return ResourceManager.GetString("PackID_GP05_Parenthood", Culture);
            }
        }
        
        public static string PackID_GP06_JungleAdventure {
            get {
                return ResourceManager.GetString("PackID_GP06_JungleAdventure", Culture);
            }
        }
        
        public static string PackID_SP01_LuxuryParty {
            get {
                return ResourceManager.GetString("PackID_SP01_LuxuryParty", Culture);
            }
        }
        
        public static string PackID_SP02_PerfectPatio {
            get {
                return ResourceManager.GetString("PackID_SP02_PerfectPatio", Culture);
            }
        }
        
        public static string PackID_SP03_CoolKitchen {
            get {
                return ResourceManager.GetString("PackID_SP03_CoolKitchen", Culture);
            }
        }
        
        public static string PackID_SP04_Spooky {
            get {
                return ResourceManager.GetString("PackID_SP04_Spooky", Culture);
            }
        }
        
        public static string PackID_SP05_MovieHangout {
            get {
                return ResourceManager.GetString("PackID_SP05_MovieHangout", Culture);
            }
        }
        
        public static string PackID_SP06_RomanticGarden {
            get {
                return ResourceManager.GetString("PackID_SP06_RomanticGarden", Culture);
            }
        }
        
        public static string PackID_SP07_KidsRoom {
            get {
                return ResourceManager.GetString("PackID_SP07_KidsRoom", Culture);
            }
        }
        
        public static string PackID_SP08_Backyard {
            get {
                return ResourceManager.GetString("PackID_SP08_Backyard", Culture);
            }
        }
        
        public static string PackID_SP09_VintageGlamour {
            get {
                return ResourceManager.GetString("PackID_SP09_VintageGlamour", Culture);
            }
        }
        
        public static string PackID_SP10_BowlingNight {
            get {
                return ResourceManager.GetString("PackID_SP10_BowlingNight", Culture);
            }
        }
        
        public static string PackID_SP11_Fitness {
            get {
                return ResourceManager.GetString("PackID_SP11_Fitness", Culture);
            }
        }
        
        public static string PackID_SP12_Toddlers {
            get {
                return ResourceManager.GetString("PackID_SP12_Toddlers", Culture);
            }
        }
        
        public static string PackID_SP13_LaundryDay {
            get {
                return ResourceManager.GetString("PackID_SP13_LaundryDay", Culture);
            }
        }
        
        public static string PackID_SP15_Moschino {
            get {
                return ResourceManager.GetString("PackID_SP15_Moschino", Culture);
            }
        }
        
        public static string PackID_SP16_TinyLiving {
            get {
                return ResourceManager.GetString("PackID_SP16_TinyLiving", Culture);
            }
        }
        
        public static string PackID_SP17_NiftyKnitting {
            get {
                return ResourceManager.GetString("PackID_SP17_NiftyKnitting", Culture);
            }
        }
        
        public static string PackID_SP18_Paranormal {
            get {
                return ResourceManager.GetString("PackID_SP18_Paranormal", Culture);
            }
        }
        
        public static string PackID_SP20_ThrowbackFitKit {
            get {
                return ResourceManager.GetString("PackID_SP20_ThrowbackFitKit", Culture);
            }
        }
        
        public static string PackID_SP21_CountryKitchenKit {
            get {
                return ResourceManager.GetString("PackID_SP21_CountryKitchenKit", Culture);
            }
        }
        
        public static string PackID_SP22_BustTheDustKit {
            get {
                return ResourceManager.GetString("PackID_SP22_BustTheDustKit", Culture);
            }
        }
        
        public static string PackID_SP23_CourtyardOasisKit {
            get {
                return ResourceManager.GetString("PackID_SP23_CourtyardOasisKit", Culture);
            }
        }
        
        public static string PackID_SP24_FashionStreetKit {
            get {
                return ResourceManager.GetString("PackID_SP24_FashionStreetKit", Culture);
            }
        }
        
        public static string PackID_SP25_IndustrialLoftKit {
            get {
                return ResourceManager.GetString("PackID_SP25_IndustrialLoftKit", Culture);
            }
        }
        
        public static string PackID_SP26_IncheonArrivalsKit {
            get {
                return ResourceManager.GetString("PackID_SP26_IncheonArrivalsKit", Culture);
            }
        }
        
        public static string PackID_SP28_ModernMenswear {
            get {
                return ResourceManager.GetString("PackID_SP28_ModernMenswear", Culture);
            }
        }
        
        public static string PackID_SP29_BloomingRoomsKit {
            get {
                return ResourceManager.GetString("PackID_SP29_BloomingRoomsKit", Culture);
            }
        }
        
        public static string PackID_SP30_CarnavalStreetwear {
            get {
                return ResourceManager.GetString("PackID_SP30_CarnavalStreetwear", Culture);
            }
        }
        
        public static string PackID_SP31_DecorToTheMax {
            get {
                return ResourceManager.GetString("PackID_SP31_DecorToTheMax", Culture);
            }
        }
        
        public static string PackID_SP32_MoonlightChic {
            get {
                return ResourceManager.GetString("PackID_SP32_MoonlightChic", Culture);
            }
        }
        
        public static string PackID_SP33_LittleCampers {
            get {
                return ResourceManager.GetString("PackID_SP33_LittleCampers", Culture);
            }
        }
        
        public static string PackID_SP34_FirstFits {
            get {
                return ResourceManager.GetString("PackID_SP34_FirstFits", Culture);
            }
        }
        
        public static string PackID_SP35_DesertLuxe {
            get {
                return ResourceManager.GetString("PackID_SP35_DesertLuxe", Culture);
            }
        }
        
        public static string PackID_SP36_PastelPop {
            get {
                return ResourceManager.GetString("PackID_SP36_PastelPop", Culture);
            }
        }
        
        public static string PackID_SP37_EverydayClutter {
            get {
                return ResourceManager.GetString("PackID_SP37_EverydayClutter", Culture);
            }
        }
        
        public static string PackID_SP38_SimtimatesCollection {
            get {
                return ResourceManager.GetString("PackID_SP38_SimtimatesCollection", Culture);
            }
        }
        
        public static string PackID_SP39_BathroomClutter {
            get {
                return ResourceManager.GetString("PackID_SP39_BathroomClutter", Culture);
            }
        }
        
        public static string PackID_SP40_GreenhouseHaven {
            get {
                return ResourceManager.GetString("PackID_SP40_GreenhouseHaven", Culture);
            }
        }
        
        public static string PackID_SP41_BasementTreasures {
            get {
                return ResourceManager.GetString("PackID_SP41_BasementTreasures", Culture);
            }
        }
        
        public static string PackID_SP42_GrungeRevival {
            get {
                return ResourceManager.GetString("PackID_SP42_GrungeRevival", Culture);
            }
        }
        
        public static string PackID_SP43_BookNook {
            get {
                return ResourceManager.GetString("PackID_SP43_BookNook", Culture);
            }
        }
        
        public static string PackID_SP44_PoolsideSplash {
            get {
                return ResourceManager.GetString("PackID_SP44_PoolsideSplash", Culture);
            }
        }
        
        public static string PackID_SP45_ModernLuxe {
            get {
                return ResourceManager.GetString("PackID_SP45_ModernLuxe", Culture);
            }
        }
        
        public static string PackID_SP46_HomeChefHustle {
            get {
                return ResourceManager.GetString("PackID_SP46_HomeChefHustle", Culture);
            }
        }
        
        public static string PackID_SP47_CastleEstate {
            get {
                return ResourceManager.GetString("PackID_SP47_CastleEstate", Culture);
            }
        }
        
        public static string PackID_SP48_GothGalore {
            get {
                return ResourceManager.GetString("PackID_SP48_GothGalore", Culture);
            }
        }
        
        public static string PackID_SP49_CrystalCreations {
            get {
                return ResourceManager.GetString("PackID_SP49_CrystalCreations", Culture);
            }
        }
        
        public static string PackID_SP50_UrbanHomage {
            get {
                return ResourceManager.GetString("PackID_SP50_UrbanHomage", Culture);
            }
        }
        
        public static string PackID_SP51_PartyEssentials {
            get {
                return ResourceManager.GetString("PackID_SP51_PartyEssentials", Culture);
            }
        }
        
        public static string PackID_SP52_RivieraRetreat {
            get {
                return ResourceManager.GetString("PackID_SP52_RivieraRetreat", Culture);
            }
        }
        
        public static string PackID_SP53_CozyBistro {
            get {
                return ResourceManager.GetString("PackID_SP53_CozyBistro", Culture);
            }
        }
        
        public static string Species_Cat {
            get {
                return ResourceManager.GetString("Species_Cat", Culture);
            }
        }
        
        public static string Species_Human {
            get {
                return ResourceManager.GetString("Species_Human", Culture);
            }
        }
        
        public static string Species_LargeDog {
            get {
                return ResourceManager.GetString("Species_LargeDog", Culture);
            }
        }
        
        public static string Species_None {
            get {
                return ResourceManager.GetString("Species_None", Culture);
            }
        }
        
        public static string Species_SmallDog {
            get {
                return ResourceManager.GetString("Species_SmallDog", Culture);
            }
        }

        public static string Species_Fox {
            get {
                return ResourceManager.GetString("Species_Fox", Culture);
            }
        }

        public static string Species_Horse {
            get {
                return ResourceManager.GetString("Species_Horse", Culture);
            }
        }

        public static string clone_filter_content {
            get {
                return ResourceManager.GetString("clone_filter_content", Culture);
            }
        }
        
        public static string clone_filter_game_pack {
            get {
                return ResourceManager.GetString("clone_filter_game_pack", Culture);
            }
        }
        
        public static string clone_filter_mesh_groups {
            get {
                return ResourceManager.GetString("clone_filter_mesh_groups", Culture);
            }
        }
        
        public static string clone_filter_show_debug {
            get {
                return ResourceManager.GetString("clone_filter_show_debug", Culture);
            }
        }
        
        public static string clone_filter_build_type {
            get {
                return ResourceManager.GetString("clone_filter_build_type", Culture);
            }
        }
        
        public static string clone_filter_content_custom {
            get {
                return ResourceManager.GetString("clone_filter_content_custom", Culture);
            }
        }
        
        public static string clone_filter_content_game {
            get {
                return ResourceManager.GetString("clone_filter_content_game", Culture);
            }
        }
        
        public static string clone_filter_hidden_items {
            get {
                return ResourceManager.GetString("clone_filter_hidden_items", Culture);
            }
        }
        
        public static string BatchFix_AddMonsterUnderSingleBeds {
            get {
                return ResourceManager.GetString("BatchFix_AddMonsterUnderSingleBeds", Culture);
            }
        }
        
        public static string BatchFix_AllGenderCASCheatCode {
            get {
                return ResourceManager.GetString("BatchFix_AllGenderCASCheatCode", Culture);
            }
        }

        public static string BatchFix_AllowCCForAliensBatchFix {
            get {
                return ResourceManager.GetString("BatchFix_AllowCCForAliensBatchFix", Culture);
            }
        }

        public static string BatchFix_AllowCCForVampiresBatchFix {
            get {
                return ResourceManager.GetString("BatchFix_AllowCCForVampiresBatchFix", Culture);
            }
        }

        public static string BatchFix_AllowCCForWerewolvesBatchFix {
            get {
                return ResourceManager.GetString("BatchFix_AllowCCForWerewolvesBatchFix", Culture);
            }
        }

        public static string BatchFix_AllowCCForMermaidsBatchFix {
            get {
                return ResourceManager.GetString("BatchFix_AllowCCForMermaidsBatchFix", Culture);
            }
        }

        public static string BatchFix_AllowCCForSpellcastersBatchFix {
            get {
                return ResourceManager.GetString("BatchFix_AllowCCForSpellcastersBatchFix", Culture);
            }
        }

        public static string BatchFix_AllowForRandomCheatCode {
            get {
                return ResourceManager.GetString("BatchFix_AllowForRandomCheatCode", Culture);
            }
        }
        
        public static string BatchFix_DeleteCCThumbs {
            get {
                return ResourceManager.GetString("BatchFix_DeleteCCThumbs", Culture);
            }
        }
        
        public static string BatchFix_DisallowForRandomCheatCode {
            get {
                return ResourceManager.GetString("BatchFix_DisallowForRandomCheatCode", Culture);
            }
        }

        public static string BatchFix_DishwashersForAllCheatCode {
            get {
                return ResourceManager.GetString("BatchFix_DishwashersForAllCheatCode", Culture);
            }
        }
        
        public static string BatchFix_FixLightTuningIdBatchFix {
            get {
                return ResourceManager.GetString("BatchFix_FixLightTuningIdBatchFix", Culture);
            }
        }
        
        public static string BatchFix_FixMirrorTuningBatchFix {
            get {
                return ResourceManager.GetString("BatchFix_FixMirrorTuningBatchFix", Culture);
            }
        }
        
        public static string BatchFix_FixMissingMeshGroupsBatchFix {
            get {
                return ResourceManager.GetString("BatchFix_FixMissingMeshGroupsBatchFix", Culture);
            }
        }

        public static string BatchFix_FixPetPatchObjects {
            get {
                return ResourceManager.GetString("BatchFix_FixPetPatchObjects", Culture);
            }
        }

        public static string BatchFix_FixPetsPatchGlassHair {
            get {
                return ResourceManager.GetString("BatchFix_FixPetsPatchGlassHair", Culture);
            }
        }
        
        public static string BatchFix_FixIslandAdventuresBathtubs {
            get {
                return ResourceManager.GetString("BatchFix_FixIslandAdventuresBathtubs", Culture);
            }
        }

        public static string BatchFix_FixDiscoverUniversityShowerWoohooSlots {
            get {
                return ResourceManager.GetString("BatchFix_FixDiscoverUniversityShowerWoohooSlots", Culture);
            }
        }

        
        public static string BatchFix_FixRestaurantDiningItems {
            get {
                return ResourceManager.GetString("BatchFix_FixRestaurantDiningItems", Culture);
            }
        }
        
        public static string BatchFix_FixSwimwearBottomsTagBatchFix {
            get {
                return ResourceManager.GetString("BatchFix_FixSwimwearBottomsTagBatchFix", Culture);
            }
        }

        public static string BatchFix_FixUnderwearTagBatchFix {
            get {
                return ResourceManager.GetString("BatchFix_FixUnderwearTagBatchFix", Culture);
            }
        }
        
        public static string BatchFix_NoCCForAliensCheatCode {
            get {
                return ResourceManager.GetString("BatchFix_NoCCForAliensCheatCode", Culture);
            }
        }
        
        public static string BatchFix_NoCCForVampiresBatchFix {
            get {
                return ResourceManager.GetString("BatchFix_NoCCForVampiresBatchFix", Culture);
            }
        }
        
        public static string BatchFix_NoCCForWerewolvesBatchFix {
            get {
                return ResourceManager.GetString("BatchFix_NoCCForWerewolvesBatchFix", Culture);
            }
        }
        
        public static string BatchFix_NoCCForMermaidsBatchFix {
            get {
                return ResourceManager.GetString("BatchFix_NoCCForMermaidsBatchFix", Culture);
            }
        }
        
        public static string BatchFix_NoCCForSpellcastersBatchFix {
            get {
                return ResourceManager.GetString("BatchFix_NoCCForSpellcastersBatchFix", Culture);
            }
        }
        
        public static string BatchFix_NoDefaultForBodyTypeCheatCode {
            get {
                return ResourceManager.GetString("BatchFix_NoDefaultForBodyTypeCheatCode", Culture);
            }
        }

        public static string BatchFix_RestoreHumanityCheatCode {
            get {
                return ResourceManager.GetString("BatchFix_RestoreHumanityCheatCode", Culture);
            }
        }
        
        public static string BatchFix_FixAlienTagSeptember2023 {
            get {
                return ResourceManager.GetString("BatchFix_FixAlienTagSeptember2023", Culture);
            }
        }

        public static string BatchFix_ShowerNudeCheatCode {
            get {
                return ResourceManager.GetString("BatchFix_ShowerNudeCheatCode", Culture);
            }
        }
        
        public static string BatchFix_TowelShoes {
            get {
                return ResourceManager.GetString("BatchFix_TowelShoes", Culture);
            }
        }
        
        public static string BatchFix_ShoesBarefoot {
            get {
                return ResourceManager.GetString("BatchFix_ShoesBarefoot", Culture);
            }
        }
        
        public static string BatchFix_UpdateBookcasesForToddlers {
            get {
                return ResourceManager.GetString("BatchFix_UpdateBookcasesForToddlers", Culture);
            }
        }
        
        public static string BatchFix_UpdateCASForPetsPatch {
            get {
                return ResourceManager.GetString("BatchFix_UpdateCASForPetsPatch", Culture);
            }
        }
        
        public static string BatchFix_UpdateCountersForToddlers {
            get {
                return ResourceManager.GetString("BatchFix_UpdateCountersForToddlers", Culture);
            }
        }
        
        public static string BatchFix_UpdatePosePacksBatchFix {
            get {
                return ResourceManager.GetString("BatchFix_UpdatePosePacksBatchFix", Culture);
            }
        }
        
        public static string BatchFix_UpdateTVsForVideoGameConsole {
            get {
                return ResourceManager.GetString("BatchFix_UpdateTVsForVideoGameConsole", Culture);
            }
        }

        public static string BatchFix_UpdateSkintonesBatchFix {
            get {
                return ResourceManager.GetString("BatchFix_UpdateSkintonesBatchFix", Culture);
            }
        }

        public static string BatchFix_UpdateMakeupBatchFix {
            get {
                return ResourceManager.GetString("BatchFix_UpdateMakeupBatchFix", Culture);
            }
        }
        
        public static string BatchFix_UpdateHairColorSliderBatchFix {
            get {
                return ResourceManager.GetString("BatchFix_UpdateHairColorSliderBatchFix", Culture);
            }
        }

        public static string BatchFix_SizeIncrease_Warning
        {
            get
            {
                return ResourceManager.GetString("BatchFix_SizeIncrease_Warning", Culture);
            }
        }

        public static string BatchFix_UpdateSlidersWerewolfBatchFix {
            get {
                return ResourceManager.GetString("BatchFix_UpdateSlidersWerewolfBatchFix", Culture);
            }
        }

        public static string BatchFix_FixToddlerEnabledFacePresetsBatchFix {
            get {
                return ResourceManager.GetString("BatchFix_FixToddlerEnabledFacePresetsBatchFix", Culture);
            }
        }

        public static string BatchFix_UpdateSaveGamesForFixedToddlerEnabledFacePresetsBatchFix {
            get {
                return ResourceManager.GetString("BatchFix_UpdateSaveGamesForFixedToddlerEnabledFacePresetsBatchFix", Culture);
            }
        }

        public static string BatchFix_UpdateCASPartsWerewolfBatchFix {
            get {
                return ResourceManager.GetString("BatchFix_UpdateCASPartsWerewolfBatchFix", Culture);
            }
        }

        public static string BatchFix_UpdateLRLEImagesWerewolfBatchFix {
            get {
                return ResourceManager.GetString("BatchFix_UpdateLRLEImagesWerewolfBatchFix", Culture);
            }
        }

        public static string BatchFix_RenumberChairs32BitMarch2021PatchBug {
            get {
                return ResourceManager.GetString("BatchFix_RenumberChairs32BitMarch2021PatchBug", Culture);
            }
        }

        public static string BatchFix_RenumberChairs64BitMarch2021PatchBug {
            get {
                return ResourceManager.GetString("BatchFix_RenumberChairs64BitMarch2021PatchBug", Culture);
            }
        }

        public static string BatchFix_FixChairsMarch2021SaveGame {
            get {
                return ResourceManager.GetString("BatchFix_FixChairsMarch2021SaveGame", Culture);
            }
        }
        
        public static string BatchFix_FixBedSlotsHighSchoolYears {
            get {
                return ResourceManager.GetString("BatchFix_FixBedSlotsHighSchoolYears", Culture);
            }
        }

        public static string BatchFix_FixFashionTagsHighSchoolYears {
            get {
                return ResourceManager.GetString("BatchFix_FixFashionTagsHighSchoolYears", Culture);
            }
        }

        public static string BatchFix_AddHairGrowthTags {
            get {
                return ResourceManager.GetString("BatchFix_AddHairGrowthTags", Culture);
            }
        }

        public static string BatchFix_FixInfantEyes {
            get {
                return ResourceManager.GetString("BatchFix_FixInfantEyes", Culture);
            }
        }

        public static string BatchFix_FixInfantHighChairs {
            get {
                return ResourceManager.GetString("BatchFix_FixInfantHighChairs", Culture);
            }
        }

        public static string cas_tag_ears {
            get {
                return ResourceManager.GetString("cas_tag_ears", Culture);
            }
        }
        
        public static string cas_tag_eye_color_secondary {
            get {
                return ResourceManager.GetString("cas_tag_eye_color_secondary", Culture);
            }
        }
        
        public static string cas_tag_fur_body {
            get {
                return ResourceManager.GetString("cas_tag_fur_body", Culture);
            }
        }
        
        public static string cas_tag_occult_brow {
            get {
                return ResourceManager.GetString("cas_tag_occult_brow", Culture);
            }
        }
        
        public static string cas_tag_occult_eyelid {
            get {
                return ResourceManager.GetString("cas_tag_occult_eyelid", Culture);
            }
        }
        
        public static string cas_tag_occult_eye_socket {
            get {
                return ResourceManager.GetString("cas_tag_occult_eye_socket", Culture);
            }
        }
        
        public static string cas_tag_occult_left_cheek {
            get {
                return ResourceManager.GetString("cas_tag_occult_left_cheek", Culture);
            }
        }
        
        public static string cas_tag_occult_mouth {
            get {
                return ResourceManager.GetString("cas_tag_occult_mouth", Culture);
            }
        }
        
        public static string cas_tag_occult_neck_scar {
            get {
                return ResourceManager.GetString("cas_tag_occult_neck_scar", Culture);
            }
        }
        
        public static string cas_tag_occult_right_cheek {
            get {
                return ResourceManager.GetString("cas_tag_occult_right_cheek", Culture);
            }
        }
        
        public static string cas_tag_skin_detail_nose_color {
            get {
                return ResourceManager.GetString("cas_tag_skin_detail_nose_color", Culture);
            }
        }
        
        public static string cas_tag_skin_overlay {
            get {
                return ResourceManager.GetString("cas_tag_skin_overlay", Culture);
            }
        }
        
        public static string cas_tag_tail {
            get {
                return ResourceManager.GetString("cas_tag_tail", Culture);
            }
        }
        
        public static string menu_batch_fixes {
            get {
                return ResourceManager.GetString("menu_batch_fixes", Culture);
            }
        }
        
        public static string menu_help_studio_logs {
            get {
                return ResourceManager.GetString("menu_help_studio_logs", Culture);
            }
        }
        
        public static string menu_help_windows_event_logs {
            get {
                return ResourceManager.GetString("menu_help_windows_event_logs", Culture);
            }
        }
        
        public static string menu_tools_clear_thumbnail_cache {
            get {
                return ResourceManager.GetString("menu_tools_clear_thumbnail_cache", Culture);
            }
        }
        
        public static string menu_tools_game_file_cruiser {
            get {
                return ResourceManager.GetString("menu_tools_game_file_cruiser", Culture);
            }
        }
        
        public static string menu_tools_modding {
            get {
                return ResourceManager.GetString("menu_tools_modding", Culture);
            }
        }
        
        public static string menu_tools_screenshot_manager {
            get {
                return ResourceManager.GetString("menu_tools_screenshot_manager", Culture);
            }
        }
        
        public static string menu_batch_fix_bb {
            get {
                return ResourceManager.GetString("menu_batch_fix_bb", Culture);
            }
        }
        
        public static string menu_batch_fix_cas {
            get {
                return ResourceManager.GetString("menu_batch_fix_cas", Culture);
            }
        }
        
        public static string menu_batch_fix_misc {
            get {
                return ResourceManager.GetString("menu_batch_fix_misc", Culture);
            }
        }
        
        public static string main_create_cas {
            get {
                return ResourceManager.GetString("main_create_cas", Culture);
            }
        }
        
        public static string String1 {
            get {
                return ResourceManager.GetString("String1", Culture);
            }
        }
        
        public static string Modding_FixToddlerEnabledFacePreset {
            get {
                return ResourceManager.GetString("Modding_FixToddlerEnabledFacePreset", Culture);
            }
        }
        
        public static string Modding_AddPackIDCommand {
            get {
                return ResourceManager.GetString("Modding_AddPackIDCommand", Culture);
            }
        }
        
        public static string Modding_GenerateWallCutout {
            get {
                return ResourceManager.GetString("Modding_GenerateWallCutout", Culture);
            }
        }
        
        public static string Modding_CopystringTablesCommand {
            get {
                return ResourceManager.GetString("Modding_CopystringTablesCommand", Culture);
            }
        }
        
        public static string Modding_FixCASSlotRaysPackageCommand {
            get {
                return ResourceManager.GetString("Modding_FixCASSlotRaysPackageCommand", Culture);
            }
        }
        
        public static string Modding_GlassShaderPackageCommand {
            get {
                return ResourceManager.GetString("Modding_GlassShaderPackageCommand", Culture);
            }
        }
        
        public static string Modding_IncludeAllExternalCASResourcesCommand {
            get {
                return ResourceManager.GetString("Modding_IncludeAllExternalCASResourcesCommand", Culture);
            }
        }
        
        public static string Modding_OptimizeTuningXmlPackageCommand {
            get {
                return ResourceManager.GetString("Modding_OptimizeTuningXmlPackageCommand", Culture);
            }
        }
        
        public static string Modding_RenumberRigAndSlotCommand {
            get {
                return ResourceManager.GetString("Modding_RenumberRigAndSlotCommand", Culture);
            }
        }
        
        public static string Modding_RestoreTuningCommentsCommand {
            get {
                return ResourceManager.GetString("Modding_RestoreTuningCommentsCommand", Culture);
            }
        }
        
        public static string Modding_RigSyncPackageCommand {
            get {
                return ResourceManager.GetString("Modding_RigSyncPackageCommand", Culture);
            }
        }
        
        public static string Modding_ThumbnailOverlayPackageCommand {
            get {
                return ResourceManager.GetString("Modding_ThumbnailOverlayPackageCommand", Culture);
            }
        }
        
        public static string Modding_ThumbnailUnderlayPackageCommand {
            get {
                return ResourceManager.GetString("Modding_ThumbnailUnderlayPackageCommand", Culture);
            }
        }
        
        public static string PackID_SP14_MyFirstPet {
            get {
                return ResourceManager.GetString("PackID_SP14_MyFirstPet", Culture);
            }
        }
        
        public static string tools_color_palette {
            get {
                return ResourceManager.GetString("tools_color_palette", Culture);
            }
        }
        
        public static string tools_color_palette_default_palette_name {
            get {
                return ResourceManager.GetString("tools_color_palette_default_palette_name", Culture);
            }
        }
        
        public static string tools_color_palette_delete_palette_title {
            get {
                return ResourceManager.GetString("tools_color_palette_delete_palette_title", Culture);
            }
        }
        
        public static string tools_color_palette_delete_warning {
            get {
                return ResourceManager.GetString("tools_color_palette_delete_warning", Culture);
            }
        }
        
        public static string tools_color_palette_duplicate_warning {
            get {
                return ResourceManager.GetString("tools_color_palette_duplicate_warning", Culture);
            }
        }
        
        public static string tools_color_palette_export_to_package {
            get {
                return ResourceManager.GetString("tools_color_palette_export_to_package", Culture);
            }
        }
        
        public static string tools_color_palette_import_from_package {
            get {
                return ResourceManager.GetString("tools_color_palette_import_from_package", Culture);
            }
        }
        
        public static string tools_color_palette_oddballs_warning {
            get {
                return ResourceManager.GetString("tools_color_palette_oddballs_warning", Culture);
            }
        }
        
        public static string tools_color_palette_oddball_warning {
            get {
                return ResourceManager.GetString("tools_color_palette_oddball_warning", Culture);
            }
        }
        
        public static string tools_color_palette_oddbal_warning_title {
            get {
                return ResourceManager.GetString("tools_color_palette_oddbal_warning_title", Culture);
            }
        }
        
        public static string tools_color_palette_overwrite_warning {
            get {
                return ResourceManager.GetString("tools_color_palette_overwrite_warning", Culture);
            }
        }
        
        public static string tools_color_palette_package_required {
            get {
                return ResourceManager.GetString("tools_color_palette_package_required", Culture);
            }
        }
        
        public static string tools_color_palette_remove_existing_text {
            get {
                return ResourceManager.GetString("tools_color_palette_remove_existing_text", Culture);
            }
        }
        
        public static string tools_color_palette_remove_existing_title {
            get {
                return ResourceManager.GetString("tools_color_palette_remove_existing_title", Culture);
            }
        }
        
        public static string tools_color_palette_swatch_name {
            get {
                return ResourceManager.GetString("tools_color_palette_swatch_name", Culture);
            }
        }
        
        public static string color_palette_unsaved_changes_warning {
            get {
                return ResourceManager.GetString("color_palette_unsaved_changes_warning", Culture);
            }
        }
        
        public static string menu_content_management {
            get {
                return ResourceManager.GetString("menu_content_management", Culture);
            }
        }
        
        public static string menu_tools_unmerge_packages {
            get {
                return ResourceManager.GetString("menu_tools_unmerge_packages", Culture);
            }
        }
        
        public static string tools_unmerge_merged_package {
            get {
                return ResourceManager.GetString("tools_unmerge_merged_package", Culture);
            }
        }
        
        public static string tools_unmerge_not_a_merged_package {
            get {
                return ResourceManager.GetString("tools_unmerge_not_a_merged_package", Culture);
            }
        }
        
        public static string tools_unmerge_output_folder {
            get {
                return ResourceManager.GetString("tools_unmerge_output_folder", Culture);
            }
        }
        
        public static string tools_unmerge_unmerge_button {
            get {
                return ResourceManager.GetString("tools_unmerge_unmerge_button", Culture);
            }
        }
        
        public static string tools_color_palette_invalid_filename {
            get {
                return ResourceManager.GetString("tools_color_palette_invalid_filename", Culture);
            }
        }
        
        public static string cas_tag_fashion_choice {
            get {
                return ResourceManager.GetString("cas_tag_fashion_choice", Culture);
            }
        }
        
        public static string cas_tag_fashion_choice_feminine {
            get {
                return ResourceManager.GetString("cas_tag_fashion_choice_feminine", Culture);
            }
        }
        
        public static string cas_tag_fashion_choice_masculine {
            get {
                return ResourceManager.GetString("cas_tag_fashion_choice_masculine", Culture);
            }
        }
        
        public static string cas_tag_cold_weather {
            get {
                return ResourceManager.GetString("cas_tag_cold_weather", Culture);
            }
        }
        
        public static string cas_tag_hot_weather {
            get {
                return ResourceManager.GetString("cas_tag_hot_weather", Culture);
            }
        }
        
        public static string tag_function_holidaty_tradition_party {
            get {
                return ResourceManager.GetString("tag_function_holidaty_tradition_party", Culture);
            }
        }
        
        public static string tag_function_lightning_canstrike {
            get {
                return ResourceManager.GetString("tag_function_lightning_canstrike", Culture);
            }
        }
        
        public static string tag_function_never_receives_snow {
            get {
                return ResourceManager.GetString("tag_function_never_receives_snow", Culture);
            }
        }
        
        public static string tag_function_temperature_cooler {
            get {
                return ResourceManager.GetString("tag_function_temperature_cooler", Culture);
            }
        }
        
        public static string tag_function_temperature_heater {
            get {
                return ResourceManager.GetString("tag_function_temperature_heater", Culture);
            }
        }
        
        public static string BatchFix_SeasonsEssentialCASTagBatchFix {
            get {
                return ResourceManager.GetString("BatchFix_SeasonsEssentialCASTagBatchFix", Culture);
            }
        }
        
        public static string BatchFix_StarWarsWallCutoutFix {
            get {
                return ResourceManager.GetString("BatchFix_StarWarsWallCutoutFix", Culture);
            }
        }
        
        public static string PackID_EP05_Seasons {
            get {
                return ResourceManager.GetString("PackID_EP05_Seasons", Culture);
            }
        }
        
        public static string PackID_EP06_GetFamous {
            get {
                return ResourceManager.GetString("PackID_EP06_GetFamous", Culture);
            }
        }
        
        public static string PackID_EP07_IslandLiving {
            get {
                return ResourceManager.GetString("PackID_EP07_IslandLiving", Culture);
            }
        }
        
        public static string PackID_EP08_DiscoverUniversity {
            get {
                return ResourceManager.GetString("PackID_EP08_DiscoverUniversity", Culture);
            }
        }
        
        public static string PackID_EP09_EcoLifestyle {
            get {
                return ResourceManager.GetString("PackID_EP09_EcoLifestyle", Culture);
            }
        }
        
        public static string PackID_EP10_SnowyEscape {
            get {
                return ResourceManager.GetString("PackID_EP10_SnowyEscape", Culture);
            }
        }
    }
}
