namespace SolneNia.Resources {
    public static partial class Strings {
        
        public static string cas_tag_horn_color_pink {
            get {
                return ResourceManager.GetString("cas_tag_horn_color_pink", Culture);
            }
        }
        
        public static string cas_tag_horn_color_rainbow {
            get {
                return ResourceManager.GetString("cas_tag_horn_color_rainbow", Culture);
            }
        }
        
        public static string cas_tag_horn_color_silver {
            get {
                return ResourceManager.GetString("cas_tag_horn_color_silver", Culture);
            }
        }
        
        public static string cas_tag_horn_color_white {
            get {
                return ResourceManager.GetString("cas_tag_horn_color_white", Culture);
            }
        }
        
        public static string cas_tag_horn_color_white_gold {
            get {
                return ResourceManager.GetString("cas_tag_horn_color_white_gold", Culture);
            }
        }
        
        public static string cas_tag_horn_color_white_silver {
            get {
                return ResourceManager.GetString("cas_tag_horn_color_white_silver", Culture);
            }
        }
        
        public static string cas_tag_hoof_color {
            get {
                return ResourceManager.GetString("cas_tag_hoof_color", Culture);
            }
        }
        
        public static string cas_tag_hoof_color_dark {
            get {
                return ResourceManager.GetString("cas_tag_hoof_color_dark", Culture);
            }
        }
        
        public static string cas_tag_hoof_color_dark_mix {
            get {
                return ResourceManager.GetString("cas_tag_hoof_color_dark_mix", Culture);
            }
        }
        
        public static string cas_tag_hoof_color_light {
            get {
                return ResourceManager.GetString("cas_tag_hoof_color_light", Culture);
            }
        }
        
        public static string cas_tag_hoof_color_light_mix {
            get {
                return ResourceManager.GetString("cas_tag_hoof_color_light_mix", Culture);
            }
        }
        
        public static string cas_tag_hoof_color_mix {
            get {
                return ResourceManager.GetString("cas_tag_hoof_color_mix", Culture);
            }
        }
        
        public static string editor_cas_color_palette {
            get {
                return ResourceManager.GetString("editor_cas_color_palette", Culture);
            }
        }
        
        public static string cas_tag_cotton {
            get {
                return ResourceManager.GetString("cas_tag_cotton", Culture);
            }
        }
        
        public static string cas_tag_denim {
            get {
                return ResourceManager.GetString("cas_tag_denim", Culture);
            }
        }
        
        public static string cas_tag_leather {
            get {
                return ResourceManager.GetString("cas_tag_leather", Culture);
            }
        }
        
        public static string cas_tag_metal {
            get {
                return ResourceManager.GetString("cas_tag_metal", Culture);
            }
        }
        
        public static string cas_tag_silk {
            get {
                return ResourceManager.GetString("cas_tag_silk", Culture);
            }
        }
        
        public static string cas_tag_silver {
            get {
                return ResourceManager.GetString("cas_tag_silver", Culture);
            }
        }
        
        public static string cas_tag_synthetic {
            get {
                return ResourceManager.GetString("cas_tag_synthetic", Culture);
            }
        }
        
        public static string cas_tag_wool {
            get {
                return ResourceManager.GetString("cas_tag_wool", Culture);
            }
        }
        
        public static string editor_cas_fabric {
            get {
                return ResourceManager.GetString("editor_cas_fabric", Culture);
            }
        }
        
        public static string tag_bb_ld_ceiling_light {
            get {
                return ResourceManager.GetString("tag_bb_ld_ceiling_light", Culture);
            }
        }
        
        public static string tag_bb_ld_floor_lamp {
            get {
                return ResourceManager.GetString("tag_bb_ld_floor_lamp", Culture);
            }
        }
        
        public static string tag_bb_ld_misc_light {
            get {
                return ResourceManager.GetString("tag_bb_ld_misc_light", Culture);
            }
        }
        
        public static string tag_bb_ld_outdoor_light {
            get {
                return ResourceManager.GetString("tag_bb_ld_outdoor_light", Culture);
            }
        }
        
        public static string tag_bb_ld_table_lamp {
            get {
                return ResourceManager.GetString("tag_bb_ld_table_lamp", Culture);
            }
        }
        
        public static string tag_bb_ld_wall_light {
            get {
                return ResourceManager.GetString("tag_bb_ld_wall_light", Culture);
            }
        }
        
