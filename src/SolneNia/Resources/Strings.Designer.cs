#pragma warning disable 1591

namespace SolneNia.Resources {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public static partial class Strings {
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        public static global::System.Resources.ResourceManager ResourceManager => _resourceManager.Value;

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        public static global::System.Globalization.CultureInfo Culture { get; set; }

        public static string asset_paths_game {
            get {
                return ResourceManager.GetString("asset_paths_game", Culture);
            }
        }
        
        public static string asset_paths_location {
            get {
                return ResourceManager.GetString("asset_paths_location", Culture);
            }
        }
        
        public static string asset_paths_save {
            get {
                return ResourceManager.GetString("asset_paths_save", Culture);
            }
        }
        
        public static string asset_paths_title {
            get {
                return ResourceManager.GetString("asset_paths_title", Culture);
            }
        }
        
        public static string blender_blender {
            get {
                return ResourceManager.GetString("blender_blender", Culture);
            }
        }
        
        public static string blender_error_not_configured {
            get {
                return ResourceManager.GetString("blender_error_not_configured", Culture);
            }
        }
        
        public static string blender_error_not_installed {
            get {
                return ResourceManager.GetString("blender_error_not_installed", Culture);
            }
        }
        
        public static string blender_error_wrong_version {
            get {
                return ResourceManager.GetString("blender_error_wrong_version", Culture);
            }
        }
        
        public static string clone_build_cloning {
            get {
                return ResourceManager.GetString("clone_build_cloning", Culture);
            }
        }
        
        public static string clone_Build_filter_search {
            get {
                return ResourceManager.GetString("clone_Build_filter_search", Culture);
            }
        }
        
        public static string clone_build_loading {
            get {
                return ResourceManager.GetString("clone_build_loading", Culture);
            }
        }
        
        public static string clone_cas_cloning {
            get {
                return ResourceManager.GetString("clone_cas_cloning", Culture);
            }
        }
        
        public static string clone_cas_filter_age {
            get {
                return ResourceManager.GetString("clone_cas_filter_age", Culture);
            }
        }
        
        public static string clone_cas_filter_gender {
            get {
                return ResourceManager.GetString("clone_cas_filter_gender", Culture);
            }
        }
        
        public static string clone_cas_filter_part_type {
            get {
                return ResourceManager.GetString("clone_cas_filter_part_type", Culture);
            }
        }
        
        public static string clone_cas_filter_search {
            get {
                return ResourceManager.GetString("clone_cas_filter_search", Culture);
            }
        }
        
        public static string clone_cas_loading {
            get {
                return ResourceManager.GetString("clone_cas_loading", Culture);
            }
        }
        
        public static string editor_add_swatch {
            get {
                return ResourceManager.GetString("editor_add_swatch", Culture);
            }
        }
        
        public static string editor_catalog_desc {
            get {
                return ResourceManager.GetString("editor_catalog_desc", Culture);
            }
        }
        
        public static string editor_catalog_header {
            get {
                return ResourceManager.GetString("editor_catalog_header", Culture);
            }
        }
        
        public static string editor_catalog_name {
            get {
                return ResourceManager.GetString("editor_catalog_name", Culture);
            }
        }
        
        public static string editor_catalog_price {
            get {
                return ResourceManager.GetString("editor_catalog_price", Culture);
            }
        }
        
        public static string editor_error_no_thumbnail_export {
            get {
                return ResourceManager.GetString("editor_error_no_thumbnail_export", Culture);
            }
        }
        
        public static string editor_level_of_detail {
            get {
                return ResourceManager.GetString("editor_level_of_detail", Culture);
            }
        }
        
        public static string editor_export_mesh {
            get {
                return ResourceManager.GetString("editor_export_mesh", Culture);
            }
        }
        
        public static string editor_export_mesh_loading {
            get {
                return ResourceManager.GetString("editor_export_mesh_loading", Culture);
            }
        }
        
        public static string editor_export_texture {
            get {
                return ResourceManager.GetString("editor_export_texture", Culture);
            }
        }
        
        public static string editor_export_thumbnail {
            get {
                return ResourceManager.GetString("editor_export_thumbnail", Culture);
            }
        }
        
        public static string editor_import_mesh {
            get {
                return ResourceManager.GetString("editor_import_mesh", Culture);
            }
        }
        
