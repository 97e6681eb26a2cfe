/*
 * Defines a protobuf-net message that gathers saved gameplay state: a world game time, two seeds,
 * two flags, a list of drama node ids and one sub-message per service, tagged 1 through 54. Every
 * property setter follows the same order. It compares the new value with the current one and
 * returns early if they match. Otherwise it stores the value, sets the inherited IsChanged flag
 * and calls OnPropertyChanged. Scalar members keep nullable backing fields, so an unassigned value
 * can be told apart from its default and left out when writing. Fields the contract does not map
 * are kept in an extension object.
 */
using System.ComponentModel;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence;

/// <summary>
///  ⛲ Holds all the top level persistable services.
/// </summary>
[ProtoContract]
public class GameplaySaveSlotData : ViewModelBase, IExtensible
{
    /// <summary>
    /// protobuf-net keeps fields read from the wire with no matching ProtoMember tag here, so they
    /// are written back out rather than dropped when this object is saved again.
    /// </summary>
    private IExtension __pbn__extensionData;
    /// <summary>
    /// Null means the value was never assigned or read. The getter then reports 0, and
    /// ShouldSerializeworld_game_time returns false, so the field is left out of the output.
    /// </summary>
    private ulong? __pbn__world_game_time;
    /// <summary>
    /// Reference-typed members have no separate presence flag. Null means absent, and protobuf-net
    /// writes nothing for a null member.
    /// </summary>
    private SituationSeedData _travel_situation_seed;
    private GameplayCameraData _camera_data;
    /// <summary>
    /// These three fields use the same nullable presence scheme as __pbn__world_game_time. Each has
    /// a paired ShouldSerialize and Reset method.
    /// </summary>
    private bool? __pbn__is_phone_silenced;
    private ulong? __pbn__career_choices_seed;
    private bool? __pbn__enable_autogeneration_same_sex_preference;
    /// <summary>
    /// Each service field stays null until a setter or the deserializer assigns it. Callers reading
    /// a service must allow for null when the loaded data did not contain that tag.
    /// </summary>
    private PersistableClubService _club_service;
    private PersistableDramaScheduleService _drama_schedule_service;
    private PersistableRelgraphService _relgraph_service;
    private DRASANEX.Draneto.Network.BusinessServiceData _business_service_data;
    private PersistableCallToActionService _call_to_action_service;
    /// <summary>
    /// Equality in the setter for this array is reference equality. Assigning a new array with
    /// identical contents still counts as a change. Editing elements of the current array in place
    /// never reaches the setter, so IsChanged is not set.
    /// </summary>
    private ulong[] _once_only_drama_nodes;
    private PersistableRelationshipService _relationship_service;
    private PersistableAdoptionService _adoption_service;
    private PersistableHiddenSimService _hidden_sim_service;
    private PersistableSeasonService _season_service;
    private EA.Draneto.Network.PersistableWeatherService _weather_service;
    private PersistableLotDecorationService _lot_decoration_service;
    private PersistableHolidayService _holiday_service;
    private PersistableStyleService _style_service;
    private PersistableTrendService _trend_service;
    private PersistableRabbitHoleService _rabbit_hole_service;
    private PersistableNarrativeService _narrative_service;
    private PersistableObjectLostAndFound _object_lost_and_found;
    private PersistableLandlordService _landlord_service;
    private PersistableGlobalPolicyService _global_policy_service;
    private PersistableRoommateService _roommate_service;
    private PersistableOrganizationService _organization_service;
    private PersistableCullingService _culling_service;
    private PersistableStoryProgressionService _story_progression_service;
    private PersistableStreetService _street_service;
    private PersistableRegionService _region_service;
    private PersistableLifestyleService _lifestyle_service;
    private PersistableABTestService _ab_test_service;
    private PersistableLiveEventService _live_event_service;
    private PersistableAnimalService _animal_service;
    private PersistablePurchasePickerService _purchase_picker_service;
    private PersistableCalendarService _calendar_service;
    private PersistableSocialMediaService _social_media_service;
    private PersistableGraduationService _graduation_service;
    private PersistableVenueGameService _venue_game_service;
    private PersistablePromService _prom_service;
    private PersistableFashionTrendService _fashion_trend_service;
    private PersistableLunarCycleService _lunar_cycle_service;
    private PersistableClanService _clan_service;
    private PersistableCareerService _career_service;
    private PersistableHorseCompetitionService _horse_competition_service;
    private PersistableTutorialService _tutorial_service;
    private PersistableSimSecretsService _sim_secrets_service;
    private PersistableMultiUnitEventService _multi_unit_event_service;
    private PersistableMultiUnitOwnershipService _multi_unit_ownership_service;
    private EA.Draneto.Network.TenantApplicationServicePersistence _tenant_applications_data;
    private PersistableMatchmakingService _matchmaking_service;
    private PersistableUiDialogService _ui_dialog_service;