        public static string tag_bb_lights_deco {
            get {
                return ResourceManager.GetString("tag_bb_lights_deco", Culture);
            }
        }
        
        public static string tag_bb_appliances {
            get {
                return ResourceManager.GetString("tag_bb_appliances", Culture);
            }
        }
        
        public static string tag_bb_colors {
            get {
                return ResourceManager.GetString("tag_bb_colors", Culture);
            }
        }
        
        public static string tag_bb_comfort {
            get {
                return ResourceManager.GetString("tag_bb_comfort", Culture);
            }
        }
        
        public static string tag_bb_deco {
            get {
                return ResourceManager.GetString("tag_bb_deco", Culture);
            }
        }
        
        public static string tag_bb_ee_activitiy_outdoor {
            get {
                return ResourceManager.GetString("tag_bb_ee_activitiy_outdoor", Culture);
            }
        }
        
        public static string tag_bb_ee_activity_active {
            get {
                return ResourceManager.GetString("tag_bb_ee_activity_active", Culture);
            }
        }
        
        public static string tag_bb_ee_activity_creative {
            get {
                return ResourceManager.GetString("tag_bb_ee_activity_creative", Culture);
            }
        }
        
        public static string tag_bb_ee_activity_indoor {
            get {
                return ResourceManager.GetString("tag_bb_ee_activity_indoor", Culture);
            }
        }
        
        public static string tag_bb_ee_activity_kid {
            get {
                return ResourceManager.GetString("tag_bb_ee_activity_kid", Culture);
            }
        }
        
        public static string tag_bb_ee_activity_knowledge {
            get {
                return ResourceManager.GetString("tag_bb_ee_activity_knowledge", Culture);
            }
        }
        
        public static string tag_bb_ee_alarm {
            get {
                return ResourceManager.GetString("tag_bb_ee_alarm", Culture);
            }
        }
        
        public static string tag_bb_ee_audio {
            get {
                return ResourceManager.GetString("tag_bb_ee_audio", Culture);
            }
        }
        
        public static string tag_bb_ee_bar {
            get {
                return ResourceManager.GetString("tag_bb_ee_bar", Culture);
            }
        }
        
        public static string tag_bb_ee_basketball {
            get {
                return ResourceManager.GetString("tag_bb_ee_basketball", Culture);
            }
        }
        
        public static string tag_bb_ee_chess {
            get {
                return ResourceManager.GetString("tag_bb_ee_chess", Culture);
            }
        }
        
        public static string tag_bb_ee_clock {
            get {
                return ResourceManager.GetString("tag_bb_ee_clock", Culture);
            }
        }
        
        public static string tag_bb_ee_computer {
            get {
                return ResourceManager.GetString("tag_bb_ee_computer", Culture);
            }
        }
        
        public static string tag_bb_ee_electronics_misc {
            get {
                return ResourceManager.GetString("tag_bb_ee_electronics_misc", Culture);
            }
        }
        
        public static string tag_bb_ee_entertainment_misc {
            get {
                return ResourceManager.GetString("tag_bb_ee_entertainment_misc", Culture);
            }
        }
        
        public static string tag_bb_ee_hobby_skill {
            get {
                return ResourceManager.GetString("tag_bb_ee_hobby_skill", Culture);
            }
        }
        
        public static string tag_bb_ee_kids_misc {
            get {
                return ResourceManager.GetString("tag_bb_ee_kids_misc", Culture);
            }
        }
        
        public static string tag_bb_ee_kid_furniture {
            get {
                return ResourceManager.GetString("tag_bb_ee_kid_furniture", Culture);
            }
        }
        
        public static string tag_bb_ee_kid_toy {
            get {
                return ResourceManager.GetString("tag_bb_ee_kid_toy", Culture);
            }
        }
        
        public static string tag_bb_ee_monkeybars {
            get {
                return ResourceManager.GetString("tag_bb_ee_monkeybars", Culture);
            }
        }
        
        public static string tag_bb_ee_party {
            get {
                return ResourceManager.GetString("tag_bb_ee_party", Culture);
            }
        }
        
        public static string tag_bb_ee_phone {
            get {
                return ResourceManager.GetString("tag_bb_ee_phone", Culture);
            }
        }
        