        public static string editor_import_mesh_loading {
            get {
                return ResourceManager.GetString("editor_import_mesh_loading", Culture);
            }
        }
        
        public static string editor_import_texture {
            get {
                return ResourceManager.GetString("editor_import_texture", Culture);
            }
        }
        
        public static string editor_import_thumbnail {
            get {
                return ResourceManager.GetString("editor_import_thumbnail", Culture);
            }
        }
        
        public static string editor_loading_preview_texture {
            get {
                return ResourceManager.GetString("editor_loading_preview_texture", Culture);
            }
        }
        
        public static string editor_lod_header {
            get {
                return ResourceManager.GetString("editor_lod_header", Culture);
            }
        }
        
        public static string editor_mesh_header {
            get {
                return ResourceManager.GetString("editor_mesh_header", Culture);
            }
        }
        
        public static string editor_polygon_count {
            get {
                return ResourceManager.GetString("editor_polygon_count", Culture);
            }
        }
        
        public static string editor_preview_loading {
            get {
                return ResourceManager.GetString("editor_preview_loading", Culture);
            }
        }
        
        public static string editor_preview_texture_loading {
            get {
                return ResourceManager.GetString("editor_preview_texture_loading", Culture);
            }
        }
        
        public static string editor_remove_swatch {
            get {
                return ResourceManager.GetString("editor_remove_swatch", Culture);
            }
        }
        
        public static string editor_swatch_clear_button {
            get {
                return ResourceManager.GetString("editor_swatch_clear_button", Culture);
            }
        }
        
        public static string editor_swatch_thumbnail {
            get {
                return ResourceManager.GetString("editor_swatch_thumbnail", Culture);
            }
        }
        
        public static string editor_swatch_header {
            get {
                return ResourceManager.GetString("editor_swatch_header", Culture);
            }
        }
        
        public static string editor_swatch_texture_tab {
            get {
                return ResourceManager.GetString("editor_swatch_texture_tab", Culture);
            }
        }
        
        public static string editor_swatch_thumbnail_colors {
            get {
                return ResourceManager.GetString("editor_swatch_thumbnail_colors", Culture);
            }
        }
        
        public static string editor_tags_color {
            get {
                return ResourceManager.GetString("editor_tags_color", Culture);
            }
        }
        
        public static string editor_tags_header {
            get {
                return ResourceManager.GetString("editor_tags_header", Culture);
            }
        }
        
        public static string editor_tags_wall_type {
            get {
                return ResourceManager.GetString("editor_tags_wall_type", Culture);
            }
        }
        
        public static string editor_texture_header {
            get {
                return ResourceManager.GetString("editor_texture_header", Culture);
            }
        }
        
        public static string editor_vertex_count {
            get {
                return ResourceManager.GetString("editor_vertex_count", Culture);
            }
        }
        
        public static string editor_wall_medium {
            get {
                return ResourceManager.GetString("editor_wall_medium", Culture);
            }
        }
        
        public static string editor_wall_short {
            get {
                return ResourceManager.GetString("editor_wall_short", Culture);
            }
        }
        
        public static string editor_wall_tall {
            get {
                return ResourceManager.GetString("editor_wall_tall", Culture);
            }
        }
        
        public static string error_report_copy_button {
            get {
                return ResourceManager.GetString("error_report_copy_button", Culture);
            }
        }
        
        public static string error_report_text {
            get {
                return ResourceManager.GetString("error_report_text", Culture);
            }
        }
        
        public static string error_report_title {
            get {
                return ResourceManager.GetString("error_report_title", Culture);
            }
        }
        
        public static string generic_ellipsis {
            get {
                return ResourceManager.GetString("generic_ellipsis", Culture);
            }
        }
        
        public static string main_create_build_wall {
            get {
                return ResourceManager.GetString("main_create_build_wall", Culture);
            }
        }
        
        public static string main_create_cas_replacement {
            get {
                return ResourceManager.GetString("main_create_cas_replacement", Culture);
            }
        }
        
        public static string main_create_cas_standalone {
            get {
                return ResourceManager.GetString("main_create_cas_standalone", Culture);
            }
        }
        
        public static string main_create_cas_swatch {
            get {
                return ResourceManager.GetString("main_create_cas_swatch", Culture);
            }
        }
        
        public static string main_create_mesh {
            get {
                return ResourceManager.GetString("main_create_mesh", Culture);
            }
        }
        
