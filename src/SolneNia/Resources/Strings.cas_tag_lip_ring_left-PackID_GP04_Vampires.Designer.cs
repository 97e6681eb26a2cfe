namespace SolneNia.Resources {
    
    
    public static partial class Strings {
        
        /// <summary>
        ///  Looks up a localized string similar to Ring *05 LipRingLeft.
        /// </summary>
        public static string cas_tag_lip_ring_left {
            get {
                return ResourceManager.GetString("cas_tag_lip_ring_left", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Ring *06 LipRingRight.
        /// </summary>
        public static string cas_tag_lip_ring_right {
            get {
                return ResourceManager.GetString("cas_tag_lip_ring_right", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Mask Detail.
        /// </summary>
        public static string cas_tag_mask_detail {
            get {
                return ResourceManager.GetString("cas_tag_mask_detail", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Eyelashes.
        /// </summary>
        public static string cas_tag_eyelashes {
            get {
                return ResourceManager.GetString("cas_tag_eyelashes", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Ring *09 MiddleFingerLeft.
        /// </summary>
        public static string cas_tag_middle_finger_left {
            get {
                return ResourceManager.GetString("cas_tag_middle_finger_left", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Ring *10 MiddleFingerRight.
        /// </summary>
        public static string cas_tag_middle_finger_right {
            get {
                return ResourceManager.GetString("cas_tag_middle_finger_right", Culture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Ring *01 NoseRingLeft.
        /// </summary>
        public static string cas_tag_nose_ring_left {
            get {
                return ResourceManager.GetString("cas_tag_nose_ring_left", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Ring *02 NoseRingRight.
        /// </summary>
        public static string cas_tag_nose_ring_right {
            get {
                return ResourceManager.GetString("cas_tag_nose_ring_right", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Ring *07 RingFingerLeft.
        /// </summary>
        public static string cas_tag_ring_finger_left {
            get {
                return ResourceManager.GetString("cas_tag_ring_finger_left", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Ring *08 RingFingerRight.
        /// </summary>
        public static string cas_tag_ring_finger_right {
            get {
                return ResourceManager.GetString("cas_tag_ring_finger_right", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Crease, Mouth.
        /// </summary>
        public static string cas_tag_skin_detail_crease_mouth {
            get {
                return ResourceManager.GetString("cas_tag_skin_detail_crease_mouth", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Dimple, Cheek, Left.
        /// </summary>
        public static string cas_tag_skin_detail_dimple_left {
            get {
                return ResourceManager.GetString("cas_tag_skin_detail_dimple_left", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Dimple, Cheek, Right.
        /// </summary>
        public static string cas_tag_skin_detail_dimple_right {
            get {
                return ResourceManager.GetString("cas_tag_skin_detail_dimple_right", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Mole, Cheek, Left.
        /// </summary>
        public static string cas_tag_skin_detail_mole_cheek_left {
            get {
                return ResourceManager.GetString("cas_tag_skin_detail_mole_cheek_left", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Mole, Cheek, Right.
        /// </summary>
        public static string cas_tag_skin_detail_mole_cheek_right {
            get {
                return ResourceManager.GetString("cas_tag_skin_detail_mole_cheek_right", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Mole, Lip, Left.
        /// </summary>
        public static string cas_tag_skin_detail_mole_lip_left {
            get {
                return ResourceManager.GetString("cas_tag_skin_detail_mole_lip_left", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Mole, Lip, Right.
        /// </summary>
        public static string cas_tag_skin_detail_mole_lip_right {
            get {
                return ResourceManager.GetString("cas_tag_skin_detail_mole_lip_right", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Tattoo, Arm, Lower, Left.
        /// </summary>
        public static string cas_tag_tattoo_arm_lower_left {
            get {
                return ResourceManager.GetString("cas_tag_tattoo_arm_lower_left", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Tattoo, Arm, Lower, Right.
        /// </summary>
        public static string cas_tag_tattoo_arm_lower_right {
            get {
                return ResourceManager.GetString("cas_tag_tattoo_arm_lower_right", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Tattoo, Arm, Upper, Left.
        /// </summary>
        public static string cas_tag_tattoo_arm_upper_left {
            get {
                return ResourceManager.GetString("cas_tag_tattoo_arm_upper_left", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Tattoo, Arm, Upper, Right.
        /// </summary>
        public static string cas_tag_tattoo_arm_upper_right {
            get {
                return ResourceManager.GetString("cas_tag_tattoo_arm_upper_right", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Tattoo, Leg, Left.
        /// </summary>
        public static string cas_tag_tattoo_leg_left {
            get {
                return ResourceManager.GetString("cas_tag_tattoo_leg_left", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Tattoo, Leg, Right.
        /// </summary>
        public static string cas_tag_tattoo_leg_right {
            get {
                return ResourceManager.GetString("cas_tag_tattoo_leg_right", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Tattoo, Torso, Lower, Front.
        /// </summary>
        public static string cas_tag_tattoo_torso_lower_front {
            get {
                return ResourceManager.GetString("cas_tag_tattoo_torso_lower_front", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Tattoo, Torso, Upper, Back.
        /// </summary>
        public static string cas_tag_tattoo_torso_upper_back {
            get {
                return ResourceManager.GetString("cas_tag_tattoo_torso_upper_back", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Tights.
        /// </summary>
        public static string cas_tag_tights {
            get {
                return ResourceManager.GetString("cas_tag_tights", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Wrist, Left.
        /// </summary>
        public static string cas_tag_wrist_left {
            get {
                return ResourceManager.GetString("cas_tag_wrist_left", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Wrist, Right.
        /// </summary>
        public static string cas_tag_wrist_right {
            get {
                return ResourceManager.GetString("cas_tag_wrist_right", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Age, Gender Flags.
        /// </summary>
        public static string editor_age_gender_flags {
            get {
                return ResourceManager.GetString("editor_age_gender_flags", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Age, gender flags have been applied to all items.
        /// </summary>
        public static string editor_cas_age_gender_applied_all {
            get {
                return ResourceManager.GetString("editor_cas_age_gender_applied_all", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Apply to all items?.
        /// </summary>
        public static string editor_cas_apply_all_confirm {
            get {
                return ResourceManager.GetString("editor_cas_apply_all_confirm", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Part flag has been applied to all items.
        /// </summary>
        public static string editor_cas_part_flag_applied_all {
            get {
                return ResourceManager.GetString("editor_cas_part_flag_applied_all", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Part Flags.
        /// </summary>
        public static string editor_part_flags {
            get {
                return ResourceManager.GetString("editor_part_flags", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Number of wall corners.
        /// </summary>
        public static string editor_wall_corners {
            get {
                return ResourceManager.GetString("editor_wall_corners", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Confirm.
        /// </summary>
        public static string main_confirm {
            get {
                return ResourceManager.GetString("main_confirm", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Hash Generator.
        /// </summary>
        public static string menu_tools_hash {
            get {
                return ResourceManager.GetString("menu_tools_hash", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Extracting tuning...
        /// </summary>
        public static string cas_tools_tuning_extractor_processing {
            get {
                return ResourceManager.GetString("cas_tools_tuning_extractor_processing", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Decimal.
        /// </summary>
        public static string tools_hasher_decimal {
            get {
                return ResourceManager.GetString("tools_hasher_decimal", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Hexadecimal.
        /// </summary>
        public static string tools_hasher_hexadecimal {
            get {
                return ResourceManager.GetString("tools_hasher_hexadecimal", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Tuning Extractor.
        /// </summary>
        public static string tools_tuning_extractor_title {
            get {
                return ResourceManager.GetString("tools_tuning_extractor_title", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Text.
        /// </summary>
        public static string tool_hasher_text {
            get {
                return ResourceManager.GetString("tool_hasher_text", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Convert.
        /// </summary>
        public static string tools_hasher_convert_number {
            get {
                return ResourceManager.GetString("tools_hasher_convert_number", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Hash Text.
        /// </summary>
        public static string tools_hasher_hash_text {
            get {
                return ResourceManager.GetString("tools_hasher_hash_text", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Add.
        /// </summary>
        public static string warehouse_list_add {
            get {
                return ResourceManager.GetString("warehouse_list_add", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Clear.
        /// </summary>
        public static string warehouse_list_clear {
            get {
                return ResourceManager.GetString("warehouse_list_clear", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Copy.
        /// </summary>
        public static string warehouse_list_copy {
            get {
                return ResourceManager.GetString("warehouse_list_copy", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Remove.
        /// </summary>
        public static string warehouse_list_remove {
            get {
                return ResourceManager.GetString("warehouse_list_remove", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Warehouse.
        /// </summary>
        public static string warehouse_tab_text {
            get {
                return ResourceManager.GetString("warehouse_tab_text", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Create Selective CC.
        /// </summary>
        public static string main_create_selective {
            get {
                return ResourceManager.GetString("main_create_selective", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Create Empty Package....
        /// </summary>
        public static string menu_tools_create_empty_package {
            get {
                return ResourceManager.GetString("menu_tools_create_empty_package", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Add to the current package.
        /// </summary>
        public static string editor_add_to_current_package {
            get {
                return ResourceManager.GetString("editor_add_to_current_package", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to 32 - bit.
        /// </summary>
        public static string tools_hasher_high_bit {
            get {
                return ResourceManager.GetString("tools_hasher_high_bit", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Mode.
        /// </summary>
        public static string tools_hasher_mode {
            get {
                return ResourceManager.GetString("tools_hasher_mode", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Filter.
        /// </summary>
        public static string warehouse_button_filter {
            get {
                return ResourceManager.GetString("warehouse_button_filter", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Export batch....
        /// </summary>
        public static string editor_export_batch {
            get {
                return ResourceManager.GetString("editor_export_batch", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Import batch....
        /// </summary>
        public static string editor_import_batch {
            get {
                return ResourceManager.GetString("editor_import_batch", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Has ENTITLEMENTS_KEY.
        /// </summary>
        public static string editor_has_entitlements {
            get {
                return ResourceManager.GetString("editor_has_entitlements", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Remove ENTITLEMENTS_KEY.
        /// </summary>
        public static string editor_remove_entitlements {
            get {
                return ResourceManager.GetString("editor_remove_entitlements", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Image Mask.
        /// </summary>
        public static string warehouse_tab_image_mask {
            get {
                return ResourceManager.GetString("warehouse_tab_image_mask", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Pedestal.
        /// </summary>
        public static string tag_function_pedestal {
            get {
                return ResourceManager.GetString("tag_function_pedestal", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Retail.
        /// </summary>
        public static string tag_function_retail {
            get {
                return ResourceManager.GetString("tag_function_retail", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Retail Fridge.
        /// </summary>
        public static string tag_function_retail_fridge {
            get {
                return ResourceManager.GetString("tag_function_retail_fridge", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Retail Pedestal.
        /// </summary>
        public static string tag_function_retail_pedestal {
            get {
                return ResourceManager.GetString("tag_function_retail_pedestal", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Retail Register.
        /// </summary>
        public static string tag_function_retail_register {
            get {
                return ResourceManager.GetString("tag_function_retail_register", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Store.
        /// </summary>
        public static string tag_function_store {
            get {
                return ResourceManager.GetString("tag_function_store", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Venue.
        /// </summary>
        public static string tag_venue {
            get {
                return ResourceManager.GetString("tag_venue", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Bar.
        /// </summary>
        public static string tag_venue_bar {
            get {
                return ResourceManager.GetString("tag_venue_bar", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Beach.
        /// </summary>
        public static string tag_venue_beach {
            get {
                return ResourceManager.GetString("tag_venue_beach", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Clinic.
        /// </summary>
        public static string tag_venue_clinic {
            get {
                return ResourceManager.GetString("tag_venue_clinic", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Club.
        /// </summary>
        public static string tag_venue_club {
            get {
                return ResourceManager.GetString("tag_venue_club", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Forest.
        /// </summary>
        public static string tag_venue_forest_park {
            get {
                return ResourceManager.GetString("tag_venue_forest_park", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Gym.
        /// </summary>
        public static string tag_venue_gym {
            get {
                return ResourceManager.GetString("tag_venue_gym", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Laboratory.
        /// </summary>
        public static string tag_venue_laboratory {
            get {
                return ResourceManager.GetString("tag_venue_laboratory", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Library.
        /// </summary>
        public static string tag_venue_library {
            get {
                return ResourceManager.GetString("tag_venue_library", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Lounge.
        /// </summary>
        public static string tag_venue_lounge {
            get {
                return ResourceManager.GetString("tag_venue_lounge", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Museum.
        /// </summary>
        public static string tag_venue_museum {
            get {
                return ResourceManager.GetString("tag_venue_museum", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Park.
        /// </summary>
        public static string tag_venue_park {
            get {
                return ResourceManager.GetString("tag_venue_park", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Police Station.
        /// </summary>
        public static string tag_venue_police_station {
            get {
                return ResourceManager.GetString("tag_venue_police_station", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Retail.
        /// </summary>
        public static string tag_venue_retail {
            get {
                return ResourceManager.GetString("tag_venue_retail", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to School.
        /// </summary>
        public static string tag_venue_highschool {
            get {
                return ResourceManager.GetString("tag_venue_highschool", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Thrift Store.
        /// </summary>
        public static string tag_venue_thrift_store {
            get {
                return ResourceManager.GetString("tag_venue_thrift_store", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Auditorium.
        /// </summary>
        public static string tag_venue_auditorium {
            get {
                return ResourceManager.GetString("tag_venue_auditorium", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Auditorium Career Day.
        /// </summary>
        public static string tag_venue_auditorium_career_day {
            get {
                return ResourceManager.GetString("tag_venue_auditorium_career_day", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Auditorium Formal.
        /// </summary>
        public static string tag_venue_auditorium_formal_dance {
            get {
                return ResourceManager.GetString("tag_venue_auditorium_formal_dance", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Auditorium Graduation.
        /// </summary>
        public static string tag_venue_auditorium_graduation {
            get {
                return ResourceManager.GetString("tag_venue_auditorium_graduation", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to document folder.
        /// </summary>
        public static string settings_sims_documents {
            get {
                return ResourceManager.GetString("settings_sims_documents", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Disable Hardware Rendering - Enabling it will resolve some issues, but you will lose some performances.
        ///.
        /// </summary>
        public static string settings_disable_hardware_rendering {
            get {
                return ResourceManager.GetString("settings_disable_hardware_rendering", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to The changes have been saved. You need to restart the application for the changes to take effect..
        /// </summary>
        public static string settings_saved_confirmation_restart {
            get {
                return ResourceManager.GetString("settings_saved_confirmation_restart", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Name.
        /// </summary>
        public static string clip_name {
            get {
                return ResourceManager.GetString("clip_name", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Pack.
        /// </summary>
        public static string clip_pack {
            get {
                return ResourceManager.GetString("clip_pack", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to State CAS Trait Override.
        /// </summary>
        public static string clip_cas_trait_override {
            get {
                return ResourceManager.GetString("clip_cas_trait_override", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Rig.
        /// </summary>
        public static string clip_rig {
            get {
                return ResourceManager.GetString("clip_rig", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to My CC.
        /// </summary>
        public static string my_cc {
            get {
                return ResourceManager.GetString("my_cc", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Add Pack.
        /// </summary>
        public static string clip_add_pack {
            get {
                return ResourceManager.GetString("clip_add_pack", Culture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Remove Pack.
        /// </summary>
        public static string clip_remove_pack {
            get {
                return ResourceManager.GetString("clip_remove_pack", Culture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Animation.
        /// </summary>
        public static string clip_animation {
            get {
                return ResourceManager.GetString("clip_animation", Culture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to List.
        /// </summary>
        public static string clip_list {
            get {
                return ResourceManager.GetString("clip_list", Culture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Pack Item.
        /// </summary>
        public static string clip_pack_item {
            get {
                return ResourceManager.GetString("clip_pack_item", Culture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Icon.
        /// </summary>
        public static string icon {
            get {
                return ResourceManager.GetString("icon", Culture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Diffuse Atlas.
        /// </summary>
        public static string material_diffuseatlas {
            get {
                return ResourceManager.GetString("material_diffuseatlas", Culture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Diffuse Tileable.
        /// </summary>
        public static string material_diffusetileable {
            get {
                return ResourceManager.GetString("material_diffusetileable", Culture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Normal Atlas.
        /// </summary>
        public static string material_normalatlas {
            get {
                return ResourceManager.GetString("material_normalatlas", Culture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Normal Tileable.
        /// </summary>
        public static string material_normaltileable {
            get {
                return ResourceManager.GetString("material_normaltileable", Culture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Spec Atlas.
        /// </summary>
        public static string material_specatlas {
            get {
                return ResourceManager.GetString("material_specatlas", Culture);
            }
        }

        /// <summary>
        ///  Looks up a localized string similar to Spec Tileable.
        /// </summary>
        public static string material_spectileable {
            get {
                return ResourceManager.GetString("material_spectileable", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Create Build Roof.
        /// </summary>
        public static string main_create_build_roof {
            get {
                return ResourceManager.GetString("main_create_build_roof", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Adjust Footprint Mesh.
        /// </summary>
        public static string editor_footprint_adjust_footprint_mesh {
            get {
                return ResourceManager.GetString("editor_footprint_adjust_footprint_mesh", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Footprint.
        /// </summary>
        public static string editor_footprint_header {
            get {
                return ResourceManager.GetString("editor_footprint_header", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Update Design Tool Height.
        /// </summary>
        public static string editor_footprint_update_design_tool_height {
            get {
                return ResourceManager.GetString("editor_footprint_update_design_tool_height", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Bone Name.
        /// </summary>
        public static string editor_rig_bone_name {
            get {
                return ResourceManager.GetString("editor_rig_bone_name", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Move.
        /// </summary>
        public static string editor_rig_move {
            get {
                return ResourceManager.GetString("editor_rig_move", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Offset.
        /// </summary>
        public static string editor_rig_offset {
            get {
                return ResourceManager.GetString("editor_rig_offset", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Slots.
        /// </summary>
        public static string editor_rig_slots {
            get {
                return ResourceManager.GetString("editor_rig_slots", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Transform.
        /// </summary>
        public static string editor_rig_transform {
            get {
                return ResourceManager.GetString("editor_rig_transform", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Update Transform.
        /// </summary>
        public static string editor_rig_transform_title {
            get {
                return ResourceManager.GetString("editor_rig_transform_title", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to X.
        /// </summary>
        public static string editor_rig_x {
            get {
                return ResourceManager.GetString("editor_rig_x", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Y.
        /// </summary>
        public static string editor_rig_y {
            get {
                return ResourceManager.GetString("editor_rig_y", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Z.
        /// </summary>
        public static string editor_rig_z {
            get {
                return ResourceManager.GetString("editor_rig_z", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Parent.
        /// </summary>
        public static string editor_rig_parent {
            get {
                return ResourceManager.GetString("editor_rig_parent", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Wall Attachment.
        /// </summary>
        public static string tag_build_wall_attachment {
            get {
                return ResourceManager.GetString("tag_build_wall_attachment", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Bluffs.
        /// </summary>
        public static string tag_venue_bluffs {
            get {
                return ResourceManager.GetString("tag_venue_bluffs", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Cafe.
        /// </summary>
        public static string tag_venue_cafe {
            get {
                return ResourceManager.GetString("tag_venue_cafe", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Chalet.
        /// </summary>
        public static string tag_venue_chalet {
            get {
                return ResourceManager.GetString("tag_venue_chalet", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Pool.
        /// </summary>
        public static string tag_venue_pool {
            get {
                return ResourceManager.GetString("tag_venue_pool", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Relaxation.
        /// </summary>
        public static string tag_venue_relaxation {
            get {
                return ResourceManager.GetString("tag_venue_relaxation", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Ruins.
        /// </summary>
        public static string tag_venue_ruins {
            get {
                return ResourceManager.GetString("tag_venue_ruins", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Overlay.
        /// </summary>
        public static string material_overlay {
            get {
                return ResourceManager.GetString("material_overlay", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Model.
        /// </summary>
        public static string editor_mesh_model {
            get {
                return ResourceManager.GetString("editor_mesh_model", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Create Build Foundation.
        /// </summary>
        public static string main_create_build_foundation {
            get {
                return ResourceManager.GetString("main_create_build_foundation", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Specular.
        /// </summary>
        public static string material_spec {
            get {
                return ResourceManager.GetString("material_spec", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Restrict for Opposite Frame.
        /// </summary>
        public static string cas_restrict_for_opposite_frame {
            get {
                return ResourceManager.GetString("cas_restrict_for_opposite_frame", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Restrict for Opposite Gender.
        /// </summary>
        public static string cas_restrict_for_opposite_gender {
            get {
                return ResourceManager.GetString("cas_restrict_for_opposite_gender", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Restaurant.
        /// </summary>
        public static string tag_venue_restaurant {
            get {
                return ResourceManager.GetString("tag_venue_restaurant", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Can't open file, used by another process.
        /// </summary>
        public static string error_used_by_another_process {
            get {
                return ResourceManager.GetString("error_used_by_another_process", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Monster.
        /// </summary>
        public static string tag_function_bed_monster {
            get {
                return ResourceManager.GetString("tag_function_bed_monster", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Install path.
        /// </summary>
        public static string settings_sims_path {
            get {
                return ResourceManager.GetString("settings_sims_path", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Carpet.
        /// </summary>
        public static string tag_floor_carpet {
            get {
                return ResourceManager.GetString("tag_floor_carpet", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Dirt &amp; Sand.
        /// </summary>
        public static string tag_floor_dirt_sand {
            get {
                return ResourceManager.GetString("tag_floor_dirt_sand", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Flower.
        /// </summary>
        public static string tag_floor_flowers {
            get {
                return ResourceManager.GetString("tag_floor_flowers", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Grass.
        /// </summary>
        public static string tag_floor_grass {
            get {
                return ResourceManager.GetString("tag_floor_grass", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Linoleum.
        /// </summary>
        public static string tag_floor_linoleum {
            get {
                return ResourceManager.GetString("tag_floor_linoleum", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Masonry.
        /// </summary>
        public static string tag_floor_masonry {
            get {
                return ResourceManager.GetString("tag_floor_masonry", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Metal.
        /// </summary>
        public static string tag_floor_metal {
            get {
                return ResourceManager.GetString("tag_floor_metal", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Miscellaneous.
        /// </summary>
        public static string tag_floor_misc {
            get {
                return ResourceManager.GetString("tag_floor_misc", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Outdoor.
        /// </summary>
        public static string tag_floor_outdoor {
            get {
                return ResourceManager.GetString("tag_floor_outdoor", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Pattern.
        /// </summary>
        public static string tag_floor_patterns {
            get {
                return ResourceManager.GetString("tag_floor_patterns", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Stone.
        /// </summary>
        public static string tag_floor_stone {
            get {
                return ResourceManager.GetString("tag_floor_stone", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Wood.
        /// </summary>
        public static string tag_floor_wood {
            get {
                return ResourceManager.GetString("tag_floor_wood", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Misc.
        /// </summary>
        public static string tag_misc {
            get {
                return ResourceManager.GetString("tag_misc", Culture);
            }
        }

        public static string tag_terrain_all {
            get {
                return ResourceManager.GetString("tag_terrain_all", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Dirt.
        /// </summary>
        public static string tag_terrain_dirt {
            get {
                return ResourceManager.GetString("tag_terrain_dirt", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Grass.
        /// </summary>
        public static string tag_terrain_grass {
            get {
                return ResourceManager.GetString("tag_terrain_grass", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Paints.
        /// </summary>
        public static string tag_terrain_paints {
            get {
                return ResourceManager.GetString("tag_terrain_paints", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Stone.
        /// </summary>
        public static string tag_terrain_stone {
            get {
                return ResourceManager.GetString("tag_terrain_stone", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Pattern.
        /// </summary>
        public static string tag_wall_patterns {
            get {
                return ResourceManager.GetString("tag_wall_patterns", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Tile.
        /// </summary>
        public static string tag_floor_tile {
            get {
                return ResourceManager.GetString("tag_floor_tile", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Misc.
        /// </summary>
        public static string tag_terrain_misc {
            get {
                return ResourceManager.GetString("tag_terrain_misc", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Create Shared Prototype.
        /// </summary>
        public static string main_create_shared_prototype {
            get {
                return ResourceManager.GetString("main_create_shared_prototype", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Brown.
        /// </summary>
        public static string tag_brown {
            get {
                return ResourceManager.GetString("tag_brown", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Dining.
        /// </summary>
        public static string tag_function_dining {
            get {
                return ResourceManager.GetString("tag_function_dining", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Dining Chair.
        /// </summary>
        public static string tag_function_dining_chair {
            get {
                return ResourceManager.GetString("tag_function_dining_chair", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Auto Resize for NormalMap and SpecMap.
        /// </summary>
        public static string editor_autoresize_textures {
            get {
                return ResourceManager.GetString("editor_autoresize_textures", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Version.
        /// </summary>
        public static string warehouse_column_version {
            get {
                return ResourceManager.GetString("warehouse_column_version", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to This file uses a resource version that is not doesn&apos;t exist in Sims 4 or Sims 4 Studio (it&apos;s so new). Please check for updates in Sims 4 Studio..
        /// </summary>
        public static string unsupported_resource_version_message {
            get {
                return ResourceManager.GetString("unsupported_resource_version_message", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Unsupported Resource Version.
        /// </summary>
        public static string unsupported_resource_version_title {
            get {
                return ResourceManager.GetString("unsupported_resource_version_title", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Generate Blank.
        /// </summary>
        public static string studio_generate_blank {
            get {
                return ResourceManager.GetString("studio_generate_blank", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Update to a CAS Part version? WARNING: Although a CAS Part will load in Build/Buy, Build/Buy Objects won&apos;t load in CAS..
        /// </summary>
        public static string update_cas_part_prompt {
            get {
                return ResourceManager.GetString("update_cas_part_prompt", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to PackUse.
        /// </summary>
        public static string animation_rig_pu {
            get {
                return ResourceManager.GetString("animation_rig_pu", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to ItemUse.
        /// </summary>
        public static string animation_rig_iu {
            get {
                return ResourceManager.GetString("animation_rig_iu", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Toddler.
        /// </summary>
        public static string clone_filter_toddler {
            get {
                return ResourceManager.GetString("clone_filter_toddler", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Infant.
        /// </summary>
        public static string clone_filter_infant {
            get {
                return ResourceManager.GetString("clone_filter_infant", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Toddler.
        /// </summary>
        public static string cas_tag_toddler {
            get {
                return ResourceManager.GetString("cas_tag_toddler", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Infant.
        /// </summary>
        public static string cas_tag_infant {
            get {
                return ResourceManager.GetString("cas_tag_infant", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Key.
        /// </summary>
        public static string column_header_key {
            get {
                return ResourceManager.GetString("column_header_key", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Language.
        /// </summary>
        public static string column_header_language {
            get {
                return ResourceManager.GetString("column_header_language", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Text.
        /// </summary>
        public static string column_header_text {
            get {
                return ResourceManager.GetString("column_header_text", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to _Include all languages.
        /// </summary>
        public static string string_table_include_all_languages {
            get {
                return ResourceManager.GetString("string_table_include_all_languages", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to String Table Lookup.
        /// </summary>
        public static string tools_string_table_lookup {
            get {
                return ResourceManager.GetString("tools_string_table_lookup", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Vampire Eye Color - Black.
        /// </summary>
        public static string cas_tag_eyecolor_vampire_black {
            get {
                return ResourceManager.GetString("cas_tag_eyecolor_vampire_black", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Vampire Eye Color - Blue Black.
        /// </summary>
        public static string cas_tag_eyecolor_vampire_blue_black {
            get {
                return ResourceManager.GetString("cas_tag_eyecolor_vampire_blue_black", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Vampire Eye Color - Green.
        /// </summary>
        public static string cas_tag_eyecolor_vampire_green {
            get {
                return ResourceManager.GetString("cas_tag_eyecolor_vampire_green", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Vampire Eye Color - Ice Blue.
        /// </summary>
        public static string cas_tag_eyecolor_vampire_ice_blue {
            get {
                return ResourceManager.GetString("cas_tag_eyecolor_vampire_ice_blue", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Vampire Eye Color - Purple.
        /// </summary>
        public static string cas_tag_eyecolor_vampire_purple {
            get {
                return ResourceManager.GetString("cas_tag_eyecolor_vampire_purple", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Vampire Eye Color - Red.
        /// </summary>
        public static string cas_tag_eyecolor_vampire_red {
            get {
                return ResourceManager.GetString("cas_tag_eyecolor_vampire_red", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Vampire Eye Color - Red Black.
        /// </summary>
        public static string cas_tag_eyecolor_vampire_red_black {
            get {
                return ResourceManager.GetString("cas_tag_eyecolor_vampire_red_black", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Vampire Eye Color - White.
        /// </summary>
        public static string cas_tag_eyecolor_vampire_white {
            get {
                return ResourceManager.GetString("cas_tag_eyecolor_vampire_white", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Vampire Eye Color - Yellow.
        /// </summary>
        public static string cas_tag_eyecolor_vampire_yellow {
            get {
                return ResourceManager.GetString("cas_tag_eyecolor_vampire_yellow", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Vampire.
        /// </summary>
        public static string cas_tag_vampire {
            get {
                return ResourceManager.GetString("cas_tag_vampire", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Spell Caster.
        /// </summary>
        public static string cas_tag_spellcaster {
            get {
                return ResourceManager.GetString("cas_tag_spellcaster", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Werewolf.
        /// </summary>
        public static string cas_tag_werewolf {
            get {
                return ResourceManager.GetString("cas_tag_werewolf", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Underwear.
        /// </summary>
        public static string cas_tag_underwear {
            get {
                return ResourceManager.GetString("cas_tag_underwear", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Swim Shorts.
        /// </summary>
        public static string cas_tag_bottom_swimshorts {
            get {
                return ResourceManager.GetString("cas_tag_bottom_swimshorts", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Swim Wear.
        /// </summary>
        public static string cas_tag_bottom_swimwear {
            get {
                return ResourceManager.GetString("cas_tag_bottom_swimwear", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to This is not a Sims 4 package. Package files must contain the magic &quot;DBPF&quot; and have at least a 96 byte header..
        /// </summary>
        public static string not_a_sims_package {
            get {
                return ResourceManager.GetString("not_a_sims_package", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Species.
        /// </summary>
        public static string clone_cas_filter_species {
            get {
                return ResourceManager.GetString("clone_cas_filter_species", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to AccessoryCapsule.
        /// </summary>
        public static string animation_rig_ac {
            get {
                return ResourceManager.GetString("animation_rig_ac", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to AccessoryDuffle.
        /// </summary>
        public static string animation_rig_ad {
            get {
                return ResourceManager.GetString("animation_rig_ad", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to AccessoryXMark.
        /// </summary>
        public static string animation_rig_ax {
            get {
                return ResourceManager.GetString("animation_rig_ax", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to AccessoryLongPack.
        /// </summary>
        public static string animation_rig_al {
            get {
                return ResourceManager.GetString("animation_rig_al", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to CarryCradleL.
        /// </summary>
        public static string animation_rig_cc {
            get {
                return ResourceManager.GetString("animation_rig_cc", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to CarryCradleR.
        /// </summary>
        public static string animation_rig_cd {
            get {
                return ResourceManager.GetString("animation_rig_cd", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to CarryH.
        /// </summary>
        public static string animation_rig_ch {
            get {
                return ResourceManager.GetString("animation_rig_ch", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to AccessoryHalo.
        /// </summary>
        public static string animation_rig_ah {
            get {
                return ResourceManager.GetString("animation_rig_ah", Culture);
            }
        }

        public static string tag_bb_ee_pets_activity_toys {
            get {
                return ResourceManager.GetString("tag_bb_ee_pets_activity_toys", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Misc.
        /// </summary>
        public static string tag_bb_ee_pets_misc {
            get {
                return ResourceManager.GetString("tag_bb_ee_pets_misc", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Toys.
        /// </summary>
        public static string tag_bb_ee_pets_toys {
            get {
                return ResourceManager.GetString("tag_bb_ee_pets_toys", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Vet.
        /// </summary>
        public static string tag_bb_ee_pets_vet {
            get {
                return ResourceManager.GetString("tag_bb_ee_pets_vet", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Night Light.
        /// </summary>
        public static string tag_bb_ld_night_light {
            get {
                return ResourceManager.GetString("tag_bb_ld_night_light", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Litter Box.
        /// </summary>
        public static string tag_bb_pa_litter_box {
            get {
                return ResourceManager.GetString("tag_bb_pa_litter_box", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Care.
        /// </summary>
        public static string tag_bb_pa_pet_care {
            get {
                return ResourceManager.GetString("tag_bb_pa_pet_care", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Food.
        /// </summary>
        public static string tag_bb_pa_pet_food {
            get {
                return ResourceManager.GetString("tag_bb_pa_pet_food", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Insane: Talk To Objects.
        /// </summary>
        public static string tag_function_insane_talk_to_objects {
            get {
                return ResourceManager.GetString("tag_function_insane_talk_to_objects", Culture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Pet No Route Under.
        /// </summary>
        public static string tag_function_pet_no_route_under {
            get {
                return ResourceManager.GetString("tag_function_pet_no_route_under", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Pet: Scratchable Furniture.
        /// </summary>
        public static string tag_function_pet_scratchable_furniture {
            get {
                return ResourceManager.GetString("tag_function_pet_scratchable_furniture", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Scratched: All.
        /// </summary>
        public static string tag_function_scratched_all {
            get {
                return ResourceManager.GetString("tag_function_scratched_all", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Scratched: Low.
        /// </summary>
        public static string tag_function_scratched_low {
            get {
                return ResourceManager.GetString("tag_function_scratched_low", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Arts Center.
        /// </summary>
        public static string tag_venue_arts_center {
            get {
                return ResourceManager.GetString("tag_venue_arts_center", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Onsen.
        /// </summary>
        public static string tag_venue_onsen {
            get {
                return ResourceManager.GetString("tag_venue_onsen", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Wedding.
        /// </summary>
        public static string tag_venue_wedding {
            get {
                return ResourceManager.GetString("tag_venue_wedding", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Karaoke.
        /// </summary>
        public static string tag_venue_karaoke {
            get {
                return ResourceManager.GetString("tag_venue_karaoke", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Penthouse.
        /// </summary>
        public static string tag_venue_penthouse {
            get {
                return ResourceManager.GetString("tag_venue_penthouse", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Star Garden.
        /// </summary>
        public static string tag_venue_star_garden {
            get {
                return ResourceManager.GetString("tag_venue_star_garden", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Veterinarian.
        /// </summary>
        public static string tag_venue_vet {
            get {
                return ResourceManager.GetString("tag_venue_vet", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to University Housing.
        /// </summary>
        public static string tag_venue_university_housing {
            get {
                return ResourceManager.GetString("tag_venue_university_housing", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Science Commons.
        /// </summary>
        public static string tag_venue_science_commons {
            get {
                return ResourceManager.GetString("tag_venue_science_commons", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Arts Commons.
        /// </summary>
        public static string tag_venue_arts_commons {
            get {
                return ResourceManager.GetString("tag_venue_arts_commons", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Base Game.
        /// </summary>
        public static string PackID_BaseGame {
            get {
                return ResourceManager.GetString("PackID_BaseGame", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Get to Work.
        /// </summary>
        public static string PackID_EP01_GetToWork {
            get {
                return ResourceManager.GetString("PackID_EP01_GetToWork", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Get Together.
        /// </summary>
        public static string PackID_EP02_GetTogether {
            get {
                return ResourceManager.GetString("PackID_EP02_GetTogether", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to City Living.
        /// </summary>
        public static string PackID_EP03_CityLiving {
            get {
                return ResourceManager.GetString("PackID_EP03_CityLiving", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Cats &amp; Dogs.
        /// </summary>
        public static string PackID_EP04_CatsAndDogs {
            get {
                return ResourceManager.GetString("PackID_EP04_CatsAndDogs", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Holiday Celebration.
        /// </summary>
        public static string PackID_FP01_HolidayCelebration {
            get {
                return ResourceManager.GetString("PackID_FP01_HolidayCelebration", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Outdoor Retreat.
        /// </summary>
        public static string PackID_GP01_OutdoorRetreat {
            get {
                return ResourceManager.GetString("PackID_GP01_OutdoorRetreat", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Spa Day.
        /// </summary>
        public static string PackID_GP02_SpaDay {
            get {
                return ResourceManager.GetString("PackID_GP02_SpaDay", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Dine Out.
        /// </summary>
        public static string PackID_GP03_DineOut {
            get {
                return ResourceManager.GetString("PackID_GP03_DineOut", Culture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Vampires.
        /// </summary>
        public static string PackID_GP04_Vampires {
            get {
                return ResourceManager.GetString("PackID_GP04_Vampires", Culture);
            }
        }
    }
}