        public static string tag_bb_ee_tv {
            get {
                return ResourceManager.GetString("tag_bb_ee_tv", Culture);
            }
        }
        
        public static string tag_bb_ee_tv_sets {
            get {
                return ResourceManager.GetString("tag_bb_ee_tv_sets", Culture);
            }
        }
        
        public static string tag_bb_ee_tv_stand {
            get {
                return ResourceManager.GetString("tag_bb_ee_tv_stand", Culture);
            }
        }
        
        public static string tag_bb_ee_videogame {
            get {
                return ResourceManager.GetString("tag_bb_ee_videogame", Culture);
            }
        }
        
        public static string tag_bb_electronics {
            get {
                return ResourceManager.GetString("tag_bb_electronics", Culture);
            }
        }
        
        public static string tag_bb_entertainment {
            get {
                return ResourceManager.GetString("tag_bb_entertainment", Culture);
            }
        }
        
        public static string tag_bb_ld_awning {
            get {
                return ResourceManager.GetString("tag_bb_ld_awning", Culture);
            }
        }
        
        public static string tag_bb_ld_bathroom_accent {
            get {
                return ResourceManager.GetString("tag_bb_ld_bathroom_accent", Culture);
            }
        }
        
        public static string tag_bb_ld_ceiling_decoration {
            get {
                return ResourceManager.GetString("tag_bb_ld_ceiling_decoration", Culture);
            }
        }
        
        public static string tag_bb_ld_clutter {
            get {
                return ResourceManager.GetString("tag_bb_ld_clutter", Culture);
            }
        }
        
        public static string tag_bb_ld_curtain_blind {
            get {
                return ResourceManager.GetString("tag_bb_ld_curtain_blind", Culture);
            }
        }
        
        public static string tag_bb_ld_fireplace {
            get {
                return ResourceManager.GetString("tag_bb_ld_fireplace", Culture);
            }
        }
        
        public static string tag_bb_ld_fountain_decoration {
            get {
                return ResourceManager.GetString("tag_bb_ld_fountain_decoration", Culture);
            }
        }
        
        public static string tag_bb_ld_fountain_emitter {
            get {
                return ResourceManager.GetString("tag_bb_ld_fountain_emitter", Culture);
            }
        }
        
        public static string tag_bb_ld_kid_decoration {
            get {
                return ResourceManager.GetString("tag_bb_ld_kid_decoration", Culture);
            }
        }
        
        public static string tag_bb_ld_lawn_ornament {
            get {
                return ResourceManager.GetString("tag_bb_ld_lawn_ornament", Culture);
            }
        }
        
        public static string tag_bb_ld_mirror {
            get {
                return ResourceManager.GetString("tag_bb_ld_mirror", Culture);
            }
        }
        
        public static string tag_bb_ld_mirror_freestanding {
            get {
                return ResourceManager.GetString("tag_bb_ld_mirror_freestanding", Culture);
            }
        }
        
        public static string tag_bb_ld_mirror_wall {
            get {
                return ResourceManager.GetString("tag_bb_ld_mirror_wall", Culture);
            }
        }
        
        public static string tag_bb_ld_misc_decoration {
            get {
                return ResourceManager.GetString("tag_bb_ld_misc_decoration", Culture);
            }
        }
        
        public static string tag_bb_ld_plant {
            get {
                return ResourceManager.GetString("tag_bb_ld_plant", Culture);
            }
        }
        
        public static string tag_bb_ld_pool {
            get {
                return ResourceManager.GetString("tag_bb_ld_pool", Culture);
            }
        }
        
        public static string tag_bb_ld_pool_inventoryable {
            get {
                return ResourceManager.GetString("tag_bb_ld_pool_inventoryable", Culture);
            }
        }
        
        public static string tag_bb_ld_rug {
            get {
                return ResourceManager.GetString("tag_bb_ld_rug", Culture);
            }
        }
        
        public static string tag_bb_ld_sculpture {
            get {
                return ResourceManager.GetString("tag_bb_ld_sculpture", Culture);
            }
        }
        
        public static string tag_bb_ld_wall_decoration {
            get {
                return ResourceManager.GetString("tag_bb_ld_wall_decoration", Culture);
            }
        }
        
        public static string tag_bb_ld_wall_sculpture {
            get {
                return ResourceManager.GetString("tag_bb_ld_wall_sculpture", Culture);
            }
        }
        