        public static string main_create_recolor {
            get {
                return ResourceManager.GetString("main_create_recolor", Culture);
            }
        }
        
        public static string main_creator_name {
            get {
                return ResourceManager.GetString("main_creator_name", Culture);
            }
        }
        
        public static string main_open_package {
            get {
                return ResourceManager.GetString("main_open_package", Culture);
            }
        }
        
        public static string main_package_save_confirmation {
            get {
                return ResourceManager.GetString("main_package_save_confirmation", Culture);
            }
        }
        
        public static string main_prompt_creator_name {
            get {
                return ResourceManager.GetString("main_prompt_creator_name", Culture);
            }
        }
        
        public static string main_save_button {
            get {
                return ResourceManager.GetString("main_save_button", Culture);
            }
        }
        
        public static string settings_blender_path {
            get {
                return ResourceManager.GetString("settings_blender_path", Culture);
            }
        }
        
        public static string settings_configure_game_path {
            get {
                return ResourceManager.GetString("settings_configure_game_path", Culture);
            }
        }
        
        public static string settings_save {
            get {
                return ResourceManager.GetString("settings_save", Culture);
            }
        }
        
        public static string settings_title {
            get {
                return ResourceManager.GetString("settings_title", Culture);
            }
        }
        
        public static string top_menu_settings {
            get {
                return ResourceManager.GetString("top_menu_settings", Culture);
            }
        }
        
        public static string asset_paths_browse {
            get {
                return ResourceManager.GetString("asset_paths_browse", Culture);
            }
        }
        
        public static string editor_custom_thumbnail_header {
            get {
                return ResourceManager.GetString("editor_custom_thumbnail_header", Culture);
            }
        }
        
        public static string editor_thumbnail_header {
            get {
                return ResourceManager.GetString("editor_thumbnail_header", Culture);
            }
        }
        
        public static string main_cancel {
            get {
                return ResourceManager.GetString("main_cancel", Culture);
            }
        }
        
        public static string clone_filter_accessory {
            get {
                return ResourceManager.GetString("clone_filter_accessory", Culture);
            }
        }
        
        public static string clone_filter_adult {
            get {
                return ResourceManager.GetString("clone_filter_adult", Culture);
            }
        }
        
        public static string clone_filter_all {
            get {
                return ResourceManager.GetString("clone_filter_all", Culture);
            }
        }
        
        public static string clone_filter_blush {
            get {
                return ResourceManager.GetString("clone_filter_blush", Culture);
            }
        }
        
        public static string clone_filter_child {
            get {
                return ResourceManager.GetString("clone_filter_child", Culture);
            }
        }
        
        public static string clone_filter_clothing_bottom {
            get {
                return ResourceManager.GetString("clone_filter_clothing_bottom", Culture);
            }
        }
        
        public static string clone_filter_clothing_body {
            get {
                return ResourceManager.GetString("clone_filter_clothing_body", Culture);
            }
        }
        
        public static string clone_filter_clothing_top {
            get {
                return ResourceManager.GetString("clone_filter_clothing_top", Culture);
            }
        }
        
        public static string clone_filter_eyebrows {
            get {
                return ResourceManager.GetString("clone_filter_eyebrows", Culture);
            }
        }
        
        public static string clone_filter_eyeliner {
            get {
                return ResourceManager.GetString("clone_filter_eyeliner", Culture);
            }
        }
        
        public static string clone_filter_eye_shadow {
            get {
                return ResourceManager.GetString("clone_filter_eye_shadow", Culture);
            }
        }
        
        public static string clone_filter_facepaint {
            get {
                return ResourceManager.GetString("clone_filter_facepaint", Culture);
            }
        }
        
        public static string clone_filter_facial_hair {
            get {
                return ResourceManager.GetString("clone_filter_facial_hair", Culture);
            }
        }
        
        public static string clone_filter_female {
            get {
                return ResourceManager.GetString("clone_filter_female", Culture);
            }
        }
        
        public static string clone_filter_hair {
            get {
                return ResourceManager.GetString("clone_filter_hair", Culture);
            }
        }
        
        public static string clone_filter_hat {
            get {
                return ResourceManager.GetString("clone_filter_hat", Culture);
            }
        }
        
        public static string clone_filter_head {
            get {
                return ResourceManager.GetString("clone_filter_head", Culture);
            }
        }
        
