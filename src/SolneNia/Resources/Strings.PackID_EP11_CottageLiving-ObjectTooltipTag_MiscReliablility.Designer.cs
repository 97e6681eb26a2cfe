namespace SolneNia.Resources {
    public static partial class Strings {
        
        public static string PackID_EP11_CottageLiving {
            get {
                return ResourceManager.GetString("PackID_EP11_CottageLiving", Culture);
            }
        }

        public static string PackID_EP12_HighSchoolYears {
            get {
                return ResourceManager.GetString("PackID_EP12_HighSchoolYears", Culture);
            }
        }

        public static string PackID_EP13_GrowingTogether {
            get {
                return ResourceManager.GetString("PackID_EP13_GrowingTogether", Culture);
            }
        }

        public static string PackID_EP14_HorseRanch {
            get {
                return ResourceManager.GetString("PackID_EP14_HorseRanch", Culture);
            }
        }

        public static string PackID_EP15_ForRent {
            get {
                return ResourceManager.GetString("PackID_EP15_ForRent", Culture);
            }
        }

        public static string PackID_EP16_Lovestruck {
            get {
                return ResourceManager.GetString("PackID_EP16_Lovestruck", Culture);
            }
        }

        public static string cas_tag_updo {
            get {
                return ResourceManager.GetString("cas_tag_updo", Culture);
            }
        }

        public static string PackID_GP07_Strangerville {
            get {
                return ResourceManager.GetString("PackID_GP07_Strangerville", Culture);
            }
        }

        public static string PackID_GP08_RealmOfMagic {
            get {
                return ResourceManager.GetString("PackID_GP08_RealmOfMagic", Culture);
            }
        }

        public static string PackID_GP09_StarWars_JourneyToBatuu {
            get {
                return ResourceManager.GetString("PackID_GP09_StarWars_JourneyToBatuu", Culture);
            }
        }

        public static string PackID_GP10_DreamHomeDecorator {
            get {
                return ResourceManager.GetString("PackID_GP10_DreamHomeDecorator", Culture);
            }
        }

        public static string PackID_GP11_MyWeddingStories {
            get {
                return ResourceManager.GetString("PackID_GP11_MyWeddingStories", Culture);
            }
        }

        public static string PackID_GP12_Werewolves {
            get {
                return ResourceManager.GetString("PackID_GP12_Werewolves", Culture);
            }
        }

        public static string cas_tag_acne {
            get {
                return ResourceManager.GetString("cas_tag_acne", Culture);
            }
        }

        public static string cas_tag_acne_puberty {
            get {
                return ResourceManager.GetString("cas_tag_acne_puberty", Culture);
            }
        }

        public static string cas_tag_fingernail {
            get {
                return ResourceManager.GetString("cas_tag_fingernail", Culture);
            }
        }

        public static string cas_tag_toenail {
            get {
                return ResourceManager.GetString("cas_tag_toenail", Culture);
            }
        }

        public static string cas_tag_haircolor_override {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_override", Culture);
            }
        }

        public static string cas_tag_bite {
            get {
                return ResourceManager.GetString("cas_tag_bite", Culture);
            }
        }

        public static string cas_tag_body_freckles {
            get {
                return ResourceManager.GetString("cas_tag_body_freckles", Culture);
            }
        }

        public static string cas_tag_bodyscar_left_arm {
            get {
                return ResourceManager.GetString("cas_tag_bodyscar_left_arm", Culture);
            }
        }

        public static string cas_tag_bodyscar_right_arm {
            get {
                return ResourceManager.GetString("cas_tag_bodyscar_right_arm", Culture);
            }
        }

        public static string cas_tag_bodyscar_left_leg {
            get {
                return ResourceManager.GetString("cas_tag_bodyscar_left_leg", Culture);
            }
        }

        public static string cas_tag_bodyscar_right_leg {
            get {
                return ResourceManager.GetString("cas_tag_bodyscar_right_leg", Culture);
            }
        }

        public static string cas_tag_bodyscar_front_torso {
            get {
                return ResourceManager.GetString("cas_tag_bodyscar_front_torso", Culture);
            }
        }

        public static string cas_tag_bodyscar_back_torso {
            get {
                return ResourceManager.GetString("cas_tag_bodyscar_back_torso", Culture);
            }
        }

        public static string cas_tag_forearm_scar {
            get {
                return ResourceManager.GetString("cas_tag_forearm_scar", Culture);
            }
        }

        public static string cas_tag_bodyhair_arm {
            get {
                return ResourceManager.GetString("cas_tag_bodyhair_arm", Culture);
            }
        }

        public static string cas_tag_bodyhair_leg {
            get {
                return ResourceManager.GetString("cas_tag_bodyhair_leg", Culture);
            }
        }

        public static string cas_tag_bodyhair_torso_front {
            get {
                return ResourceManager.GetString("cas_tag_bodyhair_torso_front", Culture);
            }
        }

        public static string cas_tag_bodyhair_torso_back {
            get {
                return ResourceManager.GetString("cas_tag_bodyhair_torso_back", Culture);
            }
        }

        public static string cas_tag_attachment_back {
            get {
                return ResourceManager.GetString("cas_tag_attachment_back", Culture);
            }
        }

        public static string cas_tag_scar_face {
            get {
                return ResourceManager.GetString("cas_tag_scar_face", Culture);
            }
        }

        public static string cas_tag_birthmark_face {
            get {
                return ResourceManager.GetString("cas_tag_birthmark_face", Culture);
            }
        }

        public static string cas_tag_birthmark_torso_back {
            get {
                return ResourceManager.GetString("cas_tag_birthmark_torso_back", Culture);
            }
        }

        public static string cas_tag_birthmark_torso_front {
            get {
                return ResourceManager.GetString("cas_tag_birthmark_torso_front", Culture);
            }
        }

        public static string cas_tag_birthmark_arms {
            get {
                return ResourceManager.GetString("cas_tag_birthmark_arms", Culture);
            }
        }

        public static string cas_tag_mole_face {
            get {
                return ResourceManager.GetString("cas_tag_mole_face", Culture);
            }
        }

        public static string cas_tag_mole_chest_upper {
            get {
                return ResourceManager.GetString("cas_tag_mole_chest_upper", Culture);
            }
        }

        public static string cas_tag_mole_back_upper {
            get {
                return ResourceManager.GetString("cas_tag_mole_back_upper", Culture);
            }
        }

        public static string cas_tag_birthmark_legs {
            get {
                return ResourceManager.GetString("cas_tag_birthmark_legs", Culture);
            }
        }

        public static string cas_tag_stretch_marks_front {
            get {
                return ResourceManager.GetString("cas_tag_stretch_marks_front", Culture);
            }
        }

        public static string cas_tag_stretch_marks_back {
            get {
                return ResourceManager.GetString("cas_tag_stretch_marks_back", Culture);
            }
        }

        public static string cas_tag_saddle {
            get {
                return ResourceManager.GetString("cas_tag_saddle", Culture);
            }
        }

        public static string cas_tag_bridle {
            get {
                return ResourceManager.GetString("cas_tag_bridle", Culture);
            }
        }

        public static string cas_tag_reins {
            get {
                return ResourceManager.GetString("cas_tag_reins", Culture);
            }
        }

        public static string cas_tag_blanket {
            get {
                return ResourceManager.GetString("cas_tag_blanket", Culture);
            }
        }

        public static string cas_tag_skin_detail_hoof_color {
            get {
                return ResourceManager.GetString("cas_tag_skin_detail_hoof_color", Culture);
            }
        }

        public static string cas_tag_hair_mane {
            get {
                return ResourceManager.GetString("cas_tag_hair_mane", Culture);
            }
        }

        public static string cas_tag_hair_tail {
            get {
                return ResourceManager.GetString("cas_tag_hair_tail", Culture);
            }
        }

        public static string cas_tag_hair_forelock {
            get {
                return ResourceManager.GetString("cas_tag_hair_forelock", Culture);
            }
        }

        public static string cas_tag_hair_feathers {
            get {
                return ResourceManager.GetString("cas_tag_hair_feathers", Culture);
            }
        }

        public static string cas_tag_horn {
            get {
                return ResourceManager.GetString("cas_tag_horn", Culture);
            }
        }

        public static string cas_tag_tail_base {
            get {
                return ResourceManager.GetString("cas_tag_tail_base", Culture);
            }
        }

        public static string bb_tag_gameplay_effects {
            get {
                return ResourceManager.GetString("bb_tag_gameplay_effects", Culture);
            }
        }

        public static string bb_tag_gameplay_effects_ecofootprint_minus1 {
            get {
                return ResourceManager.GetString("bb_tag_gameplay_effects_ecofootprint_minus1", Culture);
            }
        }

        public static string bb_tag_gameplay_effects_ecofootprint_minus2 {
            get {
                return ResourceManager.GetString("bb_tag_gameplay_effects_ecofootprint_minus2", Culture);
            }
        }

        public static string bb_tag_gameplay_effects_ecofootprint_plus1 {
            get {
                return ResourceManager.GetString("bb_tag_gameplay_effects_ecofootprint_plus1", Culture);
            }
        }

        public static string bb_tag_gameplay_effects_ecofootprint_plus2 {
            get {
                return ResourceManager.GetString("bb_tag_gameplay_effects_ecofootprint_plus2", Culture);
            }
        }

        public static string bb_tag_gameplay_effects_ecofootprint_plus_park {
            get {
                return ResourceManager.GetString("bb_tag_gameplay_effects_ecofootprint_plus_park", Culture);
            }
        }

        public static string bb_tag_gameplay_effects_environment_minus1 {
            get {
                return ResourceManager.GetString("bb_tag_gameplay_effects_environment_minus1", Culture);
            }
        }

        public static string bb_tag_gameplay_effects_environment_minus2 {
            get {
                return ResourceManager.GetString("bb_tag_gameplay_effects_environment_minus2", Culture);
            }
        }

        public static string bb_tag_gameplay_effects_environment_plus1 {
            get {
                return ResourceManager.GetString("bb_tag_gameplay_effects_environment_plus1", Culture);
            }
        }

        public static string bb_tag_gameplay_effects_environment_plus2 {
            get {
                return ResourceManager.GetString("bb_tag_gameplay_effects_environment_plus2", Culture);
            }
        }

        public static string bb_tag_gameplay_effects_environment_bills_increase {
            get {
                return ResourceManager.GetString("bb_tag_gameplay_effects_environment_bills_increase", Culture);
            }
        }

        public static string bb_tag_gameplay_effects_environment_bills_decrease {
            get {
                return ResourceManager.GetString("bb_tag_gameplay_effects_environment_bills_decrease", Culture);
            }
        }

        public static string bb_tag_gameplay_effects_environment_power_consumer {
            get {
                return ResourceManager.GetString("bb_tag_gameplay_effects_environment_power_consumer", Culture);
            }
        }

        public static string bb_tag_gameplay_effects_environment_power_producer {
            get {
                return ResourceManager.GetString("bb_tag_gameplay_effects_environment_power_producer", Culture);
            }
        }

        public static string bb_tag_gameplay_effects_environment_water_consumer {
            get {
                return ResourceManager.GetString("bb_tag_gameplay_effects_environment_water_consumer", Culture);
            }
        }

        public static string bb_tag_gameplay_effects_environment_water_producer {
            get {
                return ResourceManager.GetString("bb_tag_gameplay_effects_environment_water_producer", Culture);
            }
        }

        public static string main_create_build_ladder {
            get {
                return ResourceManager.GetString("main_create_build_ladder", Culture);
            }
        }

        public static string tag_bb_clean_power {
            get {
                return ResourceManager.GetString("tag_bb_clean_power", Culture);
            }
        }

        public static string tag_bb_otg {
            get {
                return ResourceManager.GetString("tag_bb_otg", Culture);
            }
        }

        public static string tag_bb_otg_outdoor {
            get {
                return ResourceManager.GetString("tag_bb_otg_outdoor", Culture);
            }
        }

        public static string tag_bb_otg_plumbing {
            get {
                return ResourceManager.GetString("tag_bb_otg_plumbing", Culture);
            }
        }

        public static string tag_venue_community_space {
            get {
                return ResourceManager.GetString("tag_venue_community_space", Culture);
            }
        }

        public static string tag_venue_community_default {
            get {
                return ResourceManager.GetString("tag_venue_community_default", Culture);
            }
        }

        public static string tag_venue_community_garden {
            get {
                return ResourceManager.GetString("tag_venue_community_garden", Culture);
            }
        }

        public static string tag_venue_community_maker_space {
            get {
                return ResourceManager.GetString("tag_venue_community_maker_space", Culture);
            }
        }

        public static string tag_venue_community_marketplace {
            get {
                return ResourceManager.GetString("tag_venue_community_marketplace", Culture);
            }
        }

        public static string tag_bb_crafting {
            get {
                return ResourceManager.GetString("tag_bb_crafting", Culture);
            }
        }

        public static string error_unable_to_save_unauthorized {
            get {
                return ResourceManager.GetString("error_unable_to_save_unauthorized", Culture);
            }
        }

        public static string error_unable_to_save_io_error {
            get {
                return ResourceManager.GetString("error_unable_to_save_io_error", Culture);
            }
        }

        public static string error_unable_to_save_game_folder {
            get {
                return ResourceManager.GetString("error_unable_to_save_game_folder", Culture);
            }
        }

        public static string error_unable_to_save_package_moved {
            get {
                return ResourceManager.GetString("error_unable_to_save_package_moved", Culture);
            }
        }

        public static string error_unable_to_find_the_sims_4 {
            get {
                return ResourceManager.GetString("error_unable_to_find_the_sims_4", Culture);
            }
        }

        public static string error_unable_to_find_the_sims_4_documents {
            get {
                return ResourceManager.GetString("error_unable_to_find_the_sims_4_documents", Culture);
            }
        }

        public static string editor_footprint_adjust_complete {
            get {
                return ResourceManager.GetString("editor_footprint_adjust_complete", Culture);
            }
        }

        public static string model_cutout_generator_no_image_found {
            get {
                return ResourceManager.GetString("model_cutout_generator_no_image_found", Culture);
            }
        }

        public static string string_table_merge_no_string_tables_found {
            get {
                return ResourceManager.GetString("string_table_merge_no_string_tables_found", Culture);
            }
        }

        public static string string_table_merge_select_folder {
            get {
                return ResourceManager.GetString("string_table_merge_select_folder", Culture);
            }
        }

        public static string string_table_merge_select_package {
            get {
                return ResourceManager.GetString("string_table_merge_select_package", Culture);
            }
        }

        public static string string_table_merge_ask_delete_originals {
            get {
                return ResourceManager.GetString("string_table_merge_ask_delete_originals", Culture);
            }
        }

        public static string string_table_merge_complete {
            get {
                return ResourceManager.GetString("string_table_merge_complete", Culture);
            }
        }

        public static string tools_error_must_have_an_open_package {
            get {
                return ResourceManager.GetString("tools_error_must_have_an_open_package", Culture);
            }
        }

        public static string editor_tag_manager_apply_all_swatches_confirm {
            get {
                return ResourceManager.GetString("editor_tag_manager_apply_all_swatches_confirm", Culture);
            }
        }

        public static string editor_tag_manager_apply_all_swatches_complete {
            get {
                return ResourceManager.GetString("editor_tag_manager_apply_all_swatches_complete", Culture);
            }
        }

        public static string editor_clip_pack_remove_clip_pack_data_title {
            get {
                return ResourceManager.GetString("editor_clip_pack_remove_clip_pack_data_title", Culture);
            }
        }

        public static string editor_clip_pack_remove_clip_pack_data_message {
            get {
                return ResourceManager.GetString("editor_clip_pack_remove_clip_pack_data_message", Culture);
            }
        }

        public static string tools_screenshot_manager_delete_screenshot_confirm_message {
            get {
                return ResourceManager.GetString("tools_screenshot_manager_delete_screenshot_confirm_message", Culture);
            }
        }

        public static string tools_screenshot_manager_screenshot_folder_title {
            get {
                return ResourceManager.GetString("tools_screenshot_manager_screenshot_folder_title", Culture);
            }
        }

        public static string tools_screenshot_manager_unable_to_find_folder_message {
            get {
                return ResourceManager.GetString("tools_screenshot_manager_unable_to_find_folder_message", Culture);
            }
        }

        public static string tools_screenshot_manager_error_unable_to_delete {
            get {
                return ResourceManager.GetString("tools_screenshot_manager_error_unable_to_delete", Culture);
            }
        }

        public static string tools_add_pack_id_confirm_mesage {
            get {
                return ResourceManager.GetString("tools_add_pack_id_confirm_mesage", Culture);
            }
        }

        public static string tools_add_pack_id_error_no_pack_id_resources_found {
            get {
                return ResourceManager.GetString("tools_add_pack_id_error_no_pack_id_resources_found", Culture);
            }
        }

        public static string tools_add_pack_id_error_no_base_game_resources_found {
            get {
                return ResourceManager.GetString("tools_add_pack_id_error_no_base_game_resources_found", Culture);
            }
        }

        public static string tools_add_pack_complete_singular {
            get {
                return ResourceManager.GetString("tools_add_pack_complete_singular", Culture);
            }
        }

        public static string tools_add_pack_complete_plural {
            get {
                return ResourceManager.GetString("tools_add_pack_complete_plural", Culture);
            }
        }

        public static string tools_package_import_error_export_first {
            get {
                return ResourceManager.GetString("tools_package_import_error_export_first", Culture);
            }
        }

        public static string tools_batch_fix_runner_error_unable_to_find_mods_folder {
            get {
                return ResourceManager.GetString("tools_batch_fix_runner_error_unable_to_find_mods_folder", Culture);
            }
        }

        public static string tools_batch_fix_runner_error_to_many_subfolders {
            get {
                return ResourceManager.GetString("tools_batch_fix_runner_error_to_many_subfolders", Culture);
            }
        }

        public static string generic_done {
            get {
                return ResourceManager.GetString("generic_done", Culture);
            }
        }

        public static string my_cc_save_error_package_in_use {
            get {
                return ResourceManager.GetString("my_cc_save_error_package_in_use", Culture);
            }
        }

        public static string my_cc_delete_confirm {
            get {
                return ResourceManager.GetString("my_cc_delete_confirm", Culture);
            }
        }

        public static string my_cc_delete_error_package_in_use {
            get {
                return ResourceManager.GetString("my_cc_delete_error_package_in_use", Culture);
            }
        }

        public static string cheat_codes_error_cheat_code_not_found {
            get {
                return ResourceManager.GetString("cheat_codes_error_cheat_code_not_found", Culture);
            }
        }

        public static string tools_clear_thumbnail_cache_confirm {
            get {
                return ResourceManager.GetString("tools_clear_thumbnail_cache_confirm", Culture);
            }
        }

        public static string tools_clear_thumbnail_cache_complete {
            get {
                return ResourceManager.GetString("tools_clear_thumbnail_cache_complete", Culture);
            }
        }

        public static string tools_clear_thumbnail_cache_error {
            get {
                return ResourceManager.GetString("tools_clear_thumbnail_cache_error", Culture);
            }
        }

        public static string tools_cas_shader_simglass_complete {
            get {
                return ResourceManager.GetString("tools_cas_shader_simglass_complete", Culture);
            }
        }

        public static string tools_copy_string_tables_all_languages_error_no_string_tables {
            get {
                return ResourceManager.GetString("tools_copy_string_tables_all_languages_error_no_string_tables", Culture);
            }
        }

        public static string tools_slot_count_title {
            get {
                return ResourceManager.GetString("tools_slot_count_title", Culture);
            }
        }

        public static string tools_slot_count_model_header_number {
            get {
                return ResourceManager.GetString("tools_slot_count_model_header_number", Culture);
            }
        }

        public static string tools_slot_count_total_count {
            get {
                return ResourceManager.GetString("tools_slot_count_total_count", Culture);
            }
        }

        public static string tools_slot_identity_complete {
            get {
                return ResourceManager.GetString("tools_slot_identity_complete", Culture);
            }
        }

        public static string tools_slot_optimize_complete {
            get {
                return ResourceManager.GetString("tools_slot_optimize_complete", Culture);
            }
        }

        public static string tools_renumber_slot_error_no_object_definitions_found {
            get {
                return ResourceManager.GetString("tools_renumber_slot_error_no_object_definitions_found", Culture);
            }
        }

        public static string tools_renumber_slot_object_definitions_updated {
            get {
                return ResourceManager.GetString("tools_renumber_slot_object_definitions_updated", Culture);
            }
        }

        public static string tools_renumber_slot_rig_slots_updated {
            get {
                return ResourceManager.GetString("tools_renumber_slot_rig_slots_updated", Culture);
            }
        }

        public static string slot_size_small {
            get {
                return ResourceManager.GetString("slot_size_small", Culture);
            }
        }

        public static string slot_size_medium {
            get {
                return ResourceManager.GetString("slot_size_medium", Culture);
            }
        }

        public static string slot_size_large {
            get {
                return ResourceManager.GetString("slot_size_large", Culture);
            }
        }

        public static string tools_find_resource_complete {
            get {
                return ResourceManager.GetString("tools_find_resource_complete", Culture);
            }
        }

        public static string main_create_build_platform {
            get {
                return ResourceManager.GetString("main_create_build_platform", Culture);
            }
        }

        public static string tools_tray {
            get {
                return ResourceManager.GetString("tools_tray", Culture);
            }
        }

        public static string tools_tray_manage_export_siminfo {
            get {
                return ResourceManager.GetString("tools_tray_manage_export_siminfo", Culture);
            }
        }

        public static string warehouse_local_tunings {
            get {
                return ResourceManager.GetString("warehouse_local_tunings", Culture);
            }
        }

        public static string Modding_ConvertRLE2ImagesToLRLE {
            get {
                return ResourceManager.GetString("Modding_ConvertRLE2ImagesToLRLE", Culture);
            }
        }

        public static string error_antivirus_warning {
            get {
                return ResourceManager.GetString("error_antivirus_warning", Culture);
            }
        }

        public static string editor_customize_tuning {
            get {
                return ResourceManager.GetString("editor_customize_tuning", Culture);
            }
        }

        public static string editor_tuning {
            get {
                return ResourceManager.GetString("editor_tuning", Culture);
            }
        }

        public static string editor_style_collection {
            get {
                return ResourceManager.GetString("editor_style_collection", Culture);
            }
        }

        public static string editor_object_tooltip_tags {
            get {
                return ResourceManager.GetString("editor_object_tooltip_tags", Culture);
            }
        }

        public static string ObjectTooltipTag_MotiveHygiene {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_MotiveHygiene", Culture);
            }
        }

        public static string ObjectTooltipTag_MotiveEnergy {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_MotiveEnergy", Culture);
            }
        }

        public static string ObjectTooltipTag_MotiveFun {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_MotiveFun", Culture);
            }
        }

        public static string ObjectTooltipTag_MotiveSocial {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_MotiveSocial", Culture);
            }
        }

        public static string ObjectTooltipTag_MotiveBladder {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_MotiveBladder", Culture);
            }
        }

        public static string ObjectTooltipTag_MotiveHunger {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_MotiveHunger", Culture);
            }
        }

        public static string ObjectTooltipTag_CraftingQualityCooking {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_CraftingQualityCooking", Culture);
            }
        }

        public static string ObjectTooltipTag_CraftingQualityDrinks {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_CraftingQualityDrinks", Culture);
            }
        }

        public static string ObjectTooltipTag_CraftingQualityPainting {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_CraftingQualityPainting", Culture);
            }
        }

        public static string ObjectTooltipTag_CraftingQualityCarpentry {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_CraftingQualityCarpentry", Culture);
            }
        }

        public static string ObjectTooltipTag_MoodReliefStress {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_MoodReliefStress", Culture);
            }
        }

        public static string ObjectTooltipTag_MoodReliefUncomfortable {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_MoodReliefUncomfortable", Culture);
            }
        }

        public static string ObjectTooltipTag_MoodReliefSad {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_MoodReliefSad", Culture);
            }
        }

        public static string ObjectTooltipTag_MoodReliefAngry {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_MoodReliefAngry", Culture);
            }
        }

        public static string ObjectTooltipTag_MoodReliefBored {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_MoodReliefBored", Culture);
            }
        }

        public static string ObjectTooltipTag_MoodReliefEmbarrassed {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_MoodReliefEmbarrassed", Culture);
            }
        }

        public static string ObjectTooltipTag_SkillGemology {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillGemology", Culture);
            }
        }

        public static string ObjectTooltipTag_SkillVampireLore {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillVampireLore", Culture);
            }
        }

        public static string ObjectTooltipTag_SkillEntrepreneur {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillEntrepreneur", Culture);
            }
        }

        public static string ObjectTooltipTag_SkillParenting {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillParenting", Culture);
            }
        }

        public static string ObjectTooltipTag_SkillSnowboarding {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillSnowboarding", Culture);
            }
        }

        public static string ObjectTooltipTag_SkillSkiing {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillSkiing", Culture);
            }
        }

        public static string ObjectTooltipTag_SkillCooking {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillCooking", Culture);
            }
        }

        public static string ObjectTooltipTag_SkillVideoGaming {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillVideoGaming", Culture);
            }
        }

        public static string ObjectTooltipTag_SkillProgramming {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillProgramming", Culture);
            }
        }

        public static string ObjectTooltipTag_SkillFitness {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillFitness", Culture);
            }
        }

        public static string ObjectTooltipTag_SkillBartending {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillBartending", Culture);
            }
        }

        public static string ObjectTooltipTag_SkillPainting {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillPainting", Culture);
            }
        }

        public static string ObjectTooltipTag_SkillHandiness {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillHandiness", Culture);
            }
        }

        public static string ObjectTooltipTag_SkillRocketScience {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillRocketScience", Culture);
            }
        }

        public static string ObjectTooltipTag_SkillLogic {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillLogic", Culture);
            }
        }

        public static string ObjectTooltipTag_SkillMischief {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillMischief", Culture);
            }
        }

        public static string ObjectTooltipTag_SkillWriting {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillWriting", Culture);
            }
        }

        public static string ObjectTooltipTag_SkillPiano {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillPiano", Culture);
            }
        }

        public static string ObjectTooltipTag_SkillViolin {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillViolin", Culture);
            }
        }

        public static string ObjectTooltipTag_SkillComedy {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillComedy", Culture);
            }
        }

        public static string ObjectTooltipTag_SkillGuitar {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillGuitar", Culture);
            }
        }

        public static string ObjectTooltipTag_SkillGardening {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillGardening", Culture);
            }
        }

        public static string ObjectTooltipTag_SkillCharisma {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillCharisma", Culture);
            }
        }

        public static string ObjectTooltipTag_SkillWoohoo {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_SkillWoohoo", Culture);
            }
        }

        public static string ObjectTooltipTag_MiscUnbreakable {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_MiscUnbreakable", Culture);
            }
        }

        public static string ObjectTooltipTag_AmbienceAngry {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_AmbienceAngry", Culture);
            }
        }

        public static string ObjectTooltipTag_AmbienceBored {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_AmbienceBored", Culture);
            }
        }

        public static string ObjectTooltipTag_AmbienceConfident {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_AmbienceConfident", Culture);
            }
        }

        public static string ObjectTooltipTag_AmbienceEmbarrassed {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_AmbienceEmbarrassed", Culture);
            }
        }

        public static string ObjectTooltipTag_AmbienceEnergized {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_AmbienceEnergized", Culture);
            }
        }

        public static string ObjectTooltipTag_AmbienceFlirty {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_AmbienceFlirty", Culture);
            }
        }

        public static string ObjectTooltipTag_AmbienceFocused {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_AmbienceFocused", Culture);
            }
        }

        public static string ObjectTooltipTag_AmbienceHappy {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_AmbienceHappy", Culture);
            }
        }

        public static string ObjectTooltipTag_AmbienceImaginative {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_AmbienceImaginative", Culture);
            }
        }

        public static string ObjectTooltipTag_AmbiencePlayful {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_AmbiencePlayful", Culture);
            }
        }

        public static string ObjectTooltipTag_AmbienceSad {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_AmbienceSad", Culture);
            }
        }

        public static string ObjectTooltipTag_AmbienceTense {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_AmbienceTense", Culture);
            }
        }

        public static string ObjectTooltipTag_MiscUncomfortable {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_MiscUncomfortable", Culture);
            }
        }

        public static string ObjectTooltipTag_MiscComfort {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_MiscComfort", Culture);
            }
        }

        public static string ObjectTooltipTag_MiscReliablility {
            get {
                return ResourceManager.GetString("ObjectTooltipTag_MiscReliablility", Culture);
            }
        }
    }
}