        public static string tag_bb_ld_window_treatment {
            get {
                return ResourceManager.GetString("tag_bb_ld_window_treatment", Culture);
            }
        }
        
        public static string tag_bb_lights {
            get {
                return ResourceManager.GetString("tag_bb_lights", Culture);
            }
        }
        
        public static string tag_bb_mag {
            get {
                return ResourceManager.GetString("tag_bb_mag", Culture);
            }
        }
        
        public static string tag_bb_mag_bathroom {
            get {
                return ResourceManager.GetString("tag_bb_mag_bathroom", Culture);
            }
        }
        
        public static string tag_bb_mag_bedroom {
            get {
                return ResourceManager.GetString("tag_bb_mag_bedroom", Culture);
            }
        }
        
        public static string tag_bb_mag_diningroom {
            get {
                return ResourceManager.GetString("tag_bb_mag_diningroom", Culture);
            }
        }
        
        public static string tag_bb_mag_empty {
            get {
                return ResourceManager.GetString("tag_bb_mag_empty", Culture);
            }
        }
        
        public static string tag_bb_mag_kids {
            get {
                return ResourceManager.GetString("tag_bb_mag_kids", Culture);
            }
        }
        
        public static string tag_bb_mag_kitchen {
            get {
                return ResourceManager.GetString("tag_bb_mag_kitchen", Culture);
            }
        }
        
        public static string tag_bb_mag_livingroom {
            get {
                return ResourceManager.GetString("tag_bb_mag_livingroom", Culture);
            }
        }
        
        public static string tag_bb_mag_misc {
            get {
                return ResourceManager.GetString("tag_bb_mag_misc", Culture);
            }
        }
        
        public static string tag_bb_mag_outdoor {
            get {
                return ResourceManager.GetString("tag_bb_mag_outdoor", Culture);
            }
        }
        
        public static string tag_bb_mag_studyroom {
            get {
                return ResourceManager.GetString("tag_bb_mag_studyroom", Culture);
            }
        }
        
        public static string tag_bb_pa_appliance_large {
            get {
                return ResourceManager.GetString("tag_bb_pa_appliance_large", Culture);
            }
        }
        
        public static string tag_bb_pa_appliance_misc {
            get {
                return ResourceManager.GetString("tag_bb_pa_appliance_misc", Culture);
            }
        }
        
        public static string tag_bb_pa_appliance_misc_small {
            get {
                return ResourceManager.GetString("tag_bb_pa_appliance_misc_small", Culture);
            }
        }
        
        public static string tag_bb_pa_appliance_small {
            get {
                return ResourceManager.GetString("tag_bb_pa_appliance_small", Culture);
            }
        }
        
        public static string tag_bb_pa_coffeemaker {
            get {
                return ResourceManager.GetString("tag_bb_pa_coffeemaker", Culture);
            }
        }
        
        public static string tag_bb_pa_disposable {
            get {
                return ResourceManager.GetString("tag_bb_pa_disposable", Culture);
            }
        }
        
        public static string tag_bb_pa_disposal_indoor {
            get {
                return ResourceManager.GetString("tag_bb_pa_disposal_indoor", Culture);
            }
        }
        
        public static string tag_bb_pa_disposal_outdoor {
            get {
                return ResourceManager.GetString("tag_bb_pa_disposal_outdoor", Culture);
            }
        }
        
        public static string tag_bb_pa_microwave {
            get {
                return ResourceManager.GetString("tag_bb_pa_microwave", Culture);
            }
        }
        
        public static string tag_bb_pa_misc {
            get {
                return ResourceManager.GetString("tag_bb_pa_misc", Culture);
            }
        }
        
        public static string tag_bb_pa_outdoor_cooking {
            get {
                return ResourceManager.GetString("tag_bb_pa_outdoor_cooking", Culture);
            }
        }
        
        public static string tag_bb_pa_refrigerator {
            get {
                return ResourceManager.GetString("tag_bb_pa_refrigerator", Culture);
            }
        }
        
        public static string tag_bb_pa_shower {
            get {
                return ResourceManager.GetString("tag_bb_pa_shower", Culture);
            }
        }
        
        public static string tag_bb_pa_sink {
            get {
                return ResourceManager.GetString("tag_bb_pa_sink", Culture);
            }
        }
        