    /// <summary>
    /// Implements IExtensible by passing the backing field by ref to Extensible.GetExtensionObject.
    /// With createIfMissing true, that call creates the extension object on first use and stores it
    /// in __pbn__extensionData.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// The setter compares against the getter, not the nullable field. Take a fresh instance with
    /// the field null, whose getter reports 0. Assigning 0 returns early, so the field stays null,
    /// IsChanged is not set and nothing is serialized. Assigning 5 stores 5 and marks the object
    /// changed.
    /// </summary>
    [ProtoMember(1)] public ulong world_game_time { get => __pbn__world_game_time.GetValueOrDefault(); set { if (world_game_time == value) { return; } __pbn__world_game_time = value; IsChanged = true; OnPropertyChanged(); } }
    /// <summary>
    /// protobuf-net calls a public ShouldSerialize{PropertyName} method by naming convention to
    /// decide whether to write the member. Here that is true only once a value has been stored.
    /// </summary>
    public bool ShouldSerializeworld_game_time() => __pbn__world_game_time.HasValue;
    /// <summary>
    /// Reset{PropertyName} is the matching protobuf-net convention. It puts the field back to null,
    /// so the member is omitted again. It sets the field directly, so it neither sets IsChanged nor
    /// calls OnPropertyChanged.
    /// </summary>
    public void Resetworld_game_time() => __pbn__world_game_time = null;
    /// <summary>
    /// object.Equals(a, b) returns true when both are the same reference or both are null.
    /// Otherwise it defers to the type's Equals, which is reference equality unless that type
    /// overrides it. Assigning null after a value clears the member, marks the object changed, and
    /// omits the member on the next write.
    /// </summary>
    [ProtoMember(2)] public SituationSeedData travel_situation_seed { get => _travel_situation_seed; set { if (Equals(_travel_situation_seed, value)) { return; } _travel_situation_seed = value; IsChanged = true; OnPropertyChanged(); } }
    /// <summary>
    /// Same setter pattern as travel_situation_seed. A replaced camera object is detected only by
    /// reference or by its type's own Equals.
    /// </summary>
    [ProtoMember(3)] public GameplayCameraData camera_data { get => _camera_data; set { if (Equals(_camera_data, value)) { return; } _camera_data = value; IsChanged = true; OnPropertyChanged(); } }
    /// <summary>
    /// The early return compares against the getter, which reports false when unset. Assigning
    /// false to an unassigned flag is a no-op and leaves it out of the output. Assigning true
    /// stores it and marks the object changed.
    /// </summary>
    [ProtoMember(4), DefaultValue(false)] public bool is_phone_silenced { get => __pbn__is_phone_silenced.GetValueOrDefault(); set { if (is_phone_silenced == value) { return; } __pbn__is_phone_silenced = value; IsChanged = true; OnPropertyChanged(); } }
    public bool ShouldSerializeis_phone_silenced() => __pbn__is_phone_silenced.HasValue;
    public void Resetis_phone_silenced() => __pbn__is_phone_silenced = null;
    /// <summary>
    /// DataFormat.FixedSize writes this ulong as a fixed 64-bit field, always 8 bytes, instead of a
    /// varint. A varint would take 1 byte for small values and up to 10 for the largest. Changing
    /// the format alters the wire type, so data written one way will not read back the other way.
    /// </summary>
    [ProtoMember(5, DataFormat = DataFormat.FixedSize)] public ulong career_choices_seed { get => __pbn__career_choices_seed.GetValueOrDefault(); set { if (career_choices_seed == value) { return; } __pbn__career_choices_seed = value; IsChanged = true; OnPropertyChanged(); } }
    public bool ShouldSerializecareer_choices_seed() => __pbn__career_choices_seed.HasValue;
    public void Resetcareer_choices_seed() => __pbn__career_choices_seed = null;
    /// <summary>
    /// Same nullable presence scheme as is_phone_silenced. Only an explicit true, or a false that
    /// replaces a stored true, is kept as present.
    /// </summary>
    [ProtoMember(6), DefaultValue(false)] public bool enable_autogeneration_same_sex_preference { get => __pbn__enable_autogeneration_same_sex_preference.GetValueOrDefault(); set { if (enable_autogeneration_same_sex_preference == value) { return; } __pbn__enable_autogeneration_same_sex_preference = value; IsChanged = true; OnPropertyChanged(); } }
    public bool ShouldSerializeenable_autogeneration_same_sex_preference() => __pbn__enable_autogeneration_same_sex_preference.HasValue;
    public void Resetenable_autogeneration_same_sex_preference() => __pbn__enable_autogeneration_same_sex_preference = null;
    /// <summary>
    /// Tags 7 onward are the service sub-messages. The tag number, not the property name or
    /// declaration order, identifies each member on the wire. Renumbering or reusing a tag changes
    /// how previously written data is read back.
    /// </summary>
    [ProtoMember(7)] public PersistableClubService club_service { get => _club_service; set { if (Equals(_club_service, value)) { return; } _club_service = value; IsChanged = true; OnPropertyChanged(); } }
    [ProtoMember(8)] public PersistableDramaScheduleService drama_schedule_service { get => _drama_schedule_service; set { if (Equals(_drama_schedule_service, value)) { return; } _drama_schedule_service = value; IsChanged = true; OnPropertyChanged(); } }
    [ProtoMember(9)] public PersistableRelgraphService relgraph_service { get => _relgraph_service; set { if (Equals(_relgraph_service, value)) { return; } _relgraph_service = value; IsChanged = true; OnPropertyChanged(); } }
    /// <summary>
    /// Declared with a fully qualified type from a different namespace root than the other
    /// services. The setter and serialization pattern are otherwise identical.
    /// </summary>
    [ProtoMember(10)] public DRASANEX.Draneto.Network.BusinessServiceData business_service_data { get => _business_service_data; set { if (Equals(_business_service_data, value)) { return; } _business_service_data = value; IsChanged = true; OnPropertyChanged(); } }
    [ProtoMember(11)] public PersistableCallToActionService call_to_action_service { get => _call_to_action_service; set { if (Equals(_call_to_action_service, value)) { return; } _call_to_action_service = value; IsChanged = true; OnPropertyChanged(); } }
    /// <summary>
    /// FixedSize applies to each element, so every id is written as 8 bytes. A null array writes
    /// nothing. After reading, an absent tag leaves this null rather than an empty array.
    /// </summary>
    [ProtoMember(12, DataFormat = DataFormat.FixedSize)] public ulong[] once_only_drama_nodes { get => _once_only_drama_nodes; set { if (Equals(_once_only_drama_nodes, value)) { return; } _once_only_drama_nodes = value; IsChanged = true; OnPropertyChanged(); } }
    [ProtoMember(13)] public PersistableRelationshipService relationship_service { get => _relationship_service; set { if (Equals(_relationship_service, value)) { return; } _relationship_service = value; IsChanged = true; OnPropertyChanged(); } }
    [ProtoMember(14)] public PersistableAdoptionService adoption_service { get => _adoption_service; set { if (Equals(_adoption_service, value)) { return; } _adoption_service = value; IsChanged = true; OnPropertyChanged(); } }
    [ProtoMember(15)] public PersistableHiddenSimService hidden_sim_service { get => _hidden_sim_service; set { if (Equals(_hidden_sim_service, value)) { return; } _hidden_sim_service = value; IsChanged = true; OnPropertyChanged(); } }
    [ProtoMember(16)] public PersistableSeasonService season_service { get => _season_service; set { if (Equals(_season_service, value)) { return; } _season_service = value; IsChanged = true; OnPropertyChanged(); } }
    /// <summary>
    /// Fully qualified to name the EA.Draneto.Network type explicitly. Its tag 17 follows the same
    /// sub-message rules as the neighbouring services.
    /// </summary>
    [ProtoMember(17)] public EA.Draneto.Network.PersistableWeatherService weather_service { get => _weather_service; set { if (Equals(_weather_service, value)) { return; } _weather_service = value; IsChanged = true; OnPropertyChanged(); } }
    [ProtoMember(18)] public PersistableLotDecorationService lot_decoration_service { get => _lot_decoration_service; set { if (Equals(_lot_decoration_service, value)) { return; } _lot_decoration_service = value; IsChanged = true; OnPropertyChanged(); } }
    [ProtoMember(19)] public PersistableHolidayService holiday_service { get => _holiday_service; set { if (Equals(_holiday_service, value)) { return; } _holiday_service = value; IsChanged = true; OnPropertyChanged(); } }
    [ProtoMember(20)] public PersistableStyleService style_service { get => _style_service; set { if (Equals(_style_service, value)) { return; } _style_service = value; IsChanged = true; OnPropertyChanged(); } }
    [ProtoMember(21)] public PersistableTrendService trend_service { get => _trend_service; set { if (Equals(_trend_service, value)) { return; } _trend_service = value; IsChanged = true; OnPropertyChanged(); } }
    [ProtoMember(22)] public PersistableRabbitHoleService rabbit_hole_service { get => _rabbit_hole_service; set { if (Equals(_rabbit_hole_service, value)) { return; } _rabbit_hole_service = value; IsChanged = true; OnPropertyChanged(); } }
    [ProtoMember(23)] public PersistableNarrativeService narrative_service { get => _narrative_service; set { if (Equals(_narrative_service, value)) { return; } _narrative_service = value; IsChanged = true; OnPropertyChanged(); } }
    /// <summary>
    /// Follows the same pattern as the services although the type name lacks the Service suffix.
    /// Tag 24 is its identity on the wire.
    /// </summary>
    [ProtoMember(24)] public PersistableObjectLostAndFound object_lost_and_found { get => _object_lost_and_found; set { if (Equals(_object_lost_and_found, value)) { return; } _object_lost_and_found = value; IsChanged = true; OnPropertyChanged(); } }
    [ProtoMember(25)] public PersistableLandlordService landlord_service { get => _landlord_service; set { if (Equals(_landlord_service, value)) { return; } _landlord_service = value; IsChanged = true; OnPropertyChanged(); } }
    [ProtoMember(26)] public PersistableGlobalPolicyService global_policy_service { get => _global_policy_service; set { if (Equals(_global_policy_service, value)) { return; } _global_policy_service = value; IsChanged = true; OnPropertyChanged(); } }
    [ProtoMember(27)] public PersistableRoommateService roommate_service { get => _roommate_service; set { if (Equals(_roommate_service, value)) { return; } _roommate_service = value; IsChanged = true; OnPropertyChanged(); } }
    [ProtoMember(28)] public PersistableOrganizationService organization_service { get => _organization_service; set { if (Equals(_organization_service, value)) { return; } _organization_service = value; IsChanged = true; OnPropertyChanged(); } }
    [ProtoMember(29)] public PersistableCullingService culling_service { get => _culling_service; set { if (Equals(_culling_service, value)) { return; } _culling_service = value; IsChanged = true; OnPropertyChanged(); } }
    [ProtoMember(30)] public PersistableStoryProgressionService story_progression_service { get => _story_progression_service; set { if (Equals(_story_progression_service, value)) { return; } _story_progression_service = value; IsChanged = true; OnPropertyChanged(); } }
    [ProtoMember(31)] public PersistableStreetService street_service { get => _street_service; set { if (Equals(_street_service, value)) { return; } _street_service = value; IsChanged = true; OnPropertyChanged(); } }
    [ProtoMember(32)] public PersistableRegionService region_service { get => _region_service; set { if (Equals(_region_service, value)) { return; } _region_service = value; IsChanged = true; OnPropertyChanged(); } }
    [ProtoMember(33)] public PersistableLifestyleService lifestyle_service { get => _lifestyle_service; set { if (Equals(_lifestyle_service, value)) { return; } _lifestyle_service = value; IsChanged = true; OnPropertyChanged(); } }
    /// <summary>
    /// The object.Equals check means that swapping in a new instance that compares equal, if the
    /// type overrides Equals, does not mark this object changed.
    /// </summary>
    [ProtoMember(34)] public PersistableABTestService ab_test_service { get => _ab_test_service; set { if (Equals(_ab_test_service, value)) { return; } _ab_test_service = value; IsChanged = true; OnPropertyChanged(); } }
    [ProtoMember(35)] public PersistableLiveEventService live_event_service { get => _live_event_service; set { if (Equals(_live_event_service, value)) { return; } _live_event_service = value; IsChanged = true; OnPropertyChanged(); } }
    [ProtoMember(36)] public PersistableAnimalService animal_service { get => _animal_service; set { if (Equals(_animal_service, value)) { return; } _animal_service = value; IsChanged = true; OnPropertyChanged(); } }
    [ProtoMember(37)] public PersistablePurchasePickerService purchase_picker_service { get => _purchase_picker_service; set { if (Equals(_purchase_picker_service, value)) { return; } _purchase_picker_service = value; IsChanged = true; OnPropertyChanged(); } }
    [ProtoMember(38)] public PersistableCalendarService calendar_service { get => _calendar_service; set { if (Equals(_calendar_service, value)) { return; } _calendar_service = value; IsChanged = true; OnPropertyChanged(); } }
    [ProtoMember(39)] public PersistableSocialMediaService social_media_service { get => _social_media_service; set { if (Equals(_social_media_service, value)) { return; } _social_media_service = value; IsChanged = true; OnPropertyChanged(); } }
    [ProtoMember(40)] public PersistableGraduationService graduation_service { get => _graduation_service; set { if (Equals(_graduation_service, value)) { return; } _graduation_service = value; IsChanged = true; OnPropertyChanged(); } }
    [ProtoMember(41)] public PersistableVenueGameService venue_game_service { get => _venue_game_service; set { if (Equals(_venue_game_service, value)) { return; } _venue_game_service = value; IsChanged = true; OnPropertyChanged(); } }
    [ProtoMember(42)] public PersistablePromService prom_service { get => _prom_service; set { if (Equals(_prom_service, value)) { return; } _prom_service = value; IsChanged = true; OnPropertyChanged(); } }
    [ProtoMember(43)] public PersistableFashionTrendService fashion_trend_service { get => _fashion_trend_service; set { if (Equals(_fashion_trend_service, value)) { return; } _fashion_trend_service = value; IsChanged = true; OnPropertyChanged(); } }
    [ProtoMember(44)] public PersistableLunarCycleService lunar_cycle_service { get => _lunar_cycle_service; set { if (Equals(_lunar_cycle_service, value)) { return; } _lunar_cycle_service = value; IsChanged = true; OnPropertyChanged(); } }
    [ProtoMember(45)] public PersistableClanService clan_service { get => _clan_service; set { if (Equals(_clan_service, value)) { return; } _clan_service = value; IsChanged = true; OnPropertyChanged(); } }
    [ProtoMember(46)] public PersistableCareerService career_service { get => _career_service; set { if (Equals(_career_service, value)) { return; } _career_service = value; IsChanged = true; OnPropertyChanged(); } }
    [ProtoMember(47)] public PersistableHorseCompetitionService horse_competition_service { get => _horse_competition_service; set { if (Equals(_horse_competition_service, value)) { return; } _horse_competition_service = value; IsChanged = true; OnPropertyChanged(); } }
    [ProtoMember(48)] public PersistableTutorialService tutorial_service { get => _tutorial_service; set { if (Equals(_tutorial_service, value)) { return; } _tutorial_service = value; IsChanged = true; OnPropertyChanged(); } }
    [ProtoMember(49)] public PersistableSimSecretsService sim_secrets_service { get => _sim_secrets_service; set { if (Equals(_sim_secrets_service, value)) { return; } _sim_secrets_service = value; IsChanged = true; OnPropertyChanged(); } }
    [ProtoMember(50)] public PersistableMultiUnitEventService multi_unit_event_service { get => _multi_unit_event_service; set { if (Equals(_multi_unit_event_service, value)) { return; } _multi_unit_event_service = value; IsChanged = true; OnPropertyChanged(); } }
    [ProtoMember(51)] public PersistableMultiUnitOwnershipService multi_unit_ownership_service { get => _multi_unit_ownership_service; set { if (Equals(_multi_unit_ownership_service, value)) { return; } _multi_unit_ownership_service = value; IsChanged = true; OnPropertyChanged(); } }
    /// <summary>
    /// Fully qualified type, like weather_service. It is stored at tag 52 under the same
    /// null-means-absent rule.
    /// </summary>
    [ProtoMember(52)] public EA.Draneto.Network.TenantApplicationServicePersistence tenant_applications_data { get => _tenant_applications_data; set { if (Equals(_tenant_applications_data, value)) { return; } _tenant_applications_data = value; IsChanged = true; OnPropertyChanged(); } }
    [ProtoMember(53)] public PersistableMatchmakingService matchmaking_service { get => _matchmaking_service; set { if (Equals(_matchmaking_service, value)) { return; } _matchmaking_service = value; IsChanged = true; OnPropertyChanged(); } }
    /// <summary>
    /// Tag 54 is the highest in use. A new member needs a tag not already taken, and a new backing
    /// field following the same compare, store, IsChanged and OnPropertyChanged order to keep
    /// change tracking consistent.
    /// </summary>
    [ProtoMember(54)] public PersistableUiDialogService ui_dialog_service { get => _ui_dialog_service; set { if (Equals(_ui_dialog_service, value)) { return; } _ui_dialog_service = value; IsChanged = true; OnPropertyChanged(); } }
}
