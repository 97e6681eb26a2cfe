/*
 * Defines protobuf-net message contracts for situations that also serve as view models: a batch of
 * situation ids with per-entry details, a batch of full situation records, and a job assignment
 * list. Every property setter compares the new value with the current one and, only when they
 * differ, stores it, sets IsChanged and raises OnPropertyChanged. Required scalars use plain
 * backing fields, optional scalars use a nullable field with a ShouldSerialize/Reset pair, and
 * repeated messages are get-only lists filled in place. SituationDataBatch holds SituationData,
 * which nests SituationJobData, SituationLevelReward and SituationStyleData, and
 * SituationStyleData nests the attire color and style entries. Each class keeps fields it has no
 * member for in its IExtensible extension store.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;

namespace EA.Draneto.Network
{
    /// <summary>
    /// Carries one session id plus several independent repeated fields; the class never checks that
    /// these arrays and lists have matching lengths, so any pairing by index is up to the code that
    /// fills and reads them.
    /// </summary>
    [ProtoContract]
    public class SituationIDBatch : ViewModelBase, IExtensible
    {
        /// <summary>
        /// Holds wire fields that have no ProtoMember here, so data read and written again keeps
        /// them; it stays null until protobuf-net asks for it with createIfMissing set.
        /// </summary>
        private IExtension __pbn__extensionData;
        private uint _situation_session_id;
        private ulong[] _situation_resource_id;
        private uint[] _category_id;
        private ulong[] _mtx_id;
        private int[] _highest_medal_earned;
        private bool[] _allow_user_facing_goals;
        private bool[] _new_entry;

        /// <summary>
        /// Explicit interface implementation, so protobuf-net can reach the extension store without
        /// it appearing on the public surface.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// IsRequired makes protobuf-net write field 1 even when the value is 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public uint situation_session_id { get { return _situation_session_id; } set { if (_situation_session_id == value) { return; } _situation_session_id = value; IsChanged = true; OnPropertyChanged(); } }

        /// <summary>
        /// Arrays are compared with object.Equals, which for arrays is reference equality:
        /// assigning a new array with identical contents still sets IsChanged and notifies, while
        /// changing an element in place does neither.
        /// </summary>
        [ProtoMember(2)]
        public ulong[] situation_resource_id { get { return _situation_resource_id; } set { if (Equals(_situation_resource_id, value)) { return; } _situation_resource_id = value; IsChanged = true; OnPropertyChanged(); } }

        /// <summary>
        /// Get-only and created once, so protobuf-net adds items to this instance; adding or
        /// removing items goes through the list itself and neither sets IsChanged nor raises a
        /// property notification.
        /// </summary>
        [ProtoMember(3)]
        public List<LocalizedString> situation_name { get; } = new List<LocalizedString>();
        [ProtoMember(4)]
        public uint[] category_id { get { return _category_id; } set { if (Equals(_category_id, value)) { return; } _category_id = value; IsChanged = true; OnPropertyChanged(); } }

        /// <summary>
        /// FixedSize writes each ulong as eight bytes instead of a varint, so a value of 1 costs
        /// eight bytes rather than one, and a value near the top of the range costs eight rather
        /// than ten.
        /// </summary>
        [ProtoMember(5, DataFormat = DataFormat.FixedSize)]
        public ulong[] mtx_id { get { return _mtx_id; } set { if (Equals(_mtx_id, value)) { return; } _mtx_id = value; IsChanged = true; OnPropertyChanged(); } }

        [ProtoMember(6)]
        public int[] highest_medal_earned { get { return _highest_medal_earned; } set { if (Equals(_highest_medal_earned, value)) { return; } _highest_medal_earned = value; IsChanged = true; OnPropertyChanged(); } }

        /// <summary>
        /// Declared before tag 7, but the tag number, not the declaration position, identifies the
        /// field on the wire; renumbering any member makes already encoded data read into the wrong
        /// property.
        /// </summary>
        [ProtoMember(8)]
        public List<LocalizedString> tooltip { get; } = new List<LocalizedString>();
        /// <summary>
        /// The getter reports false while unset and the setter compares against that reported
        /// value, so assigning false to an unset field returns early, leaves the backing field null
        /// and keeps the field off the wire.
        /// </summary>
        [ProtoMember(7)]
        public bool scoring_enabled { get { return __pbn__scoring_enabled ?? false; } set { if (scoring_enabled == value) { return; } __pbn__scoring_enabled = value; IsChanged = true; OnPropertyChanged(); } }
        /// <summary>
        /// protobuf-net calls this to decide whether to write field 7; after setting true and then
        /// false the backing field holds false, not null, so false is written explicitly.
        /// </summary>
        public bool ShouldSerializescoring_enabled() => __pbn__scoring_enabled != null;
        /// <summary>
        /// Clears the value without setting IsChanged or raising OnPropertyChanged, so bindings are
        /// not told even when the reported value drops from true to false.
        /// </summary>
        public void Resetscoring_enabled() => __pbn__scoring_enabled = null;
        private bool? __pbn__scoring_enabled;

        [ProtoMember(9)]
        public bool[] allow_user_facing_goals { get { return _allow_user_facing_goals; } set { if (Equals(_allow_user_facing_goals, value)) { return; } _allow_user_facing_goals = value; IsChanged = true; OnPropertyChanged(); } }

        [ProtoMember(10)]
        public List<ResourceKey> medal_icon_override { get; } = new List<ResourceKey>();
        [ProtoMember(11)]
        public List<LocalizedString> scoring_lock_reason { get; } = new List<LocalizedString>();
        [ProtoMember(12)]
        public bool[] new_entry { get { return _new_entry; } set { if (Equals(_new_entry, value)) { return; } _new_entry = value; IsChanged = true; OnPropertyChanged(); } }

    }

    /// <summary>
    /// Pairs a session id with full SituationData records; the list is filled in place like the
    /// other repeated fields.
    /// </summary>
    [ProtoContract]
    public class SituationDataBatch : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private uint _situation_session_id;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1, IsRequired = true)]
        public uint situation_session_id { get { return _situation_session_id; } set { if (_situation_session_id == value) { return; } _situation_session_id = value; IsChanged = true; OnPropertyChanged(); } }

        [ProtoMember(2)]
        public List<SituationData> situations { get; } = new List<SituationData>();
    }

    /// <summary>
    /// One selectable color entry: an optional numeric tag, a localized name and an optional string
    /// value.
    /// </summary>
    [ProtoContract]
    public class SituationGuestAttireColor : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private LocalizedString _color_name;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Unset reads as 0 and the setter compares against that, so assigning 0 to an unset tag
        /// changes nothing and it stays unserialized.
        /// </summary>
        [ProtoMember(1)]
        public ulong color_tag { get { return __pbn__color_tag ?? 0UL; } set { if (color_tag == value) { return; } __pbn__color_tag = value; IsChanged = true; OnPropertyChanged(); } }
        public bool ShouldSerializecolor_tag() => __pbn__color_tag != null;
        public void Resetcolor_tag() => __pbn__color_tag = null;
        private ulong? __pbn__color_tag;

        [ProtoMember(2)]
        public LocalizedString color_name { get { return _color_name; } set { if (Equals(_color_name, value)) { return; } _color_name = value; IsChanged = true; OnPropertyChanged(); } }

        /// <summary>
        /// Unlike the numeric optionals, the setter compares with the raw backing field using
        /// ordinal comparison: assigning "" to an unset value stores it, sets IsChanged and makes
        /// ShouldSerializecolor_value return true; assigning null after a value reads back as ""
        /// and stops it being written.
        /// </summary>
        [ProtoMember(3)]
        [System.ComponentModel.DefaultValue("")]
        public string color_value { get { return __pbn__color_value ?? ""; } set { if (string.Equals(__pbn__color_value, value, System.StringComparison.Ordinal)) { return; } __pbn__color_value = value; IsChanged = true; OnPropertyChanged(); } }
        public bool ShouldSerializecolor_value() => __pbn__color_value != null;
        public void Resetcolor_value() => __pbn__color_value = null;
        private string __pbn__color_value;

    }

    /// <summary>
    /// Same shape as the color entry but without a value field: an optional tag and a localized
    /// name.
    /// </summary>
    [ProtoContract]
    public class SituationGuestAttireStyle : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private LocalizedString _style_name;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Unset and 0 read the same; only ShouldSerializestyle_tag tells them apart.
        /// </summary>
        [ProtoMember(1)]
        public ulong style_tag { get { return __pbn__style_tag ?? 0UL; } set { if (style_tag == value) { return; } __pbn__style_tag = value; IsChanged = true; OnPropertyChanged(); } }
        public bool ShouldSerializestyle_tag() => __pbn__style_tag != null;
        public void Resetstyle_tag() => __pbn__style_tag = null;
        private ulong? __pbn__style_tag;

        [ProtoMember(2)]
        public LocalizedString style_name { get { return _style_name; } set { if (Equals(_style_name, value)) { return; } _style_name = value; IsChanged = true; OnPropertyChanged(); } }

    }

    /// <summary>
    /// Groups the attire color and style choices with the tooltip, icon and label resources shown
    /// for the special object and edit options.
    /// </summary>
    [ProtoContract]
    public class SituationStyleData : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        /// <summary>
        /// Reference-typed members are compared with object.Equals, so whether an equal copy counts
        /// as a change depends on how LocalizedString and ResourceKey define Equals.
        /// </summary>
        private LocalizedString _special_object_help_tooltip;
        private ResourceKey _no_special_object_icon;
        private LocalizedString _no_special_object_label;
        private ResourceKey _cas_edit_no_sim_icon;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Filled in place; the order of entries is kept as read from the wire.
        /// </summary>
        [ProtoMember(1)]
        public List<SituationGuestAttireColor> guest_attire_colors { get; } = new List<SituationGuestAttireColor>();
        [ProtoMember(2)]
        public List<SituationGuestAttireStyle> guest_attire_styles { get; } = new List<SituationGuestAttireStyle>();
        [ProtoMember(3)]
        public LocalizedString special_object_help_tooltip { get { return _special_object_help_tooltip; } set { if (Equals(_special_object_help_tooltip, value)) { return; } _special_object_help_tooltip = value; IsChanged = true; OnPropertyChanged(); } }

        [ProtoMember(4)]
        public ResourceKey no_special_object_icon { get { return _no_special_object_icon; } set { if (Equals(_no_special_object_icon, value)) { return; } _no_special_object_icon = value; IsChanged = true; OnPropertyChanged(); } }

        [ProtoMember(5)]
        public LocalizedString no_special_object_label { get { return _no_special_object_label; } set { if (Equals(_no_special_object_label, value)) { return; } _no_special_object_label = value; IsChanged = true; OnPropertyChanged(); } }

        /// <summary>
        /// Optional ulong: unset reads as 0, and assigning 0 while unset leaves it unset and
        /// unwritten.
        /// </summary>
        [ProtoMember(6)]
        public ulong cas_edit_job_id { get { return __pbn__cas_edit_job_id ?? 0UL; } set { if (cas_edit_job_id == value) { return; } __pbn__cas_edit_job_id = value; IsChanged = true; OnPropertyChanged(); } }
        public bool ShouldSerializecas_edit_job_id() => __pbn__cas_edit_job_id != null;
        public void Resetcas_edit_job_id() => __pbn__cas_edit_job_id = null;
        private ulong? __pbn__cas_edit_job_id;

        /// <summary>
        /// Optional uint with the same unset-versus-zero rule as cas_edit_job_id.
        /// </summary>
        [ProtoMember(7)]
        public uint cas_edit_outfit_category { get { return __pbn__cas_edit_outfit_category ?? 0U; } set { if (cas_edit_outfit_category == value) { return; } __pbn__cas_edit_outfit_category = value; IsChanged = true; OnPropertyChanged(); } }
        public bool ShouldSerializecas_edit_outfit_category() => __pbn__cas_edit_outfit_category != null;
        public void Resetcas_edit_outfit_category() => __pbn__cas_edit_outfit_category = null;
        private uint? __pbn__cas_edit_outfit_category;

        [ProtoMember(8)]
        public ResourceKey cas_edit_no_sim_icon { get { return _cas_edit_no_sim_icon; } set { if (Equals(_cas_edit_no_sim_icon, value)) { return; } _cas_edit_no_sim_icon = value; IsChanged = true; OnPropertyChanged(); } }

    }

    /// <summary>
    /// One situation's full record: three required fields, nested jobs, rewards and style data, and
    /// several activity id arrays with optional counts.
    /// </summary>
    [ProtoContract]
    public class SituationData : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        /// <summary>
        /// Field 1 is required, so protobuf-net writes it on every serialization.
        /// </summary>
        private IconInfo _icon_info;
        private uint _cost;
        private uint _max_participants;
        private ulong[] _available_activity_ids;
        private ulong[] _required_activity_ids;
        private SituationStyleData _style_data;
        private LocalizedString _activities_disabled_tooltip;
        private ulong[] _randomizable_activity_ids;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1, IsRequired = true)]
        public IconInfo icon_info { get { return _icon_info; } set { if (Equals(_icon_info, value)) { return; } _icon_info = value; IsChanged = true; OnPropertyChanged(); } }

        /// <summary>
        /// Required, so 0 is still written rather than omitted.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public uint cost { get { return _cost; } set { if (_cost == value) { return; } _cost = value; IsChanged = true; OnPropertyChanged(); } }

        [ProtoMember(3, IsRequired = true)]
        public uint max_participants { get { return _max_participants; } set { if (_max_participants == value) { return; } _max_participants = value; IsChanged = true; OnPropertyChanged(); } }

        /// <summary>
        /// Reward tiers as read from the wire; nothing here sorts them by level or rejects
        /// duplicate levels.
        /// </summary>
        [ProtoMember(4)]
        public List<SituationLevelReward> rewards { get; } = new List<SituationLevelReward>();
        [ProtoMember(5)]
        public List<SituationJobData> jobs { get; } = new List<SituationJobData>();
        /// <summary>
        /// The three activity id arrays follow the reference-equality rule described for
        /// situation_resource_id: replace the array to signal a change.
        /// </summary>
        [ProtoMember(6)]
        public ulong[] available_activity_ids { get { return _available_activity_ids; } set { if (Equals(_available_activity_ids, value)) { return; } _available_activity_ids = value; IsChanged = true; OnPropertyChanged(); } }

        [ProtoMember(7)]
        public ulong[] required_activity_ids { get { return _required_activity_ids; } set { if (Equals(_required_activity_ids, value)) { return; } _required_activity_ids = value; IsChanged = true; OnPropertyChanged(); } }

        /// <summary>
        /// A nested message; replacing the instance notifies, but edits inside it raise
        /// notifications on that instance only.
        /// </summary>
        [ProtoMember(8)]
        public SituationStyleData style_data { get { return _style_data; } set { if (Equals(_style_data, value)) { return; } _style_data = value; IsChanged = true; OnPropertyChanged(); } }

        /// <summary>
        /// Unset reads as 0; the setter's early return means an explicit 0 is never stored over an
        /// unset value, so it is not written.
        /// </summary>
        [ProtoMember(9)]
        public uint minimum_activities { get { return __pbn__minimum_activities ?? 0U; } set { if (minimum_activities == value) { return; } __pbn__minimum_activities = value; IsChanged = true; OnPropertyChanged(); } }
        public bool ShouldSerializeminimum_activities() => __pbn__minimum_activities != null;
        public void Resetminimum_activities() => __pbn__minimum_activities = null;
        private uint? __pbn__minimum_activities;

        [ProtoMember(10)]
        public LocalizedString activities_disabled_tooltip { get { return _activities_disabled_tooltip; } set { if (Equals(_activities_disabled_tooltip, value)) { return; } _activities_disabled_tooltip = value; IsChanged = true; OnPropertyChanged(); } }

        /// <summary>
        /// Get-only list of localized strings, filled in place like rewards and jobs.
        /// </summary>
        [ProtoMember(11)]
        public List<LocalizedString> challenge_reward_override { get; } = new List<LocalizedString>();
        /// <summary>
        /// Optional bool whose unset state reads as false; ShouldSerializeactivity_goal_situation
        /// is true only after a value has been stored.
        /// </summary>
        [ProtoMember(12)]
        public bool activity_goal_situation { get { return __pbn__activity_goal_situation ?? false; } set { if (activity_goal_situation == value) { return; } __pbn__activity_goal_situation = value; IsChanged = true; OnPropertyChanged(); } }
        public bool ShouldSerializeactivity_goal_situation() => __pbn__activity_goal_situation != null;
        public void Resetactivity_goal_situation() => __pbn__activity_goal_situation = null;
        private bool? __pbn__activity_goal_situation;

        [ProtoMember(13)]
        public ulong[] randomizable_activity_ids { get { return _randomizable_activity_ids; } set { if (Equals(_randomizable_activity_ids, value)) { return; } _randomizable_activity_ids = value; IsChanged = true; OnPropertyChanged(); } }

        /// <summary>
        /// Optional count read as 0 when unset; nothing here relates it to the length of
        /// randomizable_activity_ids.
        /// </summary>
        [ProtoMember(14)]
        public uint num_randomized { get { return __pbn__num_randomized ?? 0U; } set { if (num_randomized == value) { return; } __pbn__num_randomized = value; IsChanged = true; OnPropertyChanged(); } }
        public bool ShouldSerializenum_randomized() => __pbn__num_randomized != null;
        public void Resetnum_randomized() => __pbn__num_randomized = null;
        private uint? __pbn__num_randomized;

    }

    /// <summary>
    /// One job slot in a situation: five required fields, an optional hire cost and guest flag, and
    /// a help tooltip.
    /// </summary>
    [ProtoContract]
    public class SituationJobData : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong _job_resource_id;
        private IconInfo _icon_info;
        private bool _is_hireable;
        private uint _min_required;
        private uint _max_allowed;
        private LocalizedString _help_tooltip;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1, IsRequired = true)]
        public ulong job_resource_id { get { return _job_resource_id; } set { if (_job_resource_id == value) { return; } _job_resource_id = value; IsChanged = true; OnPropertyChanged(); } }

        [ProtoMember(2, IsRequired = true)]
        public IconInfo icon_info { get { return _icon_info; } set { if (Equals(_icon_info, value)) { return; } _icon_info = value; IsChanged = true; OnPropertyChanged(); } }

        /// <summary>
        /// Required bool, so false is written explicitly every time.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public bool is_hireable { get { return _is_hireable; } set { if (_is_hireable == value) { return; } _is_hireable = value; IsChanged = true; OnPropertyChanged(); } }

        /// <summary>
        /// min_required and max_allowed are independent fields; the class does not check that the
        /// minimum is at most the maximum.
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        public uint min_required { get { return _min_required; } set { if (_min_required == value) { return; } _min_required = value; IsChanged = true; OnPropertyChanged(); } }

        [ProtoMember(5, IsRequired = true)]
        public uint max_allowed { get { return _max_allowed; } set { if (_max_allowed == value) { return; } _max_allowed = value; IsChanged = true; OnPropertyChanged(); } }

        /// <summary>
        /// Unset reads as 0, so a free job and an unset cost look alike through the getter;
        /// ShouldSerializehire_cost distinguishes them.
        /// </summary>
        [ProtoMember(6)]
        public uint hire_cost { get { return __pbn__hire_cost ?? 0U; } set { if (hire_cost == value) { return; } __pbn__hire_cost = value; IsChanged = true; OnPropertyChanged(); } }
        public bool ShouldSerializehire_cost() => __pbn__hire_cost != null;
        public void Resethire_cost() => __pbn__hire_cost = null;
        private uint? __pbn__hire_cost;

        [ProtoMember(7)]
        public LocalizedString help_tooltip { get { return _help_tooltip; } set { if (Equals(_help_tooltip, value)) { return; } _help_tooltip = value; IsChanged = true; OnPropertyChanged(); } }

        /// <summary>
        /// Optional flag with false as its unset value.
        /// </summary>
        [ProtoMember(8)]
        public bool is_guest { get { return __pbn__is_guest ?? false; } set { if (is_guest == value) { return; } __pbn__is_guest = value; IsChanged = true; OnPropertyChanged(); } }
        public bool ShouldSerializeis_guest() => __pbn__is_guest != null;
        public void Resetis_guest() => __pbn__is_guest = null;
        private bool? __pbn__is_guest;

    }

    /// <summary>
    /// A reward tier: a required level and its localized display names.
    /// </summary>
    [ProtoContract]
    public class SituationLevelReward : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private uint _level;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Required, so level 0 is still written.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public uint level { get { return _level; } set { if (_level == value) { return; } _level = value; IsChanged = true; OnPropertyChanged(); } }

        [ProtoMember(2)]
        public List<LocalizedString> display_name { get; } = new List<LocalizedString>();
    }

    /// <summary>
    /// Assigns sims to jobs in one session using two separate id arrays; the class does not check
    /// their lengths match.
    /// </summary>
    [ProtoContract]
    public class SituationAssignJob : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private uint _situation_session_id;
        private ulong[] _sim_ids;
        private ulong[] _job_resource_ids;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1, IsRequired = true)]
        public uint situation_session_id { get { return _situation_session_id; } set { if (_situation_session_id == value) { return; } _situation_session_id = value; IsChanged = true; OnPropertyChanged(); } }

        /// <summary>
        /// FixedSize here encodes each sim id as eight bytes, while job_resource_ids below uses the
        /// default varint encoding, so the two arrays are encoded differently on the wire.
        /// </summary>
        [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
        public ulong[] sim_ids { get { return _sim_ids; } set { if (Equals(_sim_ids, value)) { return; } _sim_ids = value; IsChanged = true; OnPropertyChanged(); } }

        /// <summary>
        /// Varint encoding: small ids take fewer bytes, and values above 2^63 take ten.
        /// </summary>
        [ProtoMember(3)]
        public ulong[] job_resource_ids { get { return _job_resource_ids; } set { if (Equals(_job_resource_ids, value)) { return; } _job_resource_ids = value; IsChanged = true; OnPropertyChanged(); } }

    }
}