        public static string clone_filter_lipstick {
            get {
                return ResourceManager.GetString("clone_filter_lipstick", Culture);
            }
        }
        
        public static string clone_filter_male {
            get {
                return ResourceManager.GetString("clone_filter_male", Culture);
            }
        }
        
        public static string clone_filter_shoes {
            get {
                return ResourceManager.GetString("clone_filter_shoes", Culture);
            }
        }
        
        public static string clone_filter_tattoo {
            get {
                return ResourceManager.GetString("clone_filter_tattoo", Culture);
            }
        }
        
        public static string clone_filter_universal {
            get {
                return ResourceManager.GetString("clone_filter_universal", Culture);
            }
        }
        
        public static string clone_fiter_eye_color {
            get {
                return ResourceManager.GetString("clone_fiter_eye_color", Culture);
            }
        }
        
        public static string clone_filter_skin_detail {
            get {
                return ResourceManager.GetString("clone_filter_skin_detail", Culture);
            }
        }
        
        public static string loader_indexing {
            get {
                return ResourceManager.GetString("loader_indexing", Culture);
            }
        }
        
        public static string main_error_no_game_path {
            get {
                return ResourceManager.GetString("main_error_no_game_path", Culture);
            }
        }
        
        public static string main_error_no_game_path_title {
            get {
                return ResourceManager.GetString("main_error_no_game_path_title", Culture);
            }
        }
        
        public static string tag_basics {
            get {
                return ResourceManager.GetString("tag_basics", Culture);
            }
        }
        
        public static string tag_black {
            get {
                return ResourceManager.GetString("tag_black", Culture);
            }
        }
        
        public static string tag_blue {
            get {
                return ResourceManager.GetString("tag_blue", Culture);
            }
        }
        
        public static string tag_contemporary {
            get {
                return ResourceManager.GetString("tag_contemporary", Culture);
            }
        }
        
        public static string tag_cosmolux {
            get {
                return ResourceManager.GetString("tag_cosmolux", Culture);
            }
        }
        
        public static string tag_dark_brown {
            get {
                return ResourceManager.GetString("tag_dark_brown", Culture);
            }
        }
        
        public static string tag_double_gallery {
            get {
                return ResourceManager.GetString("tag_double_gallery", Culture);
            }
        }
        
        public static string tag_french_country {
            get {
                return ResourceManager.GetString("tag_french_country", Culture);
            }
        }
        
        public static string tag_gothic_farmhouse {
            get {
                return ResourceManager.GetString("tag_gothic_farmhouse", Culture);
            }
        }
        
        public static string tag_gray {
            get {
                return ResourceManager.GetString("tag_gray", Culture);
            }
        }
        
        public static string tag_green {
            get {
                return ResourceManager.GetString("tag_green", Culture);
            }
        }
        
        public static string tag_light_brown {
            get {
                return ResourceManager.GetString("tag_light_brown", Culture);
            }
        }
        
        public static string tag_masonry {
            get {
                return ResourceManager.GetString("tag_masonry", Culture);
            }
        }
        
        public static string tag_mission {
            get {
                return ResourceManager.GetString("tag_mission", Culture);
            }
        }
        
        public static string tag_modern {
            get {
                return ResourceManager.GetString("tag_modern", Culture);
            }
        }
        
        public static string tag_orange {
            get {
                return ResourceManager.GetString("tag_orange", Culture);
            }
        }
        
        public static string tag_paint {
            get {
                return ResourceManager.GetString("tag_paint", Culture);
            }
        }
        
        public static string tag_paneling {
            get {
                return ResourceManager.GetString("tag_paneling", Culture);
            }
        }
        
        public static string tag_pink {
            get {
                return ResourceManager.GetString("tag_pink", Culture);
            }
        }
        
        public static string tag_purple {
            get {
                return ResourceManager.GetString("tag_purple", Culture);
            }
        }
        
        public static string tag_queen_anne {
            get {
                return ResourceManager.GetString("tag_queen_anne", Culture);
            }
        }
        
        public static string tag_red {
            get {
                return ResourceManager.GetString("tag_red", Culture);
            }
        }
        
        public static string tag_rock_stone {
            get {
                return ResourceManager.GetString("tag_rock_stone", Culture);
            }
        }
        
        public static string tag_shotgun {
            get {
                return ResourceManager.GetString("tag_shotgun", Culture);
            }
        }
        