        public static string tag_bb_pa_sink_counter {
            get {
                return ResourceManager.GetString("tag_bb_pa_sink_counter", Culture);
            }
        }
        
        public static string tag_bb_pa_sink_freestanding {
            get {
                return ResourceManager.GetString("tag_bb_pa_sink_freestanding", Culture);
            }
        }
        
        public static string tag_bb_pa_stove {
            get {
                return ResourceManager.GetString("tag_bb_pa_stove", Culture);
            }
        }
        
        public static string tag_bb_pa_stove_hood {
            get {
                return ResourceManager.GetString("tag_bb_pa_stove_hood", Culture);
            }
        }
        
        public static string tag_bb_pa_toilet {
            get {
                return ResourceManager.GetString("tag_bb_pa_toilet", Culture);
            }
        }
        
        public static string tag_bb_pa_tub {
            get {
                return ResourceManager.GetString("tag_bb_pa_tub", Culture);
            }
        }
        
        public static string tag_bb_plumbing {
            get {
                return ResourceManager.GetString("tag_bb_plumbing", Culture);
            }
        }
        
        public static string tag_bb_ss_barstool {
            get {
                return ResourceManager.GetString("tag_bb_ss_barstool", Culture);
            }
        }
        
        public static string tag_bb_ss_bed {
            get {
                return ResourceManager.GetString("tag_bb_ss_bed", Culture);
            }
        }
        
        public static string tag_bb_ss_bed_double {
            get {
                return ResourceManager.GetString("tag_bb_ss_bed_double", Culture);
            }
        }
        
        public static string tag_bb_ss_bed_single {
            get {
                return ResourceManager.GetString("tag_bb_ss_bed_single", Culture);
            }
        }
        
        public static string tag_bb_ss_bench_outdoor {
            get {
                return ResourceManager.GetString("tag_bb_ss_bench_outdoor", Culture);
            }
        }
        
        public static string tag_bb_ss_bookshelf {
            get {
                return ResourceManager.GetString("tag_bb_ss_bookshelf", Culture);
            }
        }
        
        public static string tag_bb_ss_cabinet {
            get {
                return ResourceManager.GetString("tag_bb_ss_cabinet", Culture);
            }
        }
        
        public static string tag_bb_ss_chair_desk {
            get {
                return ResourceManager.GetString("tag_bb_ss_chair_desk", Culture);
            }
        }
        
        public static string tag_bb_ss_chair_dining {
            get {
                return ResourceManager.GetString("tag_bb_ss_chair_dining", Culture);
            }
        }
        
        public static string tag_bb_ss_chair_living {
            get {
                return ResourceManager.GetString("tag_bb_ss_chair_living", Culture);
            }
        }
        
        public static string tag_bb_ss_chair_outdoor {
            get {
                return ResourceManager.GetString("tag_bb_ss_chair_outdoor", Culture);
            }
        }
        
        public static string tag_bb_ss_comfort_misc {
            get {
                return ResourceManager.GetString("tag_bb_ss_comfort_misc", Culture);
            }
        }
        
        public static string tag_bb_ss_counter {
            get {
                return ResourceManager.GetString("tag_bb_ss_counter", Culture);
            }
        }
        
        public static string tag_bb_ss_desk {
            get {
                return ResourceManager.GetString("tag_bb_ss_desk", Culture);
            }
        }
        
        public static string tag_bb_ss_display {
            get {
                return ResourceManager.GetString("tag_bb_ss_display", Culture);
            }
        }
        
        public static string tag_bb_ss_dresser {
            get {
                return ResourceManager.GetString("tag_bb_ss_dresser", Culture);
            }
        }
        
        public static string tag_bb_ss_dresser_clothes {
            get {
                return ResourceManager.GetString("tag_bb_ss_dresser_clothes", Culture);
            }
        }
        
        public static string tag_bb_ss_element_display {
            get {
                return ResourceManager.GetString("tag_bb_ss_element_display", Culture);
            }
        }
        
        public static string tag_bb_ss_loveseat {
            get {
                return ResourceManager.GetString("tag_bb_ss_loveseat", Culture);
            }
        }
        
        public static string tag_bb_ss_misc {
            get {
                return ResourceManager.GetString("tag_bb_ss_misc", Culture);
            }
        }
        
        public static string tag_bb_ss_modular_shelving {
            get {
                return ResourceManager.GetString("tag_bb_ss_modular_shelving", Culture);
            }
        }
        
