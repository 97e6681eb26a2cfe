/*
 * Holds a set of gameplay settings as a protobuf-net message whose properties also serve as a view
 * model. Each setting keeps a nullable backing field: null means the value was never set, so the
 * getter returns a built-in fallback and the matching ShouldSerialize method tells protobuf-net to
 * leave that field off the wire. A setter compares the new value against the effective value and
 * stores only real changes, then sets IsChanged and calls OnPropertyChanged with the property
 * name. Reset methods put a field back to null, and fields the class does not declare are kept in
 * the extension object.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.ComponentModel;

namespace EA.Draneto.Persistence {
	/// <summary>
	/// The class attribute makes protobuf-net treat each ProtoMember property below as a message
	/// field keyed by its number. Declaration order has no effect on the wire, only the numbers do,
	/// so a number must not be reused or changed once data has been saved with it.
	/// </summary>
	[ProtoContract]
	public class GameplayOptions : ViewModelBase, IExtensible {
		/// <summary>
		/// The nested enums are protobuf contracts too, and their explicit integers are the values
		/// written and read. Renumbering or reordering members would make saved data decode to a
		/// different choice. Here autonomy_level falls back to FULL (3), not to the zero member
		/// OFF.
		/// </summary>
		[ProtoContract]
		public enum AutonomyLevel : int {
			OFF = 0,
			LIMITED = 1,
			MEDIUM = 2,
			FULL = 3,
			/// <summary>
			/// UNDEFINED is an ordinary member like the others; nothing in this class treats it
			/// specially or maps it to the fallback.
			/// </summary>
			UNDEFINED = 4,
		}

		/// <summary>
		/// lunar_cycle_length falls back to FULL_LENGTH (2), so a message without field 30 reads as
		/// FULL_LENGTH rather than as the zero member TWO_DAY.
		/// </summary>
		[ProtoContract]
		public enum LunarCycleLength : int {
			TWO_DAY = 0,
			FOUR_DAY = 1,
			FULL_LENGTH = 2,
			DOUBLE_LENGTH = 3,
			TRIPLE_LENGTH = 4,
		}

		/// <summary>
		/// The zero member NEW_MOON is a real lock choice, so the property cannot use 0 to mean "no
		/// lock". It falls back to member 8 instead.
		/// </summary>
		[ProtoContract]
		public enum LunarPhaseLocked : int {
			NEW_MOON = 0,
			WAXING_CRESCENT = 1,
			FIRST_QUARTER = 2,
			WAXING_GIBBOUS = 3,
			FULL_MOON = 4,
			WANING_GIBBOUS = 5,
			THIRD_QUARTER = 6,
			WANING_CRESCENT = 7,
			/// <summary>
			/// lunar_phase_lock returns this value when its backing field is null, for example when
			/// field 31 is absent from a message.
			/// </summary>
			NO_LUNAR_PHASE_LOCK = 8,
		}

		/// <summary>
		/// Used only by season_length, whose fallback NORMAL_SEASON is the zero member.
		/// </summary>
		[ProtoContract]
		public enum SeasonLength : int {
			NORMAL_SEASON = 0,
			LONG_SEASON = 1,
			VERY_LONG_SEASON = 2,
		}

		/// <summary>
		/// The numbers, not the names, are what gets stored. SUMMER at 0 is also the fallback of
		/// initial_season.
		/// </summary>
		[ProtoContract]
		public enum SeasonType : int {
			SUMMER = 0,
			FALL = 1,
			WINTER = 2,
			SPRING = 3,
		}

		/// <summary>
		/// Used by allow_aging, whose fallback is ENABLED (1); DISABLED is the zero member.
		/// </summary>
		[ProtoContract]
		public enum SimAgeEnabled : int {
			DISABLED = 0,
			ENABLED = 1,
			FOR_ACTIVE_FAMILY = 2,
		}

		/// <summary>
		/// Used by sim_life_span, which falls back to NORMAL (1) rather than to SHORT (0).
		/// </summary>
		[ProtoContract]
		public enum SimLifeSpan : int {
			SHORT = 0,
			NORMAL = 1,
			LONG = 2,
		}

		/// <summary>
		/// One enum serves both rain_options and snow_options, so adding or renumbering a member
		/// changes the meaning of both fields at once.
		/// </summary>
		[ProtoContract]
		public enum WeatherOption : int {
			WEATHER_ENABLED = 0,
			DISABLE_STORMS = 1,
			WEATHER_DISABLED = 2,
		}

		/// <summary>
		/// Holds fields found on the wire that have no ProtoMember in this class. It stays null
		/// until protobuf-net asks for it with createIfMissing set.
		/// </summary>
		private IExtension __pbn__extensionData;
		/// <summary>
		/// Each nullable field below separates "never set" (null) from an explicit value. The
		/// property getter turns null into its fallback, and the ShouldSerialize method writes the
		/// field only when it is not null.
		/// </summary>
		private AutonomyLevel? __pbn__autonomy_level;
		private bool? __pbn__selected_sim_autonomy_enabled;
		private SimLifeSpan? __pbn__sim_life_span;
		private bool? __pbn__aging_enabled;
		private bool? __pbn__lessons_enabled;
		private bool? __pbn__tutorial_situation_enabled;
		private bool? __pbn__reset_lessons;
		private SimAgeEnabled? __pbn__allow_aging;
		private bool? __pbn__unplayed_aging_enabled;
		private bool? __pbn__npc_population_enabled;
		/// <summary>
		/// Unsigned, so the population can't be negative. Zero up to uint.MaxValue is accepted,
		/// because the setter checks no range.
		/// </summary>
		private uint? __pbn__max_player_population;
		private bool? __pbn__show_wants;
		/// <summary>
		/// Like every enum-typed field here, it stores the member itself, and the getter supplies
		/// the fallback when it is null.
		/// </summary>
		private SeasonLength? __pbn__season_length;
		private WeatherOption? __pbn__rain_options;
		private WeatherOption? __pbn__snow_options;
		private bool? __pbn__temperature_effects_enabled;
		private SeasonType? __pbn__initial_season;
		private bool? __pbn__start_all_sims_opted_out_of_fame;
		private bool? __pbn__npc_civic_voting_enabled;
		private bool? __pbn__eco_footprint_gameplay_enabled;
		private bool? __pbn__build_eco_effects_enabled;
		private bool? __pbn__icy_conditions_enabled;
		private bool? __pbn__thunder_snow_storms_enabled;
		private bool? __pbn__lifestyles_effects_enabled;
		private bool? __pbn__dust_system_enabled;
		private bool? __pbn__creature_aging_enabled;
		private bool? __pbn__story_progression_effects_enabled;
		private bool? __pbn__restrict_npc_werewolves;
		private bool? __pbn__acne_enabled;
		private LunarCycleLength? __pbn__lunar_cycle_length;
		private LunarPhaseLocked? __pbn__lunar_phase_lock;
		private bool? __pbn__disable_lunar_effects;
		private bool? __pbn__npc_relationship_autonomy_enabled;
		private bool? __pbn__self_discovery_enabled;
		private bool? __pbn__career_lay_off_enabled;
		private bool? __pbn__multi_unit_events_enabled;
		private bool? __pbn__reset_pivotal_moments;
		private bool? __pbn__pivotal_moments_enabled;
		private bool? __pbn__matchmaking_gallery_sims_enabled;
		private bool? __pbn__matchmaking_occult_sims_enabled;
		private bool? __pbn__matchmaking_gallery_sims_favorites_only_enabled;
		private bool? __pbn__npc_autonomy_friendly_enabled;
		private bool? __pbn__npc_autonomy_romantic_enabled;
		private bool? __pbn__npc_autonomy_breakups_enabled;

		/// <summary>
		/// Explicit interface member through which protobuf-net reaches the extension object. The
		/// library helper creates the object in the referenced field when createIfMissing is true
		/// and none exists yet.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		/// <summary>
		/// Field 1. protobuf-net reads DefaultValue as the field's default, so it must name the
		/// same value as the getter's fallback; if one changes, the other has to follow.
		/// </summary>
		[ProtoMember(1)]
		[DefaultValue(AutonomyLevel.FULL)]
		/// <summary> 0: OFF, 1: LIMITED, 2: MEDIUM, 3: FULL, 4: UNDEFINED </summary>
		public AutonomyLevel autonomy_level {
			// A null backing field yields FULL. For example, a freshly constructed object, or one
			// read from a message without field 1, reports FULL (3).
			get => __pbn__autonomy_level ?? AutonomyLevel.FULL;
			set {
				// This compares with the getter, not the raw field, so assigning the fallback to
				// an unset field does nothing. With the field null, setting FULL returns here: the
				// field stays null, IsChanged is untouched and field 1 is not written. Setting
				// LIMITED instead stores 1 and continues.
				if (autonomy_level == value) return;
				// The value is stored before IsChanged and the notification, so code reacting to
				// either already reads the new value through the getter.
				__pbn__autonomy_level = value;
				IsChanged = true;
				OnPropertyChanged(nameof(autonomy_level));
			}
		}
		/// <summary>
		/// protobuf-net finds this method by its name and writes field 1 only when it returns true.
		/// Trace: unset, then LIMITED, then FULL. The second assignment sees LIMITED differ from
		/// FULL and stores FULL, so the field is non-null and is written as 3.
		/// </summary>
		public bool ShouldSerializeautonomy_level() => __pbn__autonomy_level != null;
		/// <summary>
		/// Puts the field back to null, so the getter returns FULL and field 1 is omitted. Unlike
		/// the setter, it neither sets IsChanged nor calls OnPropertyChanged, so listeners see no
		/// change.
		/// </summary>
		public void Resetautonomy_level() => __pbn__autonomy_level = null;

		/// <summary>
		/// Field 2 reads true until explicitly set. Every property below follows the same fetch,
		/// compare, store, flag and notify steps as autonomy_level.
		/// </summary>
		[ProtoMember(2)]
		[DefaultValue(true)]
		public bool selected_sim_autonomy_enabled {
			get => __pbn__selected_sim_autonomy_enabled ?? true;
			set {
				// With the field unset, assigning true returns here. Assigning false stores false,
				// so ShouldSerialize then reports true and field 2 is written as false.
				if (selected_sim_autonomy_enabled == value) return;
				__pbn__selected_sim_autonomy_enabled = value;
				IsChanged = true;
				OnPropertyChanged(nameof(selected_sim_autonomy_enabled));
			}
		}
		public bool ShouldSerializeselected_sim_autonomy_enabled() => __pbn__selected_sim_autonomy_enabled != null;
		public void Resetselected_sim_autonomy_enabled() => __pbn__selected_sim_autonomy_enabled = null;

		[ProtoMember(3)]
		[DefaultValue(SimLifeSpan.NORMAL)]
		/// <summary> 0: SHORT, 1: NORMAL, 2: LONG </summary>
		public SimLifeSpan sim_life_span {
			get => __pbn__sim_life_span ?? SimLifeSpan.NORMAL;
			set {
				// A null field reads NORMAL, so assigning NORMAL is a no-op until some other value
				// has been stored.
				if (sim_life_span == value) return;
				__pbn__sim_life_span = value;
				IsChanged = true;
				OnPropertyChanged(nameof(sim_life_span));
			}
		}
		public bool ShouldSerializesim_life_span() => __pbn__sim_life_span != null;
		public void Resetsim_life_span() => __pbn__sim_life_span = null;

		[ProtoMember(4)]
		[DefaultValue(true)]
		public bool aging_enabled {
			get => __pbn__aging_enabled ?? true;
			set {
				// Comparing against the getter's result means an unset field and an explicit true
				// behave the same here; they differ only in whether field 4 is written.
				if (aging_enabled == value) return;
				__pbn__aging_enabled = value;
				IsChanged = true;
				OnPropertyChanged(nameof(aging_enabled));
			}
		}
		public bool ShouldSerializeaging_enabled() => __pbn__aging_enabled != null;
		public void Resetaging_enabled() => __pbn__aging_enabled = null;

		[ProtoMember(5)]
		[DefaultValue(true)]
		public bool lessons_enabled {
			get => __pbn__lessons_enabled ?? true;
			set {
				if (lessons_enabled == value) return;
				__pbn__lessons_enabled = value;
				IsChanged = true;
				OnPropertyChanged(nameof(lessons_enabled));
			}
		}
		public bool ShouldSerializelessons_enabled() => __pbn__lessons_enabled != null;
		public void Resetlessons_enabled() => __pbn__lessons_enabled = null;

		[ProtoMember(6)]
		[DefaultValue(true)]
		public bool tutorial_situation_enabled {
			get => __pbn__tutorial_situation_enabled ?? true;
			set {
				if (tutorial_situation_enabled == value) return;
				__pbn__tutorial_situation_enabled = value;
				IsChanged = true;
				OnPropertyChanged(nameof(tutorial_situation_enabled));
			}
		}
		public bool ShouldSerializetutorial_situation_enabled() => __pbn__tutorial_situation_enabled != null;
		public void Resettutorial_situation_enabled() => __pbn__tutorial_situation_enabled = null;

		/// <summary>
		/// Unlike most flags here, this one falls back to false. An unset field reads false, and
		/// only assigning true marks the object changed.
		/// </summary>
		[ProtoMember(7)]
		[DefaultValue(false)]
		public bool reset_lessons {
			get => __pbn__reset_lessons ?? false;
			set {
				if (reset_lessons == value) return;
				__pbn__reset_lessons = value;
				IsChanged = true;
				OnPropertyChanged(nameof(reset_lessons));
			}
		}
		public bool ShouldSerializereset_lessons() => __pbn__reset_lessons != null;
		/// <summary>
		/// This is protobuf-net's reset method for the reset_lessons member, distinct from the
		/// flag's own meaning. It only clears the stored value to null.
		/// </summary>
		public void Resetreset_lessons() => __pbn__reset_lessons = null;

		[ProtoMember(8)]
		[DefaultValue(SimAgeEnabled.ENABLED)]
		/// <summary> 0: Disabled, 1: Enabled, 2: For Active Family </summary>
		public SimAgeEnabled allow_aging {
			// Null maps to ENABLED (1). Assigning FOR_ACTIVE_FAMILY (2) stores it, sets IsChanged
			// and makes field 8 eligible for writing.
			get => __pbn__allow_aging ?? SimAgeEnabled.ENABLED;
			set {
				if (allow_aging == value) return;
				__pbn__allow_aging = value;
				IsChanged = true;
				OnPropertyChanged(nameof(allow_aging));
			}
		}
		public bool ShouldSerializeallow_aging() => __pbn__allow_aging != null;
		public void Resetallow_aging() => __pbn__allow_aging = null;

		[ProtoMember(9)]
		[DefaultValue(true)]
		public bool unplayed_aging_enabled {
			get => __pbn__unplayed_aging_enabled ?? true;
			set {
				if (unplayed_aging_enabled == value) return;
				__pbn__unplayed_aging_enabled = value;
				IsChanged = true;
				OnPropertyChanged(nameof(unplayed_aging_enabled));
			}
		}
		public bool ShouldSerializeunplayed_aging_enabled() => __pbn__unplayed_aging_enabled != null;
		public void Resetunplayed_aging_enabled() => __pbn__unplayed_aging_enabled = null;

		[ProtoMember(10)]
		[DefaultValue(true)]
		public bool npc_population_enabled {
			get => __pbn__npc_population_enabled ?? true;
			set {
				// Both outcomes of the comparison leave the backing field non-null once any real
				// change has been made; only the matching Reset method clears it again.
				if (npc_population_enabled == value) return;
				__pbn__npc_population_enabled = value;
				IsChanged = true;
				OnPropertyChanged(nameof(npc_population_enabled));
			}
		}
		public bool ShouldSerializenpc_population_enabled() => __pbn__npc_population_enabled != null;
		public void Resetnpc_population_enabled() => __pbn__npc_population_enabled = null;

		/// <summary>
		/// Field 11 falls back to 50 in both the getter and DefaultValue(50u). The u suffix makes
		/// the attribute value a uint, matching the property type.
		/// </summary>
		[ProtoMember(11)]
		[DefaultValue(50u)]
		public uint max_player_population {
			// An unset field reads 50. Assigning 50 returns early and leaves it unset, while
			// assigning 40 stores 40, sets IsChanged and makes field 11 written.
			get => __pbn__max_player_population ?? 50;
			set {
				if (max_player_population == value) return;
				__pbn__max_player_population = value;
				IsChanged = true;
				OnPropertyChanged(nameof(max_player_population));
			}
		}
		public bool ShouldSerializemax_player_population() => __pbn__max_player_population != null;
		public void Resetmax_player_population() => __pbn__max_player_population = null;

		/// <summary>
		/// Field 28 is declared between fields 11 and 12. Only its number identifies it on the
		/// wire, so its place in the class can move but its number cannot.
		/// </summary>
		[ProtoMember(28)]
		[DefaultValue(true)]
		public bool show_wants {
			get => __pbn__show_wants ?? true;
			set {
				if (show_wants == value) return;
				__pbn__show_wants = value;
				IsChanged = true;
				OnPropertyChanged(nameof(show_wants));
			}
		}
		public bool ShouldSerializeshow_wants() => __pbn__show_wants != null;
		public void Resetshow_wants() => __pbn__show_wants = null;

		[ProtoMember(12)]
		[DefaultValue(SeasonLength.NORMAL_SEASON)]
		/// <summary> 0: Normal Season, 1: Long Season, 2: Very Long Season </summary>
		public SeasonLength season_length {
			// A null field reads NORMAL_SEASON (0); an explicit NORMAL_SEASON gives the same
			// getter result but is still written as field 12.
			get => __pbn__season_length ?? SeasonLength.NORMAL_SEASON;
			set {
				if (season_length == value) return;
				__pbn__season_length = value;
				IsChanged = true;
				OnPropertyChanged(nameof(season_length));
			}
		}
		public bool ShouldSerializeseason_length() => __pbn__season_length != null;
		public void Resetseason_length() => __pbn__season_length = null;

		/// <summary>
		/// Fields 13 and 14 share an enum and the fallback WEATHER_ENABLED (0), but each has its
		/// own backing field. Rain and snow are therefore set, reset and serialized independently.
		/// </summary>
		[ProtoMember(13)]
		[DefaultValue(WeatherOption.WEATHER_ENABLED)]
		/// <summary> 0: Enabled, 1: Disable Storms, 2: Disabled </summary>
		public WeatherOption rain_options {
			get => __pbn__rain_options ?? WeatherOption.WEATHER_ENABLED;
			set {
				if (rain_options == value) return;
				__pbn__rain_options = value;
				IsChanged = true;
				OnPropertyChanged(nameof(rain_options));
			}
		}
		public bool ShouldSerializerain_options() => __pbn__rain_options != null;
		public void Resetrain_options() => __pbn__rain_options = null;

		[ProtoMember(14)]
		[DefaultValue(WeatherOption.WEATHER_ENABLED)]
		/// <summary> 0: Enabled, 1: Disable Storms, 2: Disabled </summary>
		public WeatherOption snow_options {
			// Setting snow_options never touches rain_options, and the notification names only
			// snow_options.
			get => __pbn__snow_options ?? WeatherOption.WEATHER_ENABLED;
			set {
				if (snow_options == value) return;
				__pbn__snow_options = value;
				IsChanged = true;
				OnPropertyChanged(nameof(snow_options));
			}
		}
		public bool ShouldSerializesnow_options() => __pbn__snow_options != null;
		public void Resetsnow_options() => __pbn__snow_options = null;

		[ProtoMember(15)]
		[DefaultValue(true)]
		public bool temperature_effects_enabled {
			get => __pbn__temperature_effects_enabled ?? true;
			set {
				if (temperature_effects_enabled == value) return;
				__pbn__temperature_effects_enabled = value;
				IsChanged = true;
				OnPropertyChanged(nameof(temperature_effects_enabled));
			}
		}
		public bool ShouldSerializetemperature_effects_enabled() => __pbn__temperature_effects_enabled != null;
		public void Resettemperature_effects_enabled() => __pbn__temperature_effects_enabled = null;

		/// <summary>
		/// Field 16. A null field reads SUMMER (0), the zero member, so an unset value and an
		/// explicit SUMMER look identical through the getter and differ only in ShouldSerialize.
		/// </summary>
		[ProtoMember(16)]
		[DefaultValue(SeasonType.SUMMER)]
		/// <summary> 0: SUMMER, 1: FALL, 2: WINTER, 3: SPRING </summary>
		public SeasonType initial_season {
			get => __pbn__initial_season ?? SeasonType.SUMMER;
			set {
				if (initial_season == value) return;
				__pbn__initial_season = value;
				IsChanged = true;
				OnPropertyChanged(nameof(initial_season));
			}
		}
		public bool ShouldSerializeinitial_season() => __pbn__initial_season != null;
		public void Resetinitial_season() => __pbn__initial_season = null;

		/// <summary>
		/// Another flag whose fallback is false; assigning false to an unset field is a no-op.
		/// </summary>
		[ProtoMember(17)]
		[DefaultValue(false)]
		public bool start_all_sims_opted_out_of_fame {
			get => __pbn__start_all_sims_opted_out_of_fame ?? false;
			set {
				if (start_all_sims_opted_out_of_fame == value) return;
				__pbn__start_all_sims_opted_out_of_fame = value;
				IsChanged = true;
				OnPropertyChanged(nameof(start_all_sims_opted_out_of_fame));
			}
		}
		public bool ShouldSerializestart_all_sims_opted_out_of_fame() => __pbn__start_all_sims_opted_out_of_fame != null;
		public void Resetstart_all_sims_opted_out_of_fame() => __pbn__start_all_sims_opted_out_of_fame = null;

		[ProtoMember(18)]
		[DefaultValue(true)]
		public bool npc_civic_voting_enabled {
			// Reads true when unset, like most flags in this class.
			get => __pbn__npc_civic_voting_enabled ?? true;
			set {
				if (npc_civic_voting_enabled == value) return;
				__pbn__npc_civic_voting_enabled = value;
				IsChanged = true;
				OnPropertyChanged(nameof(npc_civic_voting_enabled));
			}
		}
		public bool ShouldSerializenpc_civic_voting_enabled() => __pbn__npc_civic_voting_enabled != null;
		public void Resetnpc_civic_voting_enabled() => __pbn__npc_civic_voting_enabled = null;

		[ProtoMember(19)]
		[DefaultValue(true)]
		public bool eco_footprint_gameplay_enabled {
			get => __pbn__eco_footprint_gameplay_enabled ?? true;
			set {
				if (eco_footprint_gameplay_enabled == value) return;
				__pbn__eco_footprint_gameplay_enabled = value;
				IsChanged = true;
				OnPropertyChanged(nameof(eco_footprint_gameplay_enabled));
			}
		}
		public bool ShouldSerializeeco_footprint_gameplay_enabled() => __pbn__eco_footprint_gameplay_enabled != null;
		public void Reseteco_footprint_gameplay_enabled() => __pbn__eco_footprint_gameplay_enabled = null;

		[ProtoMember(20)]
		[DefaultValue(true)]
		public bool build_eco_effects_enabled {
			get => __pbn__build_eco_effects_enabled ?? true;
			set {
				if (build_eco_effects_enabled == value) return;
				__pbn__build_eco_effects_enabled = value;
				IsChanged = true;
				OnPropertyChanged(nameof(build_eco_effects_enabled));
			}
		}
		public bool ShouldSerializebuild_eco_effects_enabled() => __pbn__build_eco_effects_enabled != null;
		public void Resetbuild_eco_effects_enabled() => __pbn__build_eco_effects_enabled = null;

		[ProtoMember(21)]
		[DefaultValue(true)]
		public bool icy_conditions_enabled {
			get => __pbn__icy_conditions_enabled ?? true;
			set {
				if (icy_conditions_enabled == value) return;
				__pbn__icy_conditions_enabled = value;
				IsChanged = true;
				OnPropertyChanged(nameof(icy_conditions_enabled));
			}
		}
		public bool ShouldSerializeicy_conditions_enabled() => __pbn__icy_conditions_enabled != null;
		public void Reseticy_conditions_enabled() => __pbn__icy_conditions_enabled = null;

		[ProtoMember(22)]
		[DefaultValue(true)]
		public bool thunder_snow_storms_enabled {
			get => __pbn__thunder_snow_storms_enabled ?? true;
			set {
				if (thunder_snow_storms_enabled == value) return;
				__pbn__thunder_snow_storms_enabled = value;
				IsChanged = true;
				OnPropertyChanged(nameof(thunder_snow_storms_enabled));
			}
		}
		public bool ShouldSerializethunder_snow_storms_enabled() => __pbn__thunder_snow_storms_enabled != null;
		public void Resetthunder_snow_storms_enabled() => __pbn__thunder_snow_storms_enabled = null;

		[ProtoMember(23)]
		[DefaultValue(true)]
		public bool lifestyles_effects_enabled {
			get => __pbn__lifestyles_effects_enabled ?? true;
			set {
				if (lifestyles_effects_enabled == value) return;
				__pbn__lifestyles_effects_enabled = value;
				IsChanged = true;
				OnPropertyChanged(nameof(lifestyles_effects_enabled));
			}
		}
		public bool ShouldSerializelifestyles_effects_enabled() => __pbn__lifestyles_effects_enabled != null;
		public void Resetlifestyles_effects_enabled() => __pbn__lifestyles_effects_enabled = null;

		[ProtoMember(24)]
		[DefaultValue(true)]
		public bool dust_system_enabled {
			get => __pbn__dust_system_enabled ?? true;
			set {
				if (dust_system_enabled == value) return;
				__pbn__dust_system_enabled = value;
				IsChanged = true;
				OnPropertyChanged(nameof(dust_system_enabled));
			}
		}
		public bool ShouldSerializedust_system_enabled() => __pbn__dust_system_enabled != null;
		public void Resetdust_system_enabled() => __pbn__dust_system_enabled = null;

		[ProtoMember(25)]
		[DefaultValue(true)]
		public bool creature_aging_enabled {
			get => __pbn__creature_aging_enabled ?? true;
			set {
				if (creature_aging_enabled == value) return;
				__pbn__creature_aging_enabled = value;
				IsChanged = true;
				OnPropertyChanged(nameof(creature_aging_enabled));
			}
		}
		public bool ShouldSerializecreature_aging_enabled() => __pbn__creature_aging_enabled != null;
		public void Resetcreature_aging_enabled() => __pbn__creature_aging_enabled = null;

		[ProtoMember(26)]
		[DefaultValue(true)]
		public bool story_progression_effects_enabled {
			get => __pbn__story_progression_effects_enabled ?? true;
			set {
				if (story_progression_effects_enabled == value) return;
				__pbn__story_progression_effects_enabled = value;
				IsChanged = true;
				OnPropertyChanged(nameof(story_progression_effects_enabled));
			}
		}
		public bool ShouldSerializestory_progression_effects_enabled() => __pbn__story_progression_effects_enabled != null;
		public void Resetstory_progression_effects_enabled() => __pbn__story_progression_effects_enabled = null;

		/// <summary>
		/// Falls back to false, so only an assignment of true marks the object changed while the
		/// field is unset.
		/// </summary>
		[ProtoMember(27)]
		[DefaultValue(false)]
		public bool restrict_npc_werewolves {
			get => __pbn__restrict_npc_werewolves ?? false;
			set {
				if (restrict_npc_werewolves == value) return;
				__pbn__restrict_npc_werewolves = value;
				IsChanged = true;
				OnPropertyChanged(nameof(restrict_npc_werewolves));
			}
		}
		public bool ShouldSerializerestrict_npc_werewolves() => __pbn__restrict_npc_werewolves != null;
		public void Resetrestrict_npc_werewolves() => __pbn__restrict_npc_werewolves = null;

		/// <summary>
		/// Field 29 follows 27 here because 28 is already taken by show_wants above.
		/// </summary>
		[ProtoMember(29)]
		[DefaultValue(true)]
		public bool acne_enabled {
			get => __pbn__acne_enabled ?? true;
			set {
				if (acne_enabled == value) return;
				__pbn__acne_enabled = value;
				IsChanged = true;
				OnPropertyChanged(nameof(acne_enabled));
			}
		}
		public bool ShouldSerializeacne_enabled() => __pbn__acne_enabled != null;
		public void Resetacne_enabled() => __pbn__acne_enabled = null;

		[ProtoMember(30)]
		[DefaultValue(LunarCycleLength.FULL_LENGTH)]
		/// <summary> 0: TWO_DAY, 1: FOUR_DAY, 2: FULL_LENGTH, 3: DOUBLE_LENGTH, 4: TRIPLE_LENGTH </summary>
		public LunarCycleLength lunar_cycle_length {
			// Null yields FULL_LENGTH (2); assigning TWO_DAY (0) is a real change from the
			// fallback and is stored and written.
			get => __pbn__lunar_cycle_length ?? LunarCycleLength.FULL_LENGTH;
			set {
				if (lunar_cycle_length == value) return;
				__pbn__lunar_cycle_length = value;
				IsChanged = true;
				OnPropertyChanged(nameof(lunar_cycle_length));
			}
		}
		public bool ShouldSerializelunar_cycle_length() => __pbn__lunar_cycle_length != null;
		public void Resetlunar_cycle_length() => __pbn__lunar_cycle_length = null;

		[ProtoMember(31)]
		[DefaultValue(LunarPhaseLocked.NO_LUNAR_PHASE_LOCK)]
		/// <summary> 0: NEW_MOON, 1: WAXING_CRESCENT, 2: FIRST_QUARTER, 3: WAXING_GIBBOUS, 4: FULL_MOON, 5: WANING_GIBBOUS, 6: THIRD_QUARTER, 7: WANING_CRESCENT, 8: NO_LUNAR_PHASE_LOCK </summary>
		public LunarPhaseLocked lunar_phase_lock {
			// Null yields NO_LUNAR_PHASE_LOCK (8). Assigning NEW_MOON (0) differs from the
			// fallback, so it is stored and field 31 is written as 0.
			get => __pbn__lunar_phase_lock ?? LunarPhaseLocked.NO_LUNAR_PHASE_LOCK;
			set {
				if (lunar_phase_lock == value) return;
				__pbn__lunar_phase_lock = value;
				IsChanged = true;
				OnPropertyChanged(nameof(lunar_phase_lock));
			}
		}
		public bool ShouldSerializelunar_phase_lock() => __pbn__lunar_phase_lock != null;
		public void Resetlunar_phase_lock() => __pbn__lunar_phase_lock = null;

		[ProtoMember(32)]
		[DefaultValue(false)]
		public bool disable_lunar_effects {
			// Falls back to false; the flag stays off the wire until a value differing from the
			// current effective one is assigned.
			get => __pbn__disable_lunar_effects ?? false;
			set {
				if (disable_lunar_effects == value) return;
				__pbn__disable_lunar_effects = value;
				IsChanged = true;
				OnPropertyChanged(nameof(disable_lunar_effects));
			}
		}
		public bool ShouldSerializedisable_lunar_effects() => __pbn__disable_lunar_effects != null;
		public void Resetdisable_lunar_effects() => __pbn__disable_lunar_effects = null;

		[ProtoMember(33)]
		[DefaultValue(true)]
		public bool npc_relationship_autonomy_enabled {
			get => __pbn__npc_relationship_autonomy_enabled ?? true;
			set {
				if (npc_relationship_autonomy_enabled == value) return;
				__pbn__npc_relationship_autonomy_enabled = value;
				IsChanged = true;
				OnPropertyChanged(nameof(npc_relationship_autonomy_enabled));
			}
		}
		public bool ShouldSerializenpc_relationship_autonomy_enabled() => __pbn__npc_relationship_autonomy_enabled != null;
		public void Resetnpc_relationship_autonomy_enabled() => __pbn__npc_relationship_autonomy_enabled = null;

		[ProtoMember(34)]
		[DefaultValue(true)]
		public bool self_discovery_enabled {
			get => __pbn__self_discovery_enabled ?? true;
			set {
				if (self_discovery_enabled == value) return;
				__pbn__self_discovery_enabled = value;
				IsChanged = true;
				OnPropertyChanged(nameof(self_discovery_enabled));
			}
		}
		public bool ShouldSerializeself_discovery_enabled() => __pbn__self_discovery_enabled != null;
		public void Resetself_discovery_enabled() => __pbn__self_discovery_enabled = null;

		[ProtoMember(35)]
		[DefaultValue(true)]
		public bool career_lay_off_enabled {
			// Reads true when unset; Resetcareer_lay_off_enabled returns it to that state without
			// any notification.
			get => __pbn__career_lay_off_enabled ?? true;
			set {
				if (career_lay_off_enabled == value) return;
				__pbn__career_lay_off_enabled = value;
				IsChanged = true;
				OnPropertyChanged(nameof(career_lay_off_enabled));
			}
		}
		public bool ShouldSerializecareer_lay_off_enabled() => __pbn__career_lay_off_enabled != null;
		public void Resetcareer_lay_off_enabled() => __pbn__career_lay_off_enabled = null;

		[ProtoMember(36)]
		[DefaultValue(true)]
		public bool multi_unit_events_enabled {
			get => __pbn__multi_unit_events_enabled ?? true;
			set {
				if (multi_unit_events_enabled == value) return;
				__pbn__multi_unit_events_enabled = value;
				IsChanged = true;
				OnPropertyChanged(nameof(multi_unit_events_enabled));
			}
		}
		public bool ShouldSerializemulti_unit_events_enabled() => __pbn__multi_unit_events_enabled != null;
		public void Resetmulti_unit_events_enabled() => __pbn__multi_unit_events_enabled = null;

		[ProtoMember(37)]
		[DefaultValue(false)]
		public bool reset_pivotal_moments {
			// Falls back to false, like reset_lessons, and shares its rules: only assigning true
			// to an unset field stores anything.
			get => __pbn__reset_pivotal_moments ?? false;
			set {
				if (reset_pivotal_moments == value) return;
				__pbn__reset_pivotal_moments = value;
				IsChanged = true;
				OnPropertyChanged(nameof(reset_pivotal_moments));
			}
		}
		public bool ShouldSerializereset_pivotal_moments() => __pbn__reset_pivotal_moments != null;
		public void Resetreset_pivotal_moments() => __pbn__reset_pivotal_moments = null;

		[ProtoMember(38)]
		[DefaultValue(true)]
		public bool pivotal_moments_enabled {
			// Reads true when unset, independently of reset_pivotal_moments; neither setter
			// touches the other field.
			get => __pbn__pivotal_moments_enabled ?? true;
			set {
				if (pivotal_moments_enabled == value) return;
				__pbn__pivotal_moments_enabled = value;
				IsChanged = true;
				OnPropertyChanged(nameof(pivotal_moments_enabled));
			}
		}
		public bool ShouldSerializepivotal_moments_enabled() => __pbn__pivotal_moments_enabled != null;
		public void Resetpivotal_moments_enabled() => __pbn__pivotal_moments_enabled = null;

		[ProtoMember(39)]
		[DefaultValue(true)]
		public bool matchmaking_gallery_sims_enabled {
			get => __pbn__matchmaking_gallery_sims_enabled ?? true;
			set {
				if (matchmaking_gallery_sims_enabled == value) return;
				__pbn__matchmaking_gallery_sims_enabled = value;
				IsChanged = true;
				OnPropertyChanged(nameof(matchmaking_gallery_sims_enabled));
			}
		}
		public bool ShouldSerializematchmaking_gallery_sims_enabled() => __pbn__matchmaking_gallery_sims_enabled != null;
		public void Resetmatchmaking_gallery_sims_enabled() => __pbn__matchmaking_gallery_sims_enabled = null;

		[ProtoMember(40)]
		[DefaultValue(true)]
		public bool matchmaking_occult_sims_enabled {
			get => __pbn__matchmaking_occult_sims_enabled ?? true;
			set {
				if (matchmaking_occult_sims_enabled == value) return;
				__pbn__matchmaking_occult_sims_enabled = value;
				IsChanged = true;
				OnPropertyChanged(nameof(matchmaking_occult_sims_enabled));
			}
		}
		public bool ShouldSerializematchmaking_occult_sims_enabled() => __pbn__matchmaking_occult_sims_enabled != null;
		public void Resetmatchmaking_occult_sims_enabled() => __pbn__matchmaking_occult_sims_enabled = null;

		/// <summary>
		/// Field 44 is declared between fields 40 and 41. It falls back to false, unlike the two
		/// matchmaking flags before it, which fall back to true.
		/// </summary>
		[ProtoMember(44)]
		[DefaultValue(false)]
		public bool matchmaking_gallery_sims_favorites_only_enabled {
			get => __pbn__matchmaking_gallery_sims_favorites_only_enabled ?? false;
			set {
				if (matchmaking_gallery_sims_favorites_only_enabled == value) return;
				__pbn__matchmaking_gallery_sims_favorites_only_enabled = value;
				IsChanged = true;
				OnPropertyChanged(nameof(matchmaking_gallery_sims_favorites_only_enabled));
			}
		}
		public bool ShouldSerializematchmaking_gallery_sims_favorites_only_enabled() => __pbn__matchmaking_gallery_sims_favorites_only_enabled != null;
		public void Resetmatchmaking_gallery_sims_favorites_only_enabled() => __pbn__matchmaking_gallery_sims_favorites_only_enabled = null;

		/// <summary>
		/// Fields 41 to 43 follow field 44 in the class; each reads true when its backing field is
		/// null.
		/// </summary>
		[ProtoMember(41)]
		[DefaultValue(true)]
		public bool npc_autonomy_friendly_enabled {
			get => __pbn__npc_autonomy_friendly_enabled ?? true;
			set {
				if (npc_autonomy_friendly_enabled == value) return;
				__pbn__npc_autonomy_friendly_enabled = value;
				IsChanged = true;
				OnPropertyChanged(nameof(npc_autonomy_friendly_enabled));
			}
		}
		public bool ShouldSerializenpc_autonomy_friendly_enabled() => __pbn__npc_autonomy_friendly_enabled != null;
		public void Resetnpc_autonomy_friendly_enabled() => __pbn__npc_autonomy_friendly_enabled = null;

		[ProtoMember(42)]
		[DefaultValue(true)]
		public bool npc_autonomy_romantic_enabled {
			// The notification carries only this property's name, so a listener bound to a related
			// flag is not told when this one changes.
			get => __pbn__npc_autonomy_romantic_enabled ?? true;
			set {
				if (npc_autonomy_romantic_enabled == value) return;
				__pbn__npc_autonomy_romantic_enabled = value;
				IsChanged = true;
				OnPropertyChanged(nameof(npc_autonomy_romantic_enabled));
			}
		}
		public bool ShouldSerializenpc_autonomy_romantic_enabled() => __pbn__npc_autonomy_romantic_enabled != null;
		public void Resetnpc_autonomy_romantic_enabled() => __pbn__npc_autonomy_romantic_enabled = null;

		[ProtoMember(43)]
		[DefaultValue(true)]
		public bool npc_autonomy_breakups_enabled {
			get => __pbn__npc_autonomy_breakups_enabled ?? true;
			set {
				if (npc_autonomy_breakups_enabled == value) return;
				__pbn__npc_autonomy_breakups_enabled = value;
				IsChanged = true;
				OnPropertyChanged(nameof(npc_autonomy_breakups_enabled));
			}
		}
		/// <summary>
		/// As with every other member, this field is written after any assignment that passed the
		/// comparison, and it stays unwritten after Reset.
		/// </summary>
		public bool ShouldSerializenpc_autonomy_breakups_enabled() => __pbn__npc_autonomy_breakups_enabled != null;
		public void Resetnpc_autonomy_breakups_enabled() => __pbn__npc_autonomy_breakups_enabled = null;
	}
}
