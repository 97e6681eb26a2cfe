namespace SolneNia.Resources {
    public static partial class Strings {
        
        public static string cas_tag_cap {
            get {
                return ResourceManager.GetString("cas_tag_cap", Culture);
            }
        }
        
        public static string cas_tag_curly {
            get {
                return ResourceManager.GetString("cas_tag_curly", Culture);
            }
        }
        
        public static string cas_tag_earring {
            get {
                return ResourceManager.GetString("cas_tag_earring", Culture);
            }
        }
        
        public static string cas_tag_glasses {
            get {
                return ResourceManager.GetString("cas_tag_glasses", Culture);
            }
        }
        
        public static string cas_tag_gloves {
            get {
                return ResourceManager.GetString("cas_tag_gloves", Culture);
            }
        }
        
        public static string cas_tag_goatee {
            get {
                return ResourceManager.GetString("cas_tag_goatee", Culture);
            }
        }
        
        public static string cas_tag_leggings {
            get {
                return ResourceManager.GetString("cas_tag_leggings", Culture);
            }
        }
        
        public static string cas_tag_long {
            get {
                return ResourceManager.GetString("cas_tag_long", Culture);
            }
        }
        
        public static string cas_tag_medium {
            get {
                return ResourceManager.GetString("cas_tag_medium", Culture);
            }
        }
        
        public static string cas_tag_mustache {
            get {
                return ResourceManager.GetString("cas_tag_mustache", Culture);
            }
        }
        
        public static string cas_tag_necklace {
            get {
                return ResourceManager.GetString("cas_tag_necklace", Culture);
            }
        }
        
        public static string cas_tag_ring_female {
            get {
                return ResourceManager.GetString("cas_tag_ring_female", Culture);
            }
        }
        
        public static string cas_tag_ring_male {
            get {
                return ResourceManager.GetString("cas_tag_ring_male", Culture);
            }
        }
        
        public static string cas_tag_ring_other {
            get {
                return ResourceManager.GetString("cas_tag_ring_other", Culture);
            }
        }
        
        public static string cas_tag_ring_universal {
            get {
                return ResourceManager.GetString("cas_tag_ring_universal", Culture);
            }
        }
        
        public static string cas_tag_short {
            get {
                return ResourceManager.GetString("cas_tag_short", Culture);
            }
        }
        
        public static string cas_tag_socks {
            get {
                return ResourceManager.GetString("cas_tag_socks", Culture);
            }
        }
        
        public static string cas_tag_straight {
            get {
                return ResourceManager.GetString("cas_tag_straight", Culture);
            }
        }
        
        public static string cas_tag_wavy {
            get {
                return ResourceManager.GetString("cas_tag_wavy", Culture);
            }
        }
        
        public static string clone_object_cloning {
            get {
                return ResourceManager.GetString("clone_object_cloning", Culture);
            }
        }
        
        public static string clone_object_loading {
            get {
                return ResourceManager.GetString("clone_object_loading", Culture);
            }
        }
        
        public static string warehouse_column_filesize {
            get {
                return ResourceManager.GetString("warehouse_column_filesize", Culture);
            }
        }
        
        public static string warehouse_column_group {
            get {
                return ResourceManager.GetString("warehouse_column_group", Culture);
            }
        }
        
        public static string warehouse_column_instance {
            get {
                return ResourceManager.GetString("warehouse_column_instance", Culture);
            }
        }
        
        public static string warehouse_column_type {
            get {
                return ResourceManager.GetString("warehouse_column_type", Culture);
            }
        }
        
        public static string warehouse_tab_3d_preview {
            get {
                return ResourceManager.GetString("warehouse_tab_3d_preview", Culture);
            }
        }
        
        public static string warehouse_tab_data {
            get {
                return ResourceManager.GetString("warehouse_tab_data", Culture);
            }
        }
        
        public static string main_create_object {
            get {
                return ResourceManager.GetString("main_create_object", Culture);
            }
        }
        
        public static string clone_filter_error {
            get {
                return ResourceManager.GetString("clone_filter_error", Culture);
            }
        }
        
        public static string main_create_object_replacement {
            get {
                return ResourceManager.GetString("main_create_object_replacement", Culture);
            }
        }
        
        public static string cas_tag_ankle {
            get {
                return ResourceManager.GetString("cas_tag_ankle", Culture);
            }
        }
        
        public static string cas_tag_left_arm {
            get {
                return ResourceManager.GetString("cas_tag_left_arm", Culture);
            }
        }
        
        public static string cas_tag_lower_back {
            get {
                return ResourceManager.GetString("cas_tag_lower_back", Culture);
            }
        }
        
        public static string cas_tag_upper_chest {
            get {
                return ResourceManager.GetString("cas_tag_upper_chest", Culture);
            }
        }
        
        public static string cas_tag_tattoo_ankle {
            get {
                return ResourceManager.GetString("cas_tag_tattoo_ankle", Culture);
            }
        }
        
        public static string cas_tag_tattoo_left_arm {
            get {
                return ResourceManager.GetString("cas_tag_tattoo_left_arm", Culture);
            }
        }
        
        public static string cas_tag_tattoo_lower_back {
            get {
                return ResourceManager.GetString("cas_tag_tattoo_lower_back", Culture);
            }
        }
        
        public static string cas_tag_tattoo_upper_chest {
            get {
                return ResourceManager.GetString("cas_tag_tattoo_upper_chest", Culture);
            }
        }
        
        public static string cas_tag_skin_detail_freckles {
            get {
                return ResourceManager.GetString("cas_tag_skin_detail_freckles", Culture);
            }
        }
        
        public static string cas_tag_skin_detail_left_mole {
            get {
                return ResourceManager.GetString("cas_tag_skin_detail_left_mole", Culture);
            }
        }
        
        public static string cas_tag_skin_detail_lower_face {
            get {
                return ResourceManager.GetString("cas_tag_skin_detail_lower_face", Culture);
            }
        }
        
        public static string cas_tag_skin_detail_right_mole {
            get {
                return ResourceManager.GetString("cas_tag_skin_detail_right_mole", Culture);
            }
        }
        
        public static string menu_tools {
            get {
                return ResourceManager.GetString("menu_tools", Culture);
            }
        }
        
        public static string menu_tools_merge_packages {
            get {
                return ResourceManager.GetString("menu_tools_merge_packages", Culture);
            }
        }
        
        public static string tools_merge_cancelled {
            get {
                return ResourceManager.GetString("tools_merge_cancelled", Culture);
            }
        }
        
        public static string tools_merge_failed {
            get {
                return ResourceManager.GetString("tools_merge_failed", Culture);
            }
        }
        
        public static string tools_merge_finished {
            get {
                return ResourceManager.GetString("tools_merge_finished", Culture);
            }
        }
        
        public static string tools_merge_title {
            get {
                return ResourceManager.GetString("tools_merge_title", Culture);
            }
        }
        
        public static string main_add {
            get {
                return ResourceManager.GetString("main_add", Culture);
            }
        }
        
        public static string main_merge {
            get {
                return ResourceManager.GetString("main_merge", Culture);
            }
        }
        
        public static string main_remove {
            get {
                return ResourceManager.GetString("main_remove", Culture);
            }
        }
        
        public static string tools_merge_info {
            get {
                return ResourceManager.GetString("tools_merge_info", Culture);
            }
        }
        
        public static string main_create_animation {
            get {
                return ResourceManager.GetString("main_create_animation", Culture);
            }
        }
        
        public static string animation_export_blank_clip {
            get {
                return ResourceManager.GetString("animation_export_blank_clip", Culture);
            }
        }
        
        public static string animation_export_ea_clip {
            get {
                return ResourceManager.GetString("animation_export_ea_clip", Culture);
            }
        }
        
        public static string animation_clip_name {
            get {
                return ResourceManager.GetString("animation_clip_name", Culture);
            }
        }
        
        public static string animation_exporting {
            get {
                return ResourceManager.GetString("animation_exporting", Culture);
            }
        }
        
        public static string animation_importing {
            get {
                return ResourceManager.GetString("animation_importing", Culture);
            }
        }
        
        public static string animation_rig_af {
            get {
                return ResourceManager.GetString("animation_rig_af", Culture);
            }
        }
        
        public static string animation_rig_am {
            get {
                return ResourceManager.GetString("animation_rig_am", Culture);
            }
        }
        
        public static string animation_rig_mermaid {
            get {
                return ResourceManager.GetString("animation_rig_mermaid", Culture);
            }
        }
        
        public static string animation_rig_merman {
            get {
                return ResourceManager.GetString("animation_rig_merman", Culture);
            }
        }
        
        public static string animation_rig_werewolf_male {
            get {
                return ResourceManager.GetString("animation_rig_werewolf_male", Culture);
            }
        }
        
        public static string animation_rig_werewolf_female {
            get {
                return ResourceManager.GetString("animation_rig_werewolf_female", Culture);
            }
        }
        
        public static string animation_rig_cu {
            get {
                return ResourceManager.GetString("animation_rig_cu", Culture);
            }
        }
        
        public static string clone_animation_filter_search {
            get {
                return ResourceManager.GetString("clone_animation_filter_search", Culture);
            }
        }
        
        public static string editor_create_new {
            get {
                return ResourceManager.GetString("editor_create_new", Culture);
            }
        }
        
        public static string warehouse_editing_items {
            get {
                return ResourceManager.GetString("warehouse_editing_items", Culture);
            }
        }
        
        public static string warehouse_edit_items {
            get {
                return ResourceManager.GetString("warehouse_edit_items", Culture);
            }
        }
        
        public static string main_filename {
            get {
                return ResourceManager.GetString("main_filename", Culture);
            }
        }
        
        public static string main_height {
            get {
                return ResourceManager.GetString("main_height", Culture);
            }
        }
        
        public static string main_width {
            get {
                return ResourceManager.GetString("main_width", Culture);
            }
        }
        
        public static string cas_tag_career {
            get {
                return ResourceManager.GetString("cas_tag_career", Culture);
            }
        }
        
        public static string cas_tag_overall {
            get {
                return ResourceManager.GetString("cas_tag_overall", Culture);
            }
        }
        
        public static string cas_tag_situation {
            get {
                return ResourceManager.GetString("cas_tag_situation", Culture);
            }
        }
        
        public static string main_create_build_floor {
            get {
                return ResourceManager.GetString("main_create_build_floor", Culture);
            }
        }
        
        public static string main_create_build_terrain {
            get {
                return ResourceManager.GetString("main_create_build_terrain", Culture);
            }
        }
        
        public static string main_create_build_fence {
            get {
                return ResourceManager.GetString("main_create_build_fence", Culture);
            }
        }
        
        public static string main_create_build_stairs {
            get {
                return ResourceManager.GetString("main_create_build_stairs", Culture);
            }
        }
        
        public static string main_create_build_spandrel {
            get {
                return ResourceManager.GetString("main_create_build_spandrel", Culture);
            }
        }
        
        public static string main_create_build_pool_trim {
            get {
                return ResourceManager.GetString("main_create_build_pool_trim", Culture);
            }
        }
        
        public static string main_create_build_railing {
            get {
                return ResourceManager.GetString("main_create_build_railing", Culture);
            }
        }
        
        public static string main_create_build_frieze {
            get {
                return ResourceManager.GetString("main_create_build_frieze", Culture);
            }
        }
        
        public static string main_create_build_column {
            get {
                return ResourceManager.GetString("main_create_build_column", Culture);
            }
        }
        
        public static string main_create_build_fountain_trim {
            get {
                return ResourceManager.GetString("main_create_build_fountain_trim", Culture);
            }
        }
        
        public static string main_create_build_roof_trims {
            get {
                return ResourceManager.GetString("main_create_build_roof_trims", Culture);
            }
        }
        
        public static string main_create_build_deco_trims {
            get {
                return ResourceManager.GetString("main_create_build_deco_trims", Culture);
            }
        }
        
        public static string main_create_build_exterior_trims {
            get {
                return ResourceManager.GetString("main_create_build_exterior_trims", Culture);
            }
        }
        
        public static string main_create_build_half_wall_trims {
            get {
                return ResourceManager.GetString("main_create_build_half_wall_trims", Culture);
            }
        }
        
        public static string cas_tag_archetype {
            get {
                return ResourceManager.GetString("cas_tag_archetype", Culture);
            }
        }
        
        public static string cas_tag_archetype_african {
            get {
                return ResourceManager.GetString("cas_tag_archetype_african", Culture);
            }
        }
        
        public static string cas_tag_archetype_asian {
            get {
                return ResourceManager.GetString("cas_tag_archetype_asian", Culture);
            }
        }
        
        public static string cas_tag_archetype_native_american {
            get {
                return ResourceManager.GetString("cas_tag_archetype_native_american", Culture);
            }
        }
        
        public static string cas_tag_archetype_caucasian {
            get {
                return ResourceManager.GetString("cas_tag_archetype_caucasian", Culture);
            }
        }
        
        public static string cas_tag_archetype_island {
            get {
                return ResourceManager.GetString("cas_tag_archetype_island", Culture);
            }
        }
        
        public static string cas_tag_archetype_latin {
            get {
                return ResourceManager.GetString("cas_tag_archetype_latin", Culture);
            }
        }
        
        public static string cas_tag_archetype_middle_eastern {
            get {
                return ResourceManager.GetString("cas_tag_archetype_middle_eastern", Culture);
            }
        }
        
        public static string cas_tag_archetype_north_american {
            get {
                return ResourceManager.GetString("cas_tag_archetype_north_american", Culture);
            }
        }
        
        public static string cas_tag_archetype_south_asian {
            get {
                return ResourceManager.GetString("cas_tag_archetype_south_asian", Culture);
            }
        }
        
        public static string cas_tag_eyecolor_amber {
            get {
                return ResourceManager.GetString("cas_tag_eyecolor_amber", Culture);
            }
        }
        
        public static string cas_tag_eyecolor_aqua {
            get {
                return ResourceManager.GetString("cas_tag_eyecolor_aqua", Culture);
            }
        }
        
        public static string cas_tag_eyecolor_black {
            get {
                return ResourceManager.GetString("cas_tag_eyecolor_black", Culture);
            }
        }
        
        public static string cas_tag_eyecolor_blue {
            get {
                return ResourceManager.GetString("cas_tag_eyecolor_blue", Culture);
            }
        }
        
        public static string cas_tag_eyecolor_brown {
            get {
                return ResourceManager.GetString("cas_tag_eyecolor_brown", Culture);
            }
        }
        
        public static string cas_tag_eyecolor_dark_brown {
            get {
                return ResourceManager.GetString("cas_tag_eyecolor_dark_brown", Culture);
            }
        }
        
        public static string cas_tag_eyecolor_golden {
            get {
                return ResourceManager.GetString("cas_tag_eyecolor_golden", Culture);
            }
        }
        
        public static string cas_tag_eyecolor_gray {
            get {
                return ResourceManager.GetString("cas_tag_eyecolor_gray", Culture);
            }
        }
        
        public static string cas_tag_eyecolor_green {
            get {
                return ResourceManager.GetString("cas_tag_eyecolor_green", Culture);
            }
        }
        
        public static string cas_tag_eyecolor_hazel {
            get {
                return ResourceManager.GetString("cas_tag_eyecolor_hazel", Culture);
            }
        }
        
        public static string cas_tag_eyecolor_hazel_blue {
            get {
                return ResourceManager.GetString("cas_tag_eyecolor_hazel_blue", Culture);
            }
        }
        
        public static string cas_tag_eyecolor_hazel_green {
            get {
                return ResourceManager.GetString("cas_tag_eyecolor_hazel_green", Culture);
            }
        }
        
        public static string cas_tag_eyecolor_honey {
            get {
                return ResourceManager.GetString("cas_tag_eyecolor_honey", Culture);
            }
        }
        
        public static string cas_tag_eyecolor_light_blue {
            get {
                return ResourceManager.GetString("cas_tag_eyecolor_light_blue", Culture);
            }
        }
        
        public static string cas_tag_eyecolor_light_brown {
            get {
                return ResourceManager.GetString("cas_tag_eyecolor_light_brown", Culture);
            }
        }
        
        public static string cas_tag_eyecolor_light_green {
            get {
                return ResourceManager.GetString("cas_tag_eyecolor_light_green", Culture);
            }
        }
        
        public static string cas_tag_haircolor_auburn {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_auburn", Culture);
            }
        }
        
        public static string cas_tag_haircolor_black {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_black", Culture);
            }
        }
        
        public static string cas_tag_haircolor_neutral_black {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_neutral_black", Culture);
            }
        }
        
        public static string cas_tag_haircolor_black_salt_and_pepper {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_black_salt_and_pepper", Culture);
            }
        }
        
        public static string cas_tag_haircolor_blonde {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_blonde", Culture);
            }
        }
        
        public static string cas_tag_haircolor_light_blonde {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_light_blonde", Culture);
            }
        }
        
        public static string cas_tag_haircolor_neutral_blonde {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_neutral_blonde", Culture);
            }
        }
        
        public static string cas_tag_haircolor_white_blonde {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_white_blonde", Culture);
            }
        }
        
        public static string cas_tag_haircolor_brown {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_brown", Culture);
            }
        }
        
        public static string cas_tag_haircolor_light_brown {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_light_brown", Culture);
            }
        }
        
        public static string cas_tag_haircolor_warm_brown {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_warm_brown", Culture);
            }
        }
        
        public static string cas_tag_haircolor_brown_salt_and_pepper {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_brown_salt_and_pepper", Culture);
            }
        }
        
        public static string cas_tag_haircolor_darkblue {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_darkblue", Culture);
            }
        }
        
        public static string cas_tag_haircolor_darkbrown {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_darkbrown", Culture);
            }
        }
        
        public static string cas_tag_haircolor_dirty_blonde {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_dirty_blonde", Culture);
            }
        }
        
        public static string cas_tag_haircolor_gray {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_gray", Culture);
            }
        }
        
        public static string cas_tag_haircolor_gray_warm {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_gray_warm", Culture);
            }
        }
        
        public static string cas_tag_haircolor_green {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_green", Culture);
            }
        }
        
        public static string cas_tag_haircolor_hot_pink {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_hot_pink", Culture);
            }
        }
        
        public static string cas_tag_haircolor_orange {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_orange", Culture);
            }
        }
        
        public static string cas_tag_haircolor_platinum {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_platinum", Culture);
            }
        }
        
        public static string cas_tag_haircolor_purple_pastel {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_purple_pastel", Culture);
            }
        }
        
        public static string cas_tag_haircolor_red {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_red", Culture);
            }
        }
        
        public static string cas_tag_haircolor_turquoise {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_turquoise", Culture);
            }
        }
        
        public static string cas_tag_haircolor_white {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_white", Culture);
            }
        }
        
        public static string cas_tag_haircolor_bay_roan {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_bay_roan", Culture);
            }
        }
        
        public static string cas_tag_haircolor_red_roan {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_red_roan", Culture);
            }
        }
        
        public static string cas_tag_haircolor_rose_gray {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_rose_gray", Culture);
            }
        }
        
        public static string cas_tag_haircolor_seal_brown {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_seal_brown", Culture);
            }
        }
        
        public static string cas_tag_haircolor_brown_dun {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_brown_dun", Culture);
            }
        }
        
        public static string cas_tag_haircolor_red_dun {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_red_dun", Culture);
            }
        }
        
        public static string cas_tag_haircolor_yellow_dun {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_yellow_dun", Culture);
            }
        }
        
        public static string cas_tag_haircolor_mouse_dun {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_mouse_dun", Culture);
            }
        }
        
        public static string cas_tag_haircolor_palomino {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_palomino", Culture);
            }
        }
        
        public static string cas_tag_haircolor_buckskin {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_buckskin", Culture);
            }
        }
        
        public static string cas_tag_haircolor_chestnut {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_chestnut", Culture);
            }
        }
        
        public static string cas_tag_haircolor_liver_chestnut {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_liver_chestnut", Culture);
            }
        }
        
        public static string cas_tag_haircolor_cremello {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_cremello", Culture);
            }
        }
        
        public static string cas_tag_haircolor_dark_bay {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_dark_bay", Culture);
            }
        }
        
        public static string cas_tag_haircolor_dark_gray {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_dark_gray", Culture);
            }
        }
        
        public static string cas_tag_haircolor_dark_gray_cool {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_dark_gray_cool", Culture);
            }
        }
        
        public static string cas_tag_haircolor_light_gray_cool {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_light_gray_cool", Culture);
            }
        }
        
        public static string cas_tag_haircolor_dark_gray_warm {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_dark_gray_warm", Culture);
            }
        }
        
        public static string cas_tag_haircolor_light_gray_warm {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_light_gray_warm", Culture);
            }
        }
        
        public static string cas_tag_haircolor_gold {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_gold", Culture);
            }
        }
        
        public static string cas_tag_haircolor_pastel_blue {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_pastel_blue", Culture);
            }
        }
        
        public static string cas_tag_haircolor_pastel_green {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_pastel_green", Culture);
            }
        }
        
        public static string cas_tag_haircolor_pastel_hot_pink {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_pastel_hot_pink", Culture);
            }
        }
        
        public static string cas_tag_haircolor_pastel_orange {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_pastel_orange", Culture);
            }
        }
        
        public static string cas_tag_haircolor_pastel_pink {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_pastel_pink", Culture);
            }
        }
        
        public static string cas_tag_haircolor_pastel_purple {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_pastel_purple", Culture);
            }
        }
        
        public static string cas_tag_haircolor_pastel_red {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_pastel_red", Culture);
            }
        }
        
        public static string cas_tag_haircolor_pastel_turquoise {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_pastel_turquoise", Culture);
            }
        }
        
        public static string cas_tag_haircolor_pastel_yellow {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_pastel_yellow", Culture);
            }
        }
        
        public static string cas_tag_haircolor_light_bay {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_light_bay", Culture);
            }
        }
        
        public static string cas_tag_haircolor_light_chestnut {
            get {
                return ResourceManager.GetString("cas_tag_haircolor_light_chestnut", Culture);
            }
        }
        
        public static string cas_tag_hairtexture_curly {
            get {
                return ResourceManager.GetString("cas_tag_hairtexture_curly", Culture);
            }
        }
        
        public static string cas_tag_hairtexture_straight {
            get {
                return ResourceManager.GetString("cas_tag_hairtexture_straight", Culture);
            }
        }
        
        public static string cas_tag_hairtexture_wavy {
            get {
                return ResourceManager.GetString("cas_tag_hairtexture_wavy", Culture);
            }
        }
        
        public static string cas_tag_hair_color {
            get {
                return ResourceManager.GetString("cas_tag_hair_color", Culture);
            }
        }
        
        public static string cas_tag_hair_texture {
            get {
                return ResourceManager.GetString("cas_tag_hair_texture", Culture);
            }
        }
        
        public static string cas_tag_hair_type {
            get {
                return ResourceManager.GetString("cas_tag_hair_type", Culture);
            }
        }
        
        public static string cas_tag_hat_type {
            get {
                return ResourceManager.GetString("cas_tag_hat_type", Culture);
            }
        }
        
        public static string cas_tag_shoes_booties {
            get {
                return ResourceManager.GetString("cas_tag_shoes_booties", Culture);
            }
        }
        
        public static string cas_tag_shoes_boots {
            get {
                return ResourceManager.GetString("cas_tag_shoes_boots", Culture);
            }
        }
        
        public static string cas_tag_shoes_flats {
            get {
                return ResourceManager.GetString("cas_tag_shoes_flats", Culture);
            }
        }
        
        public static string cas_tag_shoes_heels {
            get {
                return ResourceManager.GetString("cas_tag_shoes_heels", Culture);
            }
        }
        
        public static string cas_tag_shoes_laceup_child {
            get {
                return ResourceManager.GetString("cas_tag_shoes_laceup_child", Culture);
            }
        }
        
        public static string cas_tag_shoes_lace_up_adult {
            get {
                return ResourceManager.GetString("cas_tag_shoes_lace_up_adult", Culture);
            }
        }
        
        public static string cas_tag_shoes_loafers {
            get {
                return ResourceManager.GetString("cas_tag_shoes_loafers", Culture);
            }
        }
        
        public static string cas_tag_shoes_sandals {
            get {
                return ResourceManager.GetString("cas_tag_shoes_sandals", Culture);
            }
        }
        
        public static string cas_tag_shoes_slippers {
            get {
                return ResourceManager.GetString("cas_tag_shoes_slippers", Culture);
            }
        }
        
        public static string cas_tag_shoes_sneakers {
            get {
                return ResourceManager.GetString("cas_tag_shoes_sneakers", Culture);
            }
        }
        
        public static string cas_tag_shoes_wedges {
            get {
                return ResourceManager.GetString("cas_tag_shoes_wedges", Culture);
            }
        }
        
        public static string cas_tag_shoe_type {
            get {
                return ResourceManager.GetString("cas_tag_shoe_type", Culture);
            }
        }
        
        public static string editor_wall_left {
            get {
                return ResourceManager.GetString("editor_wall_left", Culture);
            }
        }
        
        public static string editor_wall_right {
            get {
                return ResourceManager.GetString("editor_wall_right", Culture);
            }
        }
        
        public static string main_button_animation {
            get {
                return ResourceManager.GetString("main_button_animation", Culture);
            }
        }
        
        public static string main_create_standalone_recolor {
            get {
                return ResourceManager.GetString("main_create_standalone_recolor", Culture);
            }
        }
        
        public static string main_radio_override {
            get {
                return ResourceManager.GetString("main_radio_override", Culture);
            }
        }
        
        public static string settings_show_files_in_explorer {
            get {
                return ResourceManager.GetString("settings_show_files_in_explorer", Culture);
            }
        }
        
        public static string main_create_mesh_override {
            get {
                return ResourceManager.GetString("main_create_mesh_override", Culture);
            }
        }
        
        public static string error_report_navigate_button {
            get {
                return ResourceManager.GetString("error_report_navigate_button", Culture);
            }
        }

        public static string object_lod_high
        {
            get
            {
                return ResourceManager.GetString("object_lod_high", Culture);
            }
        }

        public static string object_lod_high_shadow
        {
            get {
                return ResourceManager.GetString("object_lod_high_shadow", Culture);
            }
        }

        public static string object_lod_low
        {
            get
            {
                return ResourceManager.GetString("object_lod_low", Culture);
            }
        }

        public static string object_lod_low_shadow
        {
            get
            {
                return ResourceManager.GetString("object_lod_low_shadow", Culture);
            }
        }

        public static string object_lod_medium
        {
            get
            {
                return ResourceManager.GetString("object_lod_medium", Culture);
            }
        }

        public static string object_lod_medium_shadow
        {
            get
            {
                return ResourceManager.GetString("object_lod_medium_shadow", Culture);
            }
        }

        public static string cas_tag_bikini
        {
            get
            {
                return ResourceManager.GetString("cas_tag_bikini", Culture);
            }
        }

        public static string cas_tag_palette_earthtones {
            get {
                return ResourceManager.GetString("cas_tag_palette_earthtones", Culture);
            }
        }

        public static string cas_tag_palette_goth_rock_punk {
            get {
                return ResourceManager.GetString("cas_tag_palette_goth_rock_punk", Culture);
            }
        }

        public static string cas_tag_palette_grayscale_dark {
            get {
                return ResourceManager.GetString("cas_tag_palette_grayscale_dark", Culture);
            }
        }

        public static string cas_tag_palette_grayscale_light {
            get {
                return ResourceManager.GetString("cas_tag_palette_grayscale_light", Culture);
            }
        }

        public static string cas_tag_palette_jewel {
            get {
                return ResourceManager.GetString("cas_tag_palette_jewel", Culture);
            }
        }

        public static string cas_tag_palette_spring {
            get {
                return ResourceManager.GetString("cas_tag_palette_spring", Culture);
            }
        }

        public static string cas_tag_palette_summer {
            get {
                return ResourceManager.GetString("cas_tag_palette_summer", Culture);
            }
        }

        public static string cas_tag_palette_winter {
            get {
                return ResourceManager.GetString("cas_tag_palette_winter", Culture);
            }
        }

        public static string cas_tag_retail
        {
            get {
                return ResourceManager.GetString("cas_tag_retail", Culture);
            }
        }

        public static string cas_tag_swimshort
        {
            get {
                return ResourceManager.GetString("cas_tag_swimshort", Culture);
            }
        }

        public static string cas_tag_swimwear
        {
            get {
                return ResourceManager.GetString("cas_tag_swimwear", Culture);
            }
        }

        public static string cas_tag_witch
        {
            get {
                return ResourceManager.GetString("cas_tag_witch", Culture);
            }
        }

        public static string cas_tag_batuu
        {
            get {
                return ResourceManager.GetString("cas_tag_batuu", Culture);
            }
        }

        public static string cas_tag_horn_color
        {
            get
            {
                return ResourceManager.GetString("cas_tag_horn_color", Culture);
            }
        }

        public static string cas_tag_horn_color_black {
            get {
                return ResourceManager.GetString("cas_tag_horn_color_black", Culture);
            }
        }

        public static string cas_tag_horn_color_black_gold {
            get {
                return ResourceManager.GetString("cas_tag_horn_color_black_gold", Culture);
            }
        }

        public static string cas_tag_horn_color_black_silver {
            get {
                return ResourceManager.GetString("cas_tag_horn_color_black_silver", Culture);
            }
        }

        public static string cas_tag_horn_color_gold {
            get {
                return ResourceManager.GetString("cas_tag_horn_color_gold", Culture);
            }
        }

        public static string cas_tag_horn_color_hot_pink {
            get {
                return ResourceManager.GetString("cas_tag_horn_color_hot_pink", Culture);
            }
        }

        public static string cas_tag_horn_color_pastel {
            get {
                return ResourceManager.GetString("cas_tag_horn_color_pastel", Culture);
            }
        }
    }
}
