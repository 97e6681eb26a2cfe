/*
 * Defines protobuf-net message contracts for situation events: a situation starting, a sim joining
 * or leaving, and a score update. Each one is also a bindable view model. Every setter returns
 * early on an unchanged value; otherwise it stores the value, sets IsChanged and raises
 * OnPropertyChanged with the member's name, so edits reach the UI and mark the object dirty.
 * Optional scalars live in nullable backing fields, where ShouldSerialize methods tell
 * protobuf-net whether to write them and Reset methods clear them. Fields read with tags a class
 * does not map are kept in that class's extension data.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
  /// <summary>
  /// Start message for a situation, using tags 1 to 30. Collections are exposed only through
  /// getters over readonly lists, so protobuf-net fills them in place while deserializing. Adding
  /// or removing items raises no change notification and leaves IsChanged untouched.
  /// </summary>
  [ProtoContract()]
  public class SituationStart : ViewModelBase, IExtensible
  {
    /// <summary>
    /// Holds wire fields whose tags this contract does not map; it stays null until protobuf-net
    /// asks for it with createIfMissing set to true.
    /// </summary>
    private IExtension __pbn__extensionData;
    /// <summary>
    /// This is an explicit interface implementation, so the store is reachable only through
    /// IExtensible. The field is passed by ref so the helper can create the extension object and
    /// write it back here.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }

    /// <summary>
    /// Required tag 1 uses a plain non-nullable field, so protobuf-net writes it even when it is 0,
    /// and it has no ShouldSerialize or Reset pair.
    /// </summary>
    private uint _score;
    [ProtoMember(1, IsRequired = true)]
    public uint score {get{return _score;}set { if (_score == value) return;_score = value;IsChanged = true;OnPropertyChanged("score");}}
    private readonly List<SituationSimScore> _participants = new List<SituationSimScore>();
    [ProtoMember(2)]
    public List<SituationSimScore> participants { get { return _participants; } }

    private IconInfo _icon_info;
    [ProtoMember(3, IsRequired = true)]
    public IconInfo icon_info {get{ return _icon_info;} set{if (Equals(_icon_info, value)) return;_icon_info = value;IsChanged = true;OnPropertyChanged("icon_info");}}
    private readonly List<SituationLevelData> _level_data = new List<SituationLevelData>();
    [ProtoMember(4)]
    public List<SituationLevelData> level_data { get { return _level_data; } }

    private OperationList _operation_list;
    [ProtoMember(5)]
    public OperationList operation_list {get{ return _operation_list;} set{if (Equals(_operation_list, value)) return;_operation_list = value;IsChanged = true;OnPropertyChanged("operation_list");}}
    /// <summary>
    /// Optional tag 6, where null means unset. The getter reports unset as 0, so callers can tell
    /// unset from an explicit 0 only through ShouldSerializeend_time.
    /// </summary>
    private ulong? __pbn__end_time;
    [ProtoMember(6)]
    public ulong end_time
    {
      get { return __pbn__end_time ?? default(ulong); }
      // Compares against the getter, not the backing field. For example, on an unset field,
      // end_time = 0 matches the reported 0 and returns, leaving the field null and unsent. After
      // end_time = 5, assigning 0 stores an explicit 0 that is then serialized.
      set { if (end_time == value) return;
      __pbn__end_time = value; IsChanged = true; OnPropertyChanged("end_time"); }
    }

    /// <summary>
    /// protobuf-net finds this by its name pattern; it returns true only after a value has been
    /// stored by the setter or by deserialization.
    /// </summary>
    public bool ShouldSerializeend_time() { return __pbn__end_time != null; }
    /// <summary>
    /// Clears the field straight to unset without touching IsChanged or raising OnPropertyChanged,
    /// so a bound view keeps the old value until something else notifies it.
    /// </summary>
    public void Resetend_time() { __pbn__end_time = null; }

    private ulong? __pbn__situation_id;
    [ProtoMember(7)]
    public ulong situation_id
    {
      get { return __pbn__situation_id ?? default(ulong); }
      set { if (situation_id == value) return;
      __pbn__situation_id = value; IsChanged = true; OnPropertyChanged("situation_id"); }
    }

    public bool ShouldSerializesituation_id() { return __pbn__situation_id != null; }
    public void Resetsituation_id() { __pbn__situation_id = null; }

    private SituationLevelUpdate _current_level;
    [ProtoMember(8)]
    public SituationLevelUpdate current_level {get{ return _current_level;} set{if (Equals(_current_level, value)) return;_current_level = value;IsChanged = true;OnPropertyChanged("current_level");}}
    /// <summary>
    /// Equals on an array compares references, so assigning a new array with the same contents
    /// still counts as a change. Editing elements in place is seen by neither IsChanged nor
    /// listeners.
    /// </summary>
    private ulong[] _sim_ids;
    /// <summary>
    /// TwosComplement selects the plain varint wire encoding for these 64-bit IDs rather than
    /// zigzag or fixed width.
    /// </summary>
    [ProtoMember(9, DataFormat = DataFormat.TwosComplement)]
    public ulong[] sim_ids {get{ return _sim_ids;} set{if (Equals(_sim_ids, value)) return;_sim_ids = value;IsChanged = true;OnPropertyChanged("sim_ids");}}
    private readonly List<SituationJobAssignment> _sim_jobs = new List<SituationJobAssignment>();
    [ProtoMember(10)]
    public List<SituationJobAssignment> sim_jobs { get { return _sim_jobs; } }

    private ulong? __pbn__start_time;
    [ProtoMember(11)]
    public ulong start_time
    {
      get { return __pbn__start_time ?? default(ulong); }
      set { if (start_time == value) return;
      __pbn__start_time = value; IsChanged = true; OnPropertyChanged("start_time"); }
    }

    public bool ShouldSerializestart_time() { return __pbn__start_time != null; }
    public void Resetstart_time() { __pbn__start_time = null; }

    private ResourceKey _start_audio_sting;
    [ProtoMember(12)]
    public ResourceKey start_audio_sting {get{ return _start_audio_sting;} set{if (Equals(_start_audio_sting, value)) return;_start_audio_sting = value;IsChanged = true;OnPropertyChanged("start_audio_sting");}}
    /// <summary>
    /// Optional booleans follow the same rule as end_time. Assigning false to an unset flag is a
    /// no-op, so the flag stays unset and is not written. Only true, or false after an earlier
    /// true, gets stored.
    /// </summary>
    private bool? __pbn__scoring_enabled;

    [ProtoMember(13)]
    public bool scoring_enabled
    {
      get { return __pbn__scoring_enabled ?? default(bool); }
      set { if (scoring_enabled == value) return;
      __pbn__scoring_enabled = value; IsChanged = true; OnPropertyChanged("scoring_enabled"); }
    }
    public bool ShouldSerializescoring_enabled() { return __pbn__scoring_enabled != null; }
    public void Resetscoring_enabled() { __pbn__scoring_enabled = null; }

    private bool? __pbn__is_active_career;

    [ProtoMember(14)]
    public bool is_active_career
    {
      get { return __pbn__is_active_career ?? default(bool); }
      set { if (is_active_career == value) return;
      __pbn__is_active_career = value; IsChanged = true; OnPropertyChanged("is_active_career"); }
    }
    public bool ShouldSerializeis_active_career() { return __pbn__is_active_career != null; }
    public void Resetis_active_career() { __pbn__is_active_career = null; }

    private bool? __pbn__has_stayed_late;
    [ProtoMember(15)]
    public bool has_stayed_late
    {
      get { return __pbn__has_stayed_late ?? default(bool); }
      set { if (has_stayed_late == value) return;
      __pbn__has_stayed_late = value; IsChanged = true; OnPropertyChanged("has_stayed_late"); }
    }

    public bool ShouldSerializehas_stayed_late() { return __pbn__has_stayed_late != null; }
    public void Resethas_stayed_late() { __pbn__has_stayed_late = null; }

    private readonly List<SituationMeterData> _meter_data = new List<SituationMeterData>();
    [ProtoMember(16)]
    public List<SituationMeterData> meter_data { get { return _meter_data; } }

    /// <summary>
    /// Carried as a bare uint; this contract applies no range check, so any value is stored and
    /// sent as given.
    /// </summary>
    private uint? __pbn__display_type;
    [ProtoMember(17)]
    public uint display_type
    {
      get { return __pbn__display_type ?? default(uint); }
      set { if (display_type == value) return;
      __pbn__display_type = value; IsChanged = true; OnPropertyChanged("display_type"); }
    }

    public bool ShouldSerializedisplay_type() { return __pbn__display_type != null; }
    public void Resetdisplay_type() { __pbn__display_type = null; }

    private ulong? __pbn__linked_sim_id;
    [ProtoMember(18, DataFormat = DataFormat.TwosComplement)]
    public ulong linked_sim_id
    {
      get { return __pbn__linked_sim_id ?? default(ulong); }
      set { if (linked_sim_id == value) return;
      __pbn__linked_sim_id = value; IsChanged = true; OnPropertyChanged("linked_sim_id"); }
    }

    public bool ShouldSerializelinked_sim_id() { return __pbn__linked_sim_id != null; }
    public void Resetlinked_sim_id() { __pbn__linked_sim_id = null; }

    private bool? __pbn__force_goals_enabled;
    [ProtoMember(19)]
    public bool force_goals_enabled
    {
      get { return __pbn__force_goals_enabled ?? default(bool); }
      set { if (force_goals_enabled == value) return;
      __pbn__force_goals_enabled = value; IsChanged = true; OnPropertyChanged("force_goals_enabled"); }
    }

    public bool ShouldSerializeforce_goals_enabled() { return __pbn__force_goals_enabled != null; }
    public void Resetforce_goals_enabled() { __pbn__force_goals_enabled = null; }

    private uint? __pbn__user_facing_type;
    [ProtoMember(20)]
    public uint user_facing_type
    {
      get { return __pbn__user_facing_type ?? default(uint); }
      set { if (user_facing_type == value) return;
      __pbn__user_facing_type = value; IsChanged = true; OnPropertyChanged("user_facing_type"); }
    }

    public bool ShouldSerializeuser_facing_type() { return __pbn__user_facing_type != null; }
    public void Resetuser_facing_type() { __pbn__user_facing_type = null; }

    private bool? __pbn__allow_non_prestige_events;
    [ProtoMember(21)]
    public bool allow_non_prestige_events
    {
      get { return __pbn__allow_non_prestige_events ?? default(bool); }
      set { if (allow_non_prestige_events == value) return;
      __pbn__allow_non_prestige_events = value; IsChanged = true; OnPropertyChanged("allow_non_prestige_events"); }
    }

    public bool ShouldSerializeallow_non_prestige_events() { return __pbn__allow_non_prestige_events != null; }
    public void Resetallow_non_prestige_events() { __pbn__allow_non_prestige_events = null; }

    private uint? __pbn__display_priority;
    [ProtoMember(22)]
    public uint display_priority
    {
      get { return __pbn__display_priority ?? default(uint); }
      set { if (display_priority == value) return;
      __pbn__display_priority = value; IsChanged = true; OnPropertyChanged("display_priority"); }
    }

    public bool ShouldSerializedisplay_priority() { return __pbn__display_priority != null; }
    public void Resetdisplay_priority() { __pbn__display_priority = null; }

    private ulong? __pbn__display_delay;
    [ProtoMember(23)]
    public ulong display_delay
    {
      get { return __pbn__display_delay ?? default(ulong); }
      set { if (display_delay == value) return;
      __pbn__display_delay = value; IsChanged = true; OnPropertyChanged("display_delay"); }
    }

    public bool ShouldSerializedisplay_delay() { return __pbn__display_delay != null; }
    public void Resetdisplay_delay() { __pbn__display_delay = null; }

    private bool? __pbn__from_load;
    [ProtoMember(24)]
    public bool from_load
    {
      get { return __pbn__from_load ?? default(bool); }
      set { if (from_load == value) return;
      __pbn__from_load = value; IsChanged = true; OnPropertyChanged("from_load"); }
    }

    public bool ShouldSerializefrom_load() { return __pbn__from_load != null; }
    public void Resetfrom_load() { __pbn__from_load = null; }

    private ulong? __pbn__situation_guid;
    [ProtoMember(25)]
    public ulong situation_guid
    {
      get { return __pbn__situation_guid ?? default(ulong); }
      set { if (situation_guid == value) return;
      __pbn__situation_guid = value; IsChanged = true; OnPropertyChanged("situation_guid"); }
    }

    public bool ShouldSerializesituation_guid() { return __pbn__situation_guid != null; }
    public void Resetsituation_guid() { __pbn__situation_guid = null; }

    private ResourceKey _background_audio;
    [ProtoMember(26)]
    public ResourceKey background_audio {get{ return _background_audio;} set{if (Equals(_background_audio, value)) return;_background_audio = value;IsChanged = true;OnPropertyChanged("background_audio");}}
    /// <summary>
    /// Flags and style are raw uint values like display_type. A value of 0 assigned while unset is
    /// dropped by the setter's comparison, just as with the other optional scalars.
    /// </summary>
    private uint? __pbn__situation_display_flags;
    [ProtoMember(27)]
    public uint situation_display_flags
    {
      get { return __pbn__situation_display_flags ?? default(uint); }
      set { if (situation_display_flags == value) return;
      __pbn__situation_display_flags = value; IsChanged = true; OnPropertyChanged("situation_display_flags"); }
    }

    public bool ShouldSerializesituation_display_flags() { return __pbn__situation_display_flags != null; }
    public void Resetsituation_display_flags() { __pbn__situation_display_flags = null; }

    private uint? __pbn__situation_display_style;
    [ProtoMember(28)]
    public uint situation_display_style
    {
      get { return __pbn__situation_display_style ?? default(uint); }
      set { if (situation_display_style == value) return;
      __pbn__situation_display_style = value; IsChanged = true; OnPropertyChanged("situation_display_style"); }
    }

    public bool ShouldSerializesituation_display_style() { return __pbn__situation_display_style != null; }
    public void Resetsituation_display_style() { __pbn__situation_display_style = null; }

    /// <summary>
    /// Same reference-member pattern as icon_info: assigning null to a field that is already null
    /// returns early, and a null member is left out of the output.
    /// </summary>
    private LocalizedString _situation_end_time_string;
    [ProtoMember(29)]
    public LocalizedString situation_end_time_string {get{ return _situation_end_time_string;} set{if (Equals(_situation_end_time_string, value)) return;_situation_end_time_string = value;IsChanged = true;OnPropertyChanged("situation_end_time_string");}}
    private LocalizedString _cancel_tooltip_override;
    [ProtoMember(30)]
    public LocalizedString cancel_tooltip_override {get{ return _cancel_tooltip_override;} set{if (Equals(_cancel_tooltip_override, value)) return;_cancel_tooltip_override = value;IsChanged = true;OnPropertyChanged("cancel_tooltip_override");}}
  }

  /// <summary>
  /// Sent when a sim joins, carrying an optional sim ID and the job that sim was given. With no
  /// required fields, an empty message is valid, and sim_id then reads as 0.
  /// </summary>
  [ProtoContract()]
  public class SituationSimJoined : ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }

    private ulong? __pbn__sim_id;
    [ProtoMember(1, DataFormat = DataFormat.TwosComplement)]
    public ulong sim_id
    {
      get { return __pbn__sim_id ?? default(ulong); }
      set { if (sim_id == value) return;
      __pbn__sim_id = value; IsChanged = true; OnPropertyChanged("sim_id"); }
    }

    public bool ShouldSerializesim_id() { return __pbn__sim_id != null; }
    public void Resetsim_id() { __pbn__sim_id = null; }

    /// <summary>
    /// Has no ShouldSerialize method; when it is left null it is simply not written.
    /// </summary>
    private SituationJobAssignment _job_assignment;
    [ProtoMember(2)]
    public SituationJobAssignment job_assignment {get{ return _job_assignment;} set{if (Equals(_job_assignment, value)) return;_job_assignment = value;IsChanged = true;OnPropertyChanged("job_assignment");}}
  }

  /// <summary>
  /// Sent when a sim leaves. Unlike SituationSimJoined, its sim ID is required, so it has no unset
  /// state and is written even when 0.
  /// </summary>
  [ProtoContract()]
  public class SituationSimLeft : ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }

    private ulong _sim_id;
    /// <summary>
    /// Marked required and TwosComplement, so the ID is always sent as a plain varint.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
    public ulong sim_id {get{ return _sim_id;} set{if (_sim_id == value) return;_sim_id = value;IsChanged = true;OnPropertyChanged("sim_id");}}
  }

  /// <summary>
  /// Score change for a situation. The tags jump from 2 to 4, so a tag 3 field on the wire maps to
  /// no member and ends up in the extension data.
  /// </summary>
  [ProtoContract()]
  public class SituationScoreUpdate : ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }

    /// <summary>
    /// Optional, as in SituationStart: an update that never had situation_id assigned leaves it out
    /// of the message, and readers of this object see 0.
    /// </summary>
    private ulong? __pbn__situation_id;
    [ProtoMember(1)]
    public ulong situation_id
    {
      get { return __pbn__situation_id ?? default(ulong); }
      set { if (situation_id == value) return;
      __pbn__situation_id = value; IsChanged = true; OnPropertyChanged("situation_id"); }
    }

    public bool ShouldSerializesituation_id() { return __pbn__situation_id != null; }
    public void Resetsituation_id() { __pbn__situation_id = null; }

    private uint _score;
    /// <summary>
    /// Required, like SituationStart.score, so a score of 0 is still sent explicitly rather than
    /// omitted.
    /// </summary>
    [ProtoMember(2, IsRequired = true)]
    public uint score {get{ return _score;} set{if (_score == value) return;_score = value;IsChanged = true;OnPropertyChanged("score");}}
    /// <summary>
    /// Optional per-sim target for the score. When unset, no sim ID is written, and the getter
    /// reports 0 just as it would for an explicit 0.
    /// </summary>
    private ulong? __pbn__sim_id;

    [ProtoMember(4, DataFormat = DataFormat.TwosComplement)]
    public ulong sim_id
    {
      get { return __pbn__sim_id ?? default(ulong); }
      set { if (sim_id == value) return;
      __pbn__sim_id = value; IsChanged = true; OnPropertyChanged("sim_id"); }
    }
    public bool ShouldSerializesim_id() { return __pbn__sim_id != null; }
    public void Resetsim_id() { __pbn__sim_id = null; }

    /// <summary>
    /// Optional nested level state; if it stays null it is left out of the message, and replacing
    /// it raises notification only when static Equals reports a difference.
    /// </summary>
    private SituationLevelUpdate _current_level;
    [ProtoMember(5)]
    public SituationLevelUpdate current_level {get{ return _current_level;} set{if (Equals(_current_level, value)) return;_current_level = value;IsChanged = true;OnPropertyChanged("current_level");}}
  }
}