        public static string tag_bb_ss_postcard_board {
            get {
                return ResourceManager.GetString("tag_bb_ss_postcard_board", Culture);
            }
        }
        
        public static string tag_bb_ss_seating_outdoor {
            get {
                return ResourceManager.GetString("tag_bb_ss_seating_outdoor", Culture);
            }
        }
        
        public static string tag_bb_ss_sofa {
            get {
                return ResourceManager.GetString("tag_bb_ss_sofa", Culture);
            }
        }
        
        public static string tag_bb_ss_table_accent {
            get {
                return ResourceManager.GetString("tag_bb_ss_table_accent", Culture);
            }
        }
        
        public static string tag_bb_ss_table_coffee {
            get {
                return ResourceManager.GetString("tag_bb_ss_table_coffee", Culture);
            }
        }
        
        public static string tag_bb_ss_table_dining {
            get {
                return ResourceManager.GetString("tag_bb_ss_table_dining", Culture);
            }
        }
        
        public static string tag_bb_ss_table_dining_long {
            get {
                return ResourceManager.GetString("tag_bb_ss_table_dining_long", Culture);
            }
        }
        
        public static string tag_bb_ss_table_dining_short {
            get {
                return ResourceManager.GetString("tag_bb_ss_table_dining_short", Culture);
            }
        }
        
        public static string tag_bb_ss_table_end {
            get {
                return ResourceManager.GetString("tag_bb_ss_table_end", Culture);
            }
        }
        
        public static string tag_bb_ss_table_hallway {
            get {
                return ResourceManager.GetString("tag_bb_ss_table_hallway", Culture);
            }
        }
        
        public static string tag_bb_ss_table_outdoor {
            get {
                return ResourceManager.GetString("tag_bb_ss_table_outdoor", Culture);
            }
        }
        
        public static string tag_bb_storage {
            get {
                return ResourceManager.GetString("tag_bb_storage", Culture);
            }
        }
        
        public static string tag_bb_surfaces {
            get {
                return ResourceManager.GetString("tag_bb_surfaces", Culture);
            }
        }
        
        public static string tag_build {
            get {
                return ResourceManager.GetString("tag_build", Culture);
            }
        }
        
        public static string tag_build_arch {
            get {
                return ResourceManager.GetString("tag_build_arch", Culture);
            }
        }
        
        public static string tag_build_column {
            get {
                return ResourceManager.GetString("tag_build_column", Culture);
            }
        }
        
        public static string tag_build_door {
            get {
                return ResourceManager.GetString("tag_build_door", Culture);
            }
        }
        
        public static string tag_build_door_double {
            get {
                return ResourceManager.GetString("tag_build_door_double", Culture);
            }
        }
        
        public static string tag_build_door_single {
            get {
                return ResourceManager.GetString("tag_build_door_single", Culture);
            }
        }
        
        public static string tag_build_fence {
            get {
                return ResourceManager.GetString("tag_build_fence", Culture);
            }
        }
        
        public static string tag_build_flower {
            get {
                return ResourceManager.GetString("tag_build_flower", Culture);
            }
        }
        
        public static string tag_build_flower_bush {
            get {
                return ResourceManager.GetString("tag_build_flower_bush", Culture);
            }
        }
        
        public static string tag_build_flower_groundcover {
            get {
                return ResourceManager.GetString("tag_build_flower_groundcover", Culture);
            }
        }
        
        public static string tag_build_flower_misc {
            get {
                return ResourceManager.GetString("tag_build_flower_misc", Culture);
            }
        }
        
        public static string tag_build_rock {
            get {
                return ResourceManager.GetString("tag_build_rock", Culture);
            }
        }
        
        public static string tag_build_shrub {
            get {
                return ResourceManager.GetString("tag_build_shrub", Culture);
            }
        }
        
        public static string tag_build_shrub_bush {
            get {
                return ResourceManager.GetString("tag_build_shrub_bush", Culture);
            }
        }
        
        public static string tag_build_shrub_cactus {
            get {
                return ResourceManager.GetString("tag_build_shrub_cactus", Culture);
            }
        }
        
        public static string tag_build_tree {
            get {
                return ResourceManager.GetString("tag_build_tree", Culture);
            }
        }
        