        public static string tag_siding {
            get {
                return ResourceManager.GetString("tag_siding", Culture);
            }
        }
        
        public static string tag_suburban_contemporary {
            get {
                return ResourceManager.GetString("tag_suburban_contemporary", Culture);
            }
        }
        
        public static string tag_tile {
            get {
                return ResourceManager.GetString("tag_tile", Culture);
            }
        }
        
        public static string tag_wallpaper {
            get {
                return ResourceManager.GetString("tag_wallpaper", Culture);
            }
        }
        
        public static string tag_white {
            get {
                return ResourceManager.GetString("tag_white", Culture);
            }
        }
        
        public static string tag_yellow {
            get {
                return ResourceManager.GetString("tag_yellow", Culture);
            }
        }

        public static string clone_filter_eye_color {
            get {
                return ResourceManager.GetString("clone_filter_eye_color", Culture);
            }
        }
        
        public static string main_next_button {
            get {
                return ResourceManager.GetString("main_next_button", Culture);
            }
        }
        
        public static string settings_saved_confirmation {
            get {
                return ResourceManager.GetString("settings_saved_confirmation", Culture);
            }
        }
        
        public static string generic_loading {
            get {
                return ResourceManager.GetString("generic_loading", Culture);
            }
        }
        
        public static string settings_language {
            get {
                return ResourceManager.GetString("settings_language", Culture);
            }
        }
        
        public static string settings_language_not_found {
            get {
                return ResourceManager.GetString("settings_language_not_found", Culture);
            }
        }
        
        public static string menu_file {
            get {
                return ResourceManager.GetString("menu_file", Culture);
            }
        }
        
        public static string menu_file_exit {
            get {
                return ResourceManager.GetString("menu_file_exit", Culture);
            }
        }
        
        public static string menu_file_home {
            get {
                return ResourceManager.GetString("menu_file_home", Culture);
            }
        }
        
        public static string menu_file_save {
            get {
                return ResourceManager.GetString("menu_file_save", Culture);
            }
        }
        
        public static string menu_file_save_as {
            get {
                return ResourceManager.GetString("menu_file_save_as", Culture);
            }
        }
        
        public static string menu_help {
            get {
                return ResourceManager.GetString("menu_help", Culture);
            }
        }
        
        public static string menu_help_about {
            get {
                return ResourceManager.GetString("menu_help_about", Culture);
            }
        }
        
        public static string menu_help_forum_link {
            get {
                return ResourceManager.GetString("menu_help_forum_link", Culture);
            }
        }
        
        public static string menu_help_tutorials_link {
            get {
                return ResourceManager.GetString("menu_help_tutorials_link", Culture);
            }
        }
        
        public static string menu_settings {
            get {
                return ResourceManager.GetString("menu_settings", Culture);
            }
        }
        
        public static string editor_export {
            get {
                return ResourceManager.GetString("editor_export", Culture);
            }
        }
        
        public static string editor_import {
            get {
                return ResourceManager.GetString("editor_import", Culture);
            }
        }
        
        public static string editor_export_all {
            get {
                return ResourceManager.GetString("editor_export_all", Culture);
            }
        }
        
        public static string editor_export_all_text_compare {
            get {
                return ResourceManager.GetString("editor_export_all_text_compare", Culture);
            }
        }
        
        public static string editor_import_all {
            get {
                return ResourceManager.GetString("editor_import_all", Culture);
            }
        }
        
        public static string material_dirtoverlay {
            get {
                return ResourceManager.GetString("material_dirtoverlay", Culture);
            }
        }
        
        public static string material_snowmask {
            get {
                return ResourceManager.GetString("material_snowmask", Culture);
            }
        }

        public static string material_alpha {
            get {
                return ResourceManager.GetString("material_alpha", Culture);
            }
        }
        
        public static string material_diffuse {
            get {
                return ResourceManager.GetString("material_diffuse", Culture);
            }
        }
        
        public static string material_maskeduvmodediffuse {
            get {
                return ResourceManager.GetString("material_maskeduvmodediffuse", Culture);
            }
        }
        
        public static string material_normal {
            get {
                return ResourceManager.GetString("material_normal", Culture);
            }
        }
        
        public static string material_specular {
            get {
                return ResourceManager.GetString("material_specular", Culture);
            }
        }
        
        public static string editor_import_error {
            get {
                return ResourceManager.GetString("editor_import_error", Culture);
            }
        }
        
        public static string editor_import_texture_wrong_size {
            get {
                return ResourceManager.GetString("editor_import_texture_wrong_size", Culture);
            }
        }
        
        public static string main_error_open_file {
            get {
                return ResourceManager.GetString("main_error_open_file", Culture);
            }
        }
        
        public static string editor_categorization_applyToSwatches {
            get {
                return ResourceManager.GetString("editor_categorization_applyToSwatches", Culture);
            }
        }
        
        public static string editor_categorization_header {
            get {
                return ResourceManager.GetString("editor_categorization_header", Culture);
            }
        }
        
        public static string clone_filter_elder {
            get {
                return ResourceManager.GetString("clone_filter_elder", Culture);
            }
        }
        
        public static string clone_filter_teen {
            get {
                return ResourceManager.GetString("clone_filter_teen", Culture);
            }
        }
        
        public static string clone_filter_young_adult {
            get {
                return ResourceManager.GetString("clone_filter_young_adult", Culture);
            }
        }
        
        public static string editor_cas_cat_applyAll_oncifmration {
            get {
                return ResourceManager.GetString("editor_cas_cat_applyAll_oncifmration", Culture);
            }
        }
        
        public static string editor_import_no_mipmaps {
            get {
                return ResourceManager.GetString("editor_import_no_mipmaps", Culture);
            }
        }
        
        public static string editor_import_texture_not_dds {
            get {
                return ResourceManager.GetString("editor_import_texture_not_dds", Culture);
            }
        }
        
        public static string editor_import_texture_not_dxt5 {
            get {
                return ResourceManager.GetString("editor_import_texture_not_dxt5", Culture);
            }
        }
        
        public static string editor_import_texture_not_uncompressed {
            get {
                return ResourceManager.GetString("editor_import_texture_not_uncompressed", Culture);
            }
        }
        
        public static string cas_tag_accessory {
            get {
                return ResourceManager.GetString("cas_tag_accessory", Culture);
            }
        }
        
        public static string cas_tag_adult {
            get {
                return ResourceManager.GetString("cas_tag_adult", Culture);
            }
        }
        
        public static string cas_tag_apron {
            get {
                return ResourceManager.GetString("cas_tag_apron", Culture);
            }
        }
        
        public static string cas_tag_blouse {
            get {
                return ResourceManager.GetString("cas_tag_blouse", Culture);
            }
        }
        
        public static string cas_tag_blush {
            get {
                return ResourceManager.GetString("cas_tag_blush", Culture);
            }
        }
        
        public static string cas_tag_booties {
            get {
                return ResourceManager.GetString("cas_tag_booties", Culture);
            }
        }
        
        public static string cas_tag_boots {
            get {
                return ResourceManager.GetString("cas_tag_boots", Culture);
            }
        }
        
        public static string cas_tag_brassiere {
            get {
                return ResourceManager.GetString("cas_tag_brassiere", Culture);
            }
        }
        
        public static string cas_tag_button_ups {
            get {
                return ResourceManager.GetString("cas_tag_button_ups", Culture);
            }
        }
        
        public static string cas_tag_child {
            get {
                return ResourceManager.GetString("cas_tag_child", Culture);
            }
        }
        
        public static string cas_tag_clothing_body {
            get {
                return ResourceManager.GetString("cas_tag_clothing_body", Culture);
            }
        }
        
        public static string cas_tag_clothing_bottom {
            get {
                return ResourceManager.GetString("cas_tag_clothing_bottom", Culture);
            }
        }
        
        public static string cas_tag_clothing_top {
            get {
                return ResourceManager.GetString("cas_tag_clothing_top", Culture);
            }
        }
        
        public static string cas_tag_costume {
            get {
                return ResourceManager.GetString("cas_tag_costume", Culture);
            }
        }
        
        public static string cas_tag_cropped {
            get {
                return ResourceManager.GetString("cas_tag_cropped", Culture);
            }
        }
        
        public static string cas_tag_elder {
            get {
                return ResourceManager.GetString("cas_tag_elder", Culture);
            }
        }
        
        public static string cas_tag_eyebrows {
            get {
                return ResourceManager.GetString("cas_tag_eyebrows", Culture);
            }
        }
        
        public static string cas_tag_eyeliner {
            get {
                return ResourceManager.GetString("cas_tag_eyeliner", Culture);
            }
        }
        