        public static string tag_build_wedding_arch {
            get {
                return ResourceManager.GetString("tag_build_wedding_arch", Culture);
            }
        }
        
        public static string tag_build_window {
            get {
                return ResourceManager.GetString("tag_build_window", Culture);
            }
        }
        
        public static string tag_build_window_curved {
            get {
                return ResourceManager.GetString("tag_build_window_curved", Culture);
            }
        }
        
        public static string tag_build_window_curved_small {
            get {
                return ResourceManager.GetString("tag_build_window_curved_small", Culture);
            }
        }
        
        public static string tag_build_door_curved {
            get {
                return ResourceManager.GetString("tag_build_door_curved", Culture);
            }
        }
        
        public static string tag_build_door_curved_small {
            get {
                return ResourceManager.GetString("tag_build_door_curved_small", Culture);
            }
        }
        
        public static string tag_build_world {
            get {
                return ResourceManager.GetString("tag_build_world", Culture);
            }
        }
        
        public static string tag_function {
            get {
                return ResourceManager.GetString("tag_function", Culture);
            }
        }
        
        public static string tag_function_baby {
            get {
                return ResourceManager.GetString("tag_function_baby", Culture);
            }
        }
        
        public static string tag_function_bath {
            get {
                return ResourceManager.GetString("tag_function_bath", Culture);
            }
        }
        
        public static string tag_function_bladder {
            get {
                return ResourceManager.GetString("tag_function_bladder", Culture);
            }
        }
        
        public static string tag_function_chair {
            get {
                return ResourceManager.GetString("tag_function_chair", Culture);
            }
        }
        
        public static string tag_function_energy {
            get {
                return ResourceManager.GetString("tag_function_energy", Culture);
            }
        }
        
        public static string tag_function_hunger {
            get {
                return ResourceManager.GetString("tag_function_hunger", Culture);
            }
        }
        
        public static string tag_function_pot {
            get {
                return ResourceManager.GetString("tag_function_pot", Culture);
            }
        }
        
        public static string tag_function_shower {
            get {
                return ResourceManager.GetString("tag_function_shower", Culture);
            }
        }
        
        public static string tag_function_sleep {
            get {
                return ResourceManager.GetString("tag_function_sleep", Culture);
            }
        }
        
        public static string tag_function_table {
            get {
                return ResourceManager.GetString("tag_function_table", Culture);
            }
        }
        
        public static string tag_function_vase {
            get {
                return ResourceManager.GetString("tag_function_vase", Culture);
            }
        }
        
        public static string editor_add {
            get {
                return ResourceManager.GetString("editor_add", Culture);
            }
        }
        
        public static string editor_delete {
            get {
                return ResourceManager.GetString("editor_delete", Culture);
            }
        }
        
        public static string editor_duplicate {
            get {
                return ResourceManager.GetString("editor_duplicate", Culture);
            }
        }
        
        public static string main_ok {
            get {
                return ResourceManager.GetString("main_ok", Culture);
            }
        }
        
        public static string warehouse_adding_resource {
            get {
                return ResourceManager.GetString("warehouse_adding_resource", Culture);
            }
        }
        
        public static string warehouse_deleting_resources {
            get {
                return ResourceManager.GetString("warehouse_deleting_resources", Culture);
            }
        }
        
        public static string warehouse_resource_not_unique {
            get {
                return ResourceManager.GetString("warehouse_resource_not_unique", Culture);
            }
        }
        
        public static string object_lod_very_low {
            get {
                return ResourceManager.GetString("object_lod_very_low", Culture);
            }
        }
        
        public static string object_lod_very_low_shadow {
            get {
                return ResourceManager.GetString("object_lod_very_low_shadow", Culture);
            }
        }
        
        public static string warehouse_tab_image {
            get {
                return ResourceManager.GetString("warehouse_tab_image", Culture);
            }
        }
        
        public static string editor_catalog_thumbnail_header {
            get {
                return ResourceManager.GetString("editor_catalog_thumbnail_header", Culture);
            }
        }
        
        public static string cas_tag_alien {
            get {
                return ResourceManager.GetString("cas_tag_alien", Culture);
            }
        }
        
        public static string cas_tag_mermaid {
            get {
                return ResourceManager.GetString("cas_tag_mermaid", Culture);
            }
        }
        
        public static string cas_tag_human {
            get {
                return ResourceManager.GetString("cas_tag_human", Culture);
            }
        }
        
        public static string editor_cas_occult {
            get {
                return ResourceManager.GetString("editor_cas_occult", Culture);
            }
        }
        
        public static string editor_import_texture_wrong_pixel_format {
            get {
                return ResourceManager.GetString("editor_import_texture_wrong_pixel_format", Culture);
            }
        }
        
        public static string settings_remember_window_size {
            get {
                return ResourceManager.GetString("settings_remember_window_size", Culture);
            }
        }
        
        public static string menu_tools_export_tuning {
            get {
                return ResourceManager.GetString("menu_tools_export_tuning", Culture);
            }
        }
        
        public static string main_button_tuning {
            get {
                return ResourceManager.GetString("main_button_tuning", Culture);
            }
        }
        
        public static string cas_tag_hair_length {
            get {
                return ResourceManager.GetString("cas_tag_hair_length", Culture);
            }
        }
        
        public static string cas_tag_hair_growth_type {
            get {
                return ResourceManager.GetString("cas_tag_hair_growth_type", Culture);
            }
        }
        
        public static string cas_tag_hair_growth_level {
            get {
                return ResourceManager.GetString("cas_tag_hair_growth_level", Culture);
            }
        }
        
        public static string cas_tag_hair_growth_level_0 {
            get {
                return ResourceManager.GetString("cas_tag_hair_growth_level_0", Culture);
            }
        }
        
        public static string cas_tag_hair_growth_level_1 {
            get {
                return ResourceManager.GetString("cas_tag_hair_growth_level_1", Culture);
            }
        }
        
        public static string cas_tag_hair_growth_level_2 {
            get {
                return ResourceManager.GetString("cas_tag_hair_growth_level_2", Culture);
            }
        }
        
        public static string cas_tag_hair_growth_level_3 {
            get {
                return ResourceManager.GetString("cas_tag_hair_growth_level_3", Culture);
            }
        }
        
        public static string cas_tag_facial_hair_chinstrap {
            get {
                return ResourceManager.GetString("cas_tag_facial_hair_chinstrap", Culture);
            }
        }
        
        public static string cas_tag_facial_hair_soulpatch {
            get {
                return ResourceManager.GetString("cas_tag_facial_hair_soulpatch", Culture);
            }
        }
        
        public static string cas_tag_hair_long {
            get {
                return ResourceManager.GetString("cas_tag_hair_long", Culture);
            }
        }
        
        public static string cas_tag_hair_medium {
            get {
                return ResourceManager.GetString("cas_tag_hair_medium", Culture);
            }
        }
        
        public static string cas_tag_hair_short {
            get {
                return ResourceManager.GetString("cas_tag_hair_short", Culture);
            }
        }
        
        public static string main_creator_support {
            get {
                return ResourceManager.GetString("main_creator_support", Culture);
            }
        }
        
        public static string main_user_manual {
            get {
                return ResourceManager.GetString("main_user_manual", Culture);
            }
        }
        
        public static string settings_number_of_recent_projects {
            get {
                return ResourceManager.GetString("settings_number_of_recent_projects", Culture);
            }
        }
        
        public static string cas_tag_age_appropriate {
            get {
                return ResourceManager.GetString("cas_tag_age_appropriate", Culture);
            }
        }
        
        public static string cas_clone_multi_info {
            get {
                return ResourceManager.GetString("cas_clone_multi_info", Culture);
            }
        }
        
        public static string cas_allow_for_random {
            get {
                return ResourceManager.GetString("cas_allow_for_random", Culture);
            }
        }
        
        public static string cas_tag_brow_ring_left {
            get {
                return ResourceManager.GetString("cas_tag_brow_ring_left", Culture);
            }
        }
        
        public static string cas_tag_brow_ring_right {
            get {
                return ResourceManager.GetString("cas_tag_brow_ring_right", Culture);
            }
        }
        
        public static string cas_tag_face {
            get {
                return ResourceManager.GetString("cas_tag_face", Culture);
            }
        }
        
        public static string cas_tag_index_finger_left {
            get {
                return ResourceManager.GetString("cas_tag_index_finger_left", Culture);
            }
        }
        
        public static string cas_tag_index_finger_right {
            get {
                return ResourceManager.GetString("cas_tag_index_finger_right", Culture);
            }
        }
    }
}