        public static string cas_tag_eye_color {
            get {
                return ResourceManager.GetString("cas_tag_eye_color", Culture);
            }
        }
        
        public static string cas_tag_eye_shadow {
            get {
                return ResourceManager.GetString("cas_tag_eye_shadow", Culture);
            }
        }
        
        public static string cas_tag_facepaint {
            get {
                return ResourceManager.GetString("cas_tag_facepaint", Culture);
            }
        }
        
        public static string cas_tag_facial_hair {
            get {
                return ResourceManager.GetString("cas_tag_facial_hair", Culture);
            }
        }
        
        public static string cas_tag_female {
            get {
                return ResourceManager.GetString("cas_tag_female", Culture);
            }
        }
        
        public static string cas_tag_flats {
            get {
                return ResourceManager.GetString("cas_tag_flats", Culture);
            }
        }
        
        public static string cas_tag_hair {
            get {
                return ResourceManager.GetString("cas_tag_hair", Culture);
            }
        }
        
        public static string cas_tag_hat {
            get {
                return ResourceManager.GetString("cas_tag_hat", Culture);
            }
        }
        
        public static string cas_tag_head {
            get {
                return ResourceManager.GetString("cas_tag_head", Culture);
            }
        }
        
        public static string cas_tag_heels {
            get {
                return ResourceManager.GetString("cas_tag_heels", Culture);
            }
        }
        
        public static string cas_tag_jacket {
            get {
                return ResourceManager.GetString("cas_tag_jacket", Culture);
            }
        }
        
        public static string cas_tag_jeans {
            get {
                return ResourceManager.GetString("cas_tag_jeans", Culture);
            }
        }
        
        public static string cas_tag_jumpsuits {
            get {
                return ResourceManager.GetString("cas_tag_jumpsuits", Culture);
            }
        }
        
        public static string cas_tag_lace_up_adult {
            get {
                return ResourceManager.GetString("cas_tag_lace_up_adult", Culture);
            }
        }
        
        public static string cas_tag_lace_up_children {
            get {
                return ResourceManager.GetString("cas_tag_lace_up_children", Culture);
            }
        }
        
        public static string cas_tag_legging {
            get {
                return ResourceManager.GetString("cas_tag_legging", Culture);
            }
        }
        
        public static string cas_tag_lingerie {
            get {
                return ResourceManager.GetString("cas_tag_lingerie", Culture);
            }
        }
        
        public static string cas_tag_lipstick {
            get {
                return ResourceManager.GetString("cas_tag_lipstick", Culture);
            }
        }
        
        public static string cas_tag_loafers {
            get {
                return ResourceManager.GetString("cas_tag_loafers", Culture);
            }
        }
        
        public static string cas_tag_long_dress {
            get {
                return ResourceManager.GetString("cas_tag_long_dress", Culture);
            }
        }
        
        public static string cas_tag_male {
            get {
                return ResourceManager.GetString("cas_tag_male", Culture);
            }
        }
        
        public static string cas_tag_outerwear {
            get {
                return ResourceManager.GetString("cas_tag_outerwear", Culture);
            }
        }
        
        public static string cas_tag_pant {
            get {
                return ResourceManager.GetString("cas_tag_pant", Culture);
            }
        }
        
        public static string cas_tag_polo {
            get {
                return ResourceManager.GetString("cas_tag_polo", Culture);
            }
        }
        
        public static string cas_tag_robe {
            get {
                return ResourceManager.GetString("cas_tag_robe", Culture);
            }
        }
        
        public static string cas_tag_sandals {
            get {
                return ResourceManager.GetString("cas_tag_sandals", Culture);
            }
        }
        
        public static string cas_tag_set {
            get {
                return ResourceManager.GetString("cas_tag_set", Culture);
            }
        }
        
        public static string cas_tag_shoes {
            get {
                return ResourceManager.GetString("cas_tag_shoes", Culture);
            }
        }
        
        public static string cas_tag_shorts {
            get {
                return ResourceManager.GetString("cas_tag_shorts", Culture);
            }
        }
        
        public static string cas_tag_short_dress {
            get {
                return ResourceManager.GetString("cas_tag_short_dress", Culture);
            }
        }
        
        public static string cas_tag_skin_detail_forehead {
            get {
                return ResourceManager.GetString("cas_tag_skin_detail_forehead", Culture);
            }
        }
        
        public static string cas_tag_skirt {
            get {
                return ResourceManager.GetString("cas_tag_skirt", Culture);
            }
        }
        
        public static string cas_tag_slippers {
            get {
                return ResourceManager.GetString("cas_tag_slippers", Culture);
            }
        }
        
        public static string cas_tag_sneakers {
            get {
                return ResourceManager.GetString("cas_tag_sneakers", Culture);
            }
        }
        
        public static string cas_tag_suits {
            get {
                return ResourceManager.GetString("cas_tag_suits", Culture);
            }
        }
        
        public static string cas_tag_suit_jacket {
            get {
                return ResourceManager.GetString("cas_tag_suit_jacket", Culture);
            }
        }
        
        public static string cas_tag_sweater {
            get {
                return ResourceManager.GetString("cas_tag_sweater", Culture);
            }
        }
        
        public static string cas_tag_sweatshirt {
            get {
                return ResourceManager.GetString("cas_tag_sweatshirt", Culture);
            }
        }
        
        public static string cas_tag_swimsuit {
            get {
                return ResourceManager.GetString("cas_tag_swimsuit", Culture);
            }
        }
        
        public static string cas_tag_tank_top {
            get {
                return ResourceManager.GetString("cas_tag_tank_top", Culture);
            }
        }
        
        public static string cas_tag_tattoo_right_arm {
            get {
                return ResourceManager.GetString("cas_tag_tattoo_right_arm", Culture);
            }
        }
        
        public static string cas_tag_teen {
            get {
                return ResourceManager.GetString("cas_tag_teen", Culture);
            }
        }
        
        public static string cas_tag_teeshirt {
            get {
                return ResourceManager.GetString("cas_tag_teeshirt", Culture);
            }
        }
        
        public static string cas_tag_underwear_female {
            get {
                return ResourceManager.GetString("cas_tag_underwear_female", Culture);
            }
        }
        
        public static string cas_tag_underwear_male {
            get {
                return ResourceManager.GetString("cas_tag_underwear_male", Culture);
            }
        }
        
        public static string cas_tag_vest {
            get {
                return ResourceManager.GetString("cas_tag_vest", Culture);
            }
        }
        
        public static string cas_tag_wedges {
            get {
                return ResourceManager.GetString("cas_tag_wedges", Culture);
            }
        }
        
        public static string cas_tag_young_adult {
            get {
                return ResourceManager.GetString("cas_tag_young_adult", Culture);
            }
        }
        
        public static string editor_cas_sub_part_type {
            get {
                return ResourceManager.GetString("editor_cas_sub_part_type", Culture);
            }
        }
        
        public static string cas_tag_athletic {
            get {
                return ResourceManager.GetString("cas_tag_athletic", Culture);
            }
        }
        
        public static string cas_tag_bathing {
            get {
                return ResourceManager.GetString("cas_tag_bathing", Culture);
            }
        }
        
        public static string cas_tag_everyday {
            get {
                return ResourceManager.GetString("cas_tag_everyday", Culture);
            }
        }
        
        public static string cas_tag_formal {
            get {
                return ResourceManager.GetString("cas_tag_formal", Culture);
            }
        }
        
        public static string cas_tag_party {
            get {
                return ResourceManager.GetString("cas_tag_party", Culture);
            }
        }
        
        public static string cas_tag_sleep {
            get {
                return ResourceManager.GetString("cas_tag_sleep", Culture);
            }
        }
        
        public static string editor_cas_outfit {
            get {
                return ResourceManager.GetString("editor_cas_outfit", Culture);
            }
        }
        
        public static string cas_tag_beard {
            get {
                return ResourceManager.GetString("cas_tag_beard", Culture);
            }
        }
        
        public static string cas_tag_bracelet {
            get {
                return ResourceManager.GetString("cas_tag_bracelet", Culture);
            }
        }
        
        public static string cas_tag_brim {
            get {
                return ResourceManager.GetString("cas_tag_brim", Culture);
            }
        }

        public static string cas_tag_paperbag {
            get {
                return ResourceManager.GetString("cas_tag_paperbag", Culture);
            }
        }

        public static string cas_tag_brimless {
            get {
                return ResourceManager.GetString("cas_tag_brimless", Culture);
            }
        }
    }
}

#pragma warning restore 1591
