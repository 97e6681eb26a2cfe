/*
 * Defines protobuf-net data contracts that save lighting state and event/aspiration tracking data,
 * and expose them as view models that report edits. Each class derives from ViewModelBase: every
 * property setter that sees a new value sets IsChanged and raises OnPropertyChanged. Each class
 * also keeps protobuf extension data. Optional scalar fields are stored as nullable backing
 * fields, so the serializer can tell "never set" apart from "set to zero".
 * PersistableEventDataTracker is the root of the tracking tree: it owns an EventDataObject, which
 * holds lists of the EventData_* records. PersistableLightingComponent and
 * PersistableEventDataTracker attach to a PersistenceMaster.PersistableData message as extension
 * fields 21012 and 21013.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ViewModels = SolneNia.ViewModels;
using ProtoBuf;
namespace EA.Draneto.Persistence
{
	/// <summary>
	/// Saved lighting state: the current, pending and previous dimmer values, plus the current and
	/// previous color as unsigned integers. Field number 2 is not used in this contract.
	/// </summary>
	[ProtoContract()]
	public class PersistableLightingComponent : ViewModels.ViewModelBase, IExtensible
	{
		/// <summary>
		/// Holds wire fields that this contract does not declare, so that loading and then saving a
		/// message keeps them instead of dropping them.
		/// </summary>
		private IExtension __pbn__extensionData;

		/// <summary>
		/// protobuf-net calls this through IExtensible to reach the unknown-field store. It creates
		/// the store lazily only when createIfMissing is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

		/// <summary>
		/// Null means the field was never set or was reset, and ShouldSerializedimmer_setting then
		/// leaves it out of the output.
		/// </summary>
		private float? __pbn__dimmer_setting;

		[ProtoMember(1)]
		public float dimmer_setting
		{
			// An unset field reads as 0f, so readers cannot tell an absent value from an explicit
			// zero through this property.
			get { return __pbn__dimmer_setting.GetValueOrDefault(); }
			set
			{
				// The comparison goes through the getter, not the nullable field. Setting 0f on an
				// unset field therefore returns early: the field stays null and is not serialized.
				// Float equality also means a NaN assignment never matches and is always treated
				// as a change.
				if (this.dimmer_setting == value) return;
				__pbn__dimmer_setting = value;
				this.IsChanged = true;
				OnPropertyChanged(nameof(dimmer_setting));
			}
		}
		/// <summary>
		/// protobuf-net finds this method by its ShouldSerialize+name pattern and writes field 1
		/// only when a value is present.
		/// </summary>
		public bool ShouldSerializedimmer_setting() => __pbn__dimmer_setting != null;
		/// <summary>
		/// Clears presence directly. Unlike the setter, this does not set IsChanged or raise
		/// OnPropertyChanged, so bound views are not notified.
		/// </summary>
		public void Resetdimmer_setting() => __pbn__dimmer_setting = null;

		private uint? __pbn__color;

		[ProtoMember(3)]
		public uint color
		{
			get { return __pbn__color.GetValueOrDefault(); }
			set
			{
				if (this.color == value) return;
				__pbn__color = value;
				this.IsChanged = true;
				OnPropertyChanged(nameof(color));
			}
		}
		public bool ShouldSerializecolor() => __pbn__color != null;
		public void Resetcolor() => __pbn__color = null;

		/// <summary>
		/// The pending, user and previous values below follow the same nullable-presence pattern.
		/// Each has its own field number: 4, 5, 6 and 7.
		/// </summary>
		private float? __pbn__pending_dimmer_setting;

		[ProtoMember(4)]
		public float pending_dimmer_setting
		{
			get { return __pbn__pending_dimmer_setting.GetValueOrDefault(); }
			set
			{
				if (this.pending_dimmer_setting == value) return;
				__pbn__pending_dimmer_setting = value;
				this.IsChanged = true;
				OnPropertyChanged(nameof(pending_dimmer_setting));
			}
		}
		public bool ShouldSerializepending_dimmer_setting() => __pbn__pending_dimmer_setting != null;
		public void Resetpending_dimmer_setting() => __pbn__pending_dimmer_setting = null;

		private float? __pbn__user_intensity;

		[ProtoMember(5)]
		public float user_intensity
		{
			get { return __pbn__user_intensity.GetValueOrDefault(); }
			set
			{
				if (this.user_intensity == value) return;
				__pbn__user_intensity = value;
				this.IsChanged = true;
				OnPropertyChanged(nameof(user_intensity));
			}
		}
		public bool ShouldSerializeuser_intensity() => __pbn__user_intensity != null;
		public void Resetuser_intensity() => __pbn__user_intensity = null;

		private float? __pbn__previous_dimmer_setting;

		[ProtoMember(6)]
		public float previous_dimmer_setting
		{
			get { return __pbn__previous_dimmer_setting.GetValueOrDefault(); }
			set
			{
				if (this.previous_dimmer_setting == value) return;
				__pbn__previous_dimmer_setting = value;
				this.IsChanged = true;
				OnPropertyChanged(nameof(previous_dimmer_setting));
			}
		}
		public bool ShouldSerializeprevious_dimmer_setting() => __pbn__previous_dimmer_setting != null;
		public void Resetprevious_dimmer_setting() => __pbn__previous_dimmer_setting = null;

		private uint? __pbn__previous_color;

		[ProtoMember(7)]
		public uint previous_color
		{
			get { return __pbn__previous_color.GetValueOrDefault(); }
			set
			{
				if (this.previous_color == value) return;
				__pbn__previous_color = value;
				this.IsChanged = true;
				OnPropertyChanged(nameof(previous_color));
			}
		}
		public bool ShouldSerializeprevious_color() => __pbn__previous_color != null;
		public void Resetprevious_color() => __pbn__previous_color = null;

		/// <summary>
		/// Typed accessors for this component when it is stored as extension field 21012 inside a
		/// PersistableData message.
		/// </summary>
		public static class Extensions
		{
			/// <summary>
			/// A null container returns null instead of calling into Extensible. A container that
			/// lacks field 21012 yields whatever Extensible.GetValue returns for an absent field.
			/// </summary>
			public static PersistableLightingComponent Getpersistable_data(PersistenceMaster.PersistableData obj) => obj != null ? Extensible.GetValue<PersistableLightingComponent>(obj, 21012) : null;
			/// <summary>
			/// AppendValue writes another occurrence of field 21012 into the container's extension
			/// data. It does not clear an earlier one, and there is no null check on obj here.
			/// </summary>
			public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableLightingComponent value) => Extensible.AppendValue<PersistableLightingComponent>(obj, 21012, value);
		}
	}

	/// <summary>
	/// One aspiration with an end time and a completion flag. Field numbers start at 5.
	/// </summary>
	[ProtoContract()]
	public class TimedAspiration : ViewModels.ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

		private ulong _aspiration;

		/// <summary>
		/// IsRequired makes the serializer always write this field, even when it is 0. FixedSize
		/// encodes it as a fixed 8-byte value instead of a varint. The backing field is a plain
		/// ulong, so there is no ShouldSerialize/Reset pair.
		/// </summary>
		[ProtoMember(5, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public ulong aspiration
		{
			get { return _aspiration; }
			set
			{
				if (this._aspiration == value) return;
				_aspiration = value;
				this.IsChanged = true;
				OnPropertyChanged(nameof(aspiration));
			}
		}

		private ulong _end_time;

		/// <summary>
		/// Also always written because it is required. Unlike aspiration, it uses the default
		/// varint encoding.
		/// </summary>
		[ProtoMember(6, IsRequired = true)]
		public ulong end_time
		{
			get { return _end_time; }
			set
			{
				if (this._end_time == value) return;
				_end_time = value;
				this.IsChanged = true;
				OnPropertyChanged(nameof(end_time));
			}
		}

		/// <summary>
		/// Optional flag: false when absent, and written only once it has been assigned true.
		/// Assigning false while it is unset is ignored by the getter comparison.
		/// </summary>
		private bool? __pbn__completed;

		[ProtoMember(7)]
		public bool completed
		{
			get { return __pbn__completed.GetValueOrDefault(); }
			set
			{
				if (this.completed == value) return;
				__pbn__completed = value;
				this.IsChanged = true;
				OnPropertyChanged(nameof(completed));
			}
		}
		public bool ShouldSerializecompleted() => __pbn__completed != null;
		public void Resetcompleted() => __pbn__completed = null;
	}

	/// <summary>
	/// Pairs a milestone id with how many times it was completed. PersistableEventDataTracker keeps
	/// these in its milestone_completion_counts list.
	/// </summary>
	[ProtoContract()]
	public  class MilestoneCompletionCount : ViewModels.ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

		private ulong? __pbn__milestone_guid;

		[ProtoMember(1)]
		public ulong milestone_guid
		{
			get { return __pbn__milestone_guid.GetValueOrDefault(); }
			set
			{
				if (this.milestone_guid == value) return;
				__pbn__milestone_guid = value;
				this.IsChanged = true;
				OnPropertyChanged(nameof(milestone_guid));
			}
		}
		public bool ShouldSerializemilestone_guid() => __pbn__milestone_guid != null;
		public void Resetmilestone_guid() => __pbn__milestone_guid = null;

		private uint? __pbn__completion_count;

		[ProtoMember(2)]
		public uint completion_count
		{
			get { return __pbn__completion_count.GetValueOrDefault(); }
			set
			{
				if (this.completion_count == value) return;
				__pbn__completion_count = value;
				this.IsChanged = true;
				OnPropertyChanged(nameof(completion_count));
			}
		}
		public bool ShouldSerializecompletion_count() => __pbn__completion_count != null;
		public void Resetcompletion_count() => __pbn__completion_count = null;
	}

	/// <summary>
	/// Links a milestone id to an array of objective ids.
	/// </summary>
	[ProtoContract()]
	public  class AdditionalObjectives : ViewModels.ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

		private ulong? __pbn__milestone_guid;

		[ProtoMember(1)]
		public ulong milestone_guid
		{
			get { return __pbn__milestone_guid.GetValueOrDefault(); }
			set
			{
				if (this.milestone_guid == value) return;
				__pbn__milestone_guid = value;
				this.IsChanged = true;
				OnPropertyChanged(nameof(milestone_guid));
			}
		}
		public bool ShouldSerializemilestone_guid() => __pbn__milestone_guid != null;
		public void Resetmilestone_guid() => __pbn__milestone_guid = null;

		/// <summary>
		/// A null array means no objective ids. Callers must handle null, because nothing here
		/// initializes it.
		/// </summary>
		private ulong[] _objective_guids;

		[ProtoMember(2)]
		public ulong[] objective_guids
		{
			get { return _objective_guids; }
			set
			{
				// Arrays are compared by reference, so assigning a new array with the same
				// contents counts as a change. Editing the existing array's elements in place
				// raises no notification.
				if (Equals(this._objective_guids, value)) return;
				_objective_guids = value;
				this.IsChanged = true;
				OnPropertyChanged(nameof(objective_guids));
			}
		}
	}

	/// <summary>
	/// Root of the saved event and aspiration progress. It holds the completed milestone and
	/// objective ids, the timed aspirations, the per-milestone counts, the extra objectives and the
	/// nested EventDataObject.
	/// </summary>
	[ProtoContract()]
	public  class PersistableEventDataTracker : ViewModels.ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

		/// <summary>
		/// Get-only lists are created once and filled in place by the deserializer. Callers add to
		/// them directly, and Add or Remove does not set IsChanged or raise OnPropertyChanged.
		/// </summary>
		[ProtoMember(5)]
		public List<TimedAspiration> timed_aspirations { get; } = new List<TimedAspiration>();

		/// <summary>
		/// The ulong arrays in this class (fields 1, 2 and 4) start as null and follow the same
		/// reference-equality change check as the other array properties.
		/// </summary>
		private ulong[] _milestones_completed;

		[ProtoMember(1)]
		public ulong[] milestones_completed
		{
			get { return _milestones_completed; }
			set
			{
				if (Equals(this._milestones_completed, value)) return;
				_milestones_completed = value;
				this.IsChanged = true;
				OnPropertyChanged(nameof(milestones_completed));
			}
		}

		[ProtoMember(6)]
		public List<MilestoneCompletionCount> milestone_completion_counts { get; } = new List<MilestoneCompletionCount>();

		[ProtoMember(7)]
		public List<AdditionalObjectives> additional_objectives { get; } = new List<AdditionalObjectives>();

		private ulong[] _objectives_completed;

		[ProtoMember(2)]
		public ulong[] objectives_completed
		{
			get { return _objectives_completed; }
			set
			{
				if (Equals(this._objectives_completed, value)) return;
				_objectives_completed = value;
				this.IsChanged = true;
				OnPropertyChanged(nameof(objectives_completed));
			}
		}

		/// <summary>
		/// Nested event statistics. It stays null until it is assigned or read from the stream, so
		/// callers must check for null before reaching its lists.
		/// </summary>
		private EventDataObject _data;

		[ProtoMember(3)]
		public EventDataObject data
		{
			get { return _data; }
			set
			{
				if (Equals(this._data, value)) return;
				_data = value;
				this.IsChanged = true;
				OnPropertyChanged(nameof(data));
			}
		}

		private ulong[] _unlocked_hidden_aspiration_tracks;

		[ProtoMember(4)]
		public ulong[] unlocked_hidden_aspiration_tracks
		{
			get { return _unlocked_hidden_aspiration_tracks; }
			set
			{
				if (Equals(this._unlocked_hidden_aspiration_tracks, value)) return;
				_unlocked_hidden_aspiration_tracks = value;
				this.IsChanged = true;
				OnPropertyChanged(nameof(unlocked_hidden_aspiration_tracks));
			}
		}

		public static class Extensions
		{
			/// <summary>
			/// Same pattern as the lighting accessor, but for extension field 21013. A null
			/// container gives null.
			/// </summary>
			public static PersistableEventDataTracker Getpersistable_data(PersistenceMaster.PersistableData obj) => obj != null ? Extensible.GetValue<PersistableEventDataTracker>(obj, 21013) : null;
			/// <summary>
			/// Appends another occurrence of field 21013 rather than replacing the stored data.
			/// </summary>
			public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableEventDataTracker value) => Extensible.AppendValue<PersistableEventDataTracker>(obj, 21013, value);
		}
	}

	/// <summary>
	/// Container for the tracked event statistics. Most categories are get-only lists of records.
	/// The club-related and mood data are single nested messages that may be null. Field number 7
	/// is not used.
	/// </summary>
	[ProtoContract()]
	public class EventDataObject : ViewModels.ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

		[ProtoMember(1)]
		public List<EventData_SituationData> situation_data { get; } = new List<EventData_SituationData>();

		[ProtoMember(2)]
		public List<EventData_Objective_Data> objective_data { get; } = new List<EventData_Objective_Data>();

		[ProtoMember(3)]
		public List<EventData_EnumToAmount> simoleon_data { get; } = new List<EventData_EnumToAmount>();

		[ProtoMember(4)]
		public List<EventData_EnumToAmount> time_data { get; } = new List<EventData_EnumToAmount>();

		[ProtoMember(5)]
		public List<EventData_NamedData> interaction_data { get; } = new List<EventData_NamedData>();

		[ProtoMember(6)]
		public List<EventData_RelationshipData> relationship_data { get; } = new List<EventData_RelationshipData>();

		private ulong[] _travel_data;

		/// <summary>
		/// IsPacked = false writes each id as its own tagged entry instead of one length-delimited
		/// packed block. This fixes the wire layout that readers of field 8 must expect.
		/// </summary>
		[ProtoMember(8, IsPacked = false)]
		public ulong[] travel_data
		{
			get { return _travel_data; }
			set
			{
				if (Equals(this._travel_data, value)) return;
				_travel_data = value;
				this.IsChanged = true;
				OnPropertyChanged(nameof(travel_data));
			}
		}

		[ProtoMember(9)]
		public List<EventData_TagData> tag_data { get; } = new List<EventData_TagData>();

		[ProtoMember(10)]
		public List<EventData_CareerData> career_data { get; } = new List<EventData_CareerData>();

		[ProtoMember(11)]
		public List<EventData_RelativeStartingData> relative_start_data { get; } = new List<EventData_RelativeStartingData>();

		private EventData_ClubBucksEarned _club_bucks_data;

		/// <summary>
		/// IsRequired = false matches the default. The field is written only when the reference is
		/// non-null.
		/// </summary>
		[ProtoMember(12, IsRequired = false)]
		public EventData_ClubBucksEarned club_bucks_data
		{
			get { return _club_bucks_data; }
			set
			{
				if (Equals(this._club_bucks_data, value)) return;
				_club_bucks_data = value;
				this.IsChanged = true;
				OnPropertyChanged(nameof(club_bucks_data));
			}
		}

		private EventData_TimeInClubGathering _time_in_gatherings;

		[ProtoMember(13)]
		public EventData_TimeInClubGathering time_in_gatherings
		{
			get { return _time_in_gatherings; }
			set
			{
				if (Equals(this._time_in_gatherings, value)) return;
				_time_in_gatherings = value;
				this.IsChanged = true;
				OnPropertyChanged(nameof(time_in_gatherings));
			}
		}

		private EventData_EncouragedInteractions _encouraged_interactions_started;

		[ProtoMember(14)]
		public EventData_EncouragedInteractions encouraged_interactions_started
		{
			get { return _encouraged_interactions_started; }
			set
			{
				if (Equals(this._encouraged_interactions_started, value)) return;
				_encouraged_interactions_started = value;
				this.IsChanged = true;
				OnPropertyChanged(nameof(encouraged_interactions_started));
			}
		}

		private EventData_Moods _mood_data;

		[ProtoMember(15)]
		public EventData_Moods mood_data
		{
			get { return _mood_data; }
			set
			{
				if (Equals(this._mood_data, value)) return;
				_mood_data = value;
				this.IsChanged = true;
				OnPropertyChanged(nameof(mood_data));
			}
		}

		/// <summary>
		/// Field 16 uses the same EventData_EnumToAmount record type as simoleon_data and
		/// time_data, but it is a separate list.
		/// </summary>
		[ProtoMember(16)]
		public List<EventData_EnumToAmount> bucks_data { get; } = new List<EventData_EnumToAmount>();
	}

	/// <summary>
	/// Starting values recorded for one objective, keyed by a 64-bit objective id.
	/// </summary>
	[ProtoContract()]
	public  class EventData_RelativeStartingData : ViewModels.ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

		private ulong? __pbn__objective_guid64;

		[ProtoMember(1)]
		public ulong objective_guid64
		{
			get { return __pbn__objective_guid64.GetValueOrDefault(); }
			set
			{
				if (this.objective_guid64 == value) return;
				__pbn__objective_guid64 = value;
				this.IsChanged = true;
				OnPropertyChanged(nameof(objective_guid64));
			}
		}
		public bool ShouldSerializeobjective_guid64() => __pbn__objective_guid64 != null;
		public void Resetobjective_guid64() => __pbn__objective_guid64 = null;

		private ulong[] _starting_values;

		/// <summary>
		/// Unpacked repeated field: each value carries its own tag on the wire.
		/// </summary>
		[ProtoMember(2, IsPacked = false)]
		public ulong[] starting_values
		{
			get { return _starting_values; }
			set
			{
				if (Equals(this._starting_values, value)) return;
				_starting_values = value;
				this.IsChanged = true;
				OnPropertyChanged(nameof(starting_values));
			}
		}
	}

	/// <summary>
	/// A named situation and its list of result entries.
	/// </summary>
	[ProtoContract()]
	public  class EventData_SituationData : ViewModels.ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

		/// <summary>
		/// Null marks the name as absent. The getter hides this by returning an empty string.
		/// </summary>
		private string __pbn__name;

		[ProtoMember(1)]
		[DefaultValue("")]
		public string name
		{
			// Readers always get a non-null string. For example, after Resetname the getter
			// returns "" while ShouldSerializename returns false.
			get { return __pbn__name ?? ""; }
			set
			{
				// The setter compares the raw backing field, not the getter. Assigning "" to an
				// unset name therefore counts as a change: presence is set and "" is written.
				// Assigning null clears presence and still raises the change notification.
				if (string.Equals(this.__pbn__name, value, StringComparison.Ordinal)) return;
				__pbn__name = value;
				this.IsChanged = true;
				OnPropertyChanged(nameof(name));
			}
		}
		/// <summary>
		/// Field 1 is written whenever a string, even an empty one, has been stored.
		/// </summary>
		public bool ShouldSerializename() => __pbn__name != null;
		public void Resetname() => __pbn__name = null;

		[ProtoMember(2)]
		public List<EventData_SituationEnums> results { get; } = new List<EventData_SituationEnums>();
	}

	/// <summary>
	/// One result code with its list of enum-to-amount quality entries.
	/// </summary>
	[ProtoContract()]
	public  class EventData_SituationEnums : ViewModels.ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

		private uint? __pbn__result_enum;

		[ProtoMember(1)]
		public uint result_enum
		{
			get { return __pbn__result_enum.GetValueOrDefault(); }
			set
			{
				if (this.result_enum == value) return;
				__pbn__result_enum = value;
				this.IsChanged = true;
				OnPropertyChanged(nameof(result_enum));
			}
		}
		public bool ShouldSerializeresult_enum() => __pbn__result_enum != null;
		public void Resetresult_enum() => __pbn__result_enum = null;

		[ProtoMember(2)]
		public List<EventData_EnumToAmount> enum_quality { get; } = new List<EventData_EnumToAmount>();
	}

	/// <summary>
	/// A tag code with its list of enum-to-amount entries.
	/// </summary>
	[ProtoContract()]
	public  class EventData_TagData : ViewModels.ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

		private uint? __pbn__tag_enum;

		[ProtoMember(1)]
		public uint tag_enum
		{
			get { return __pbn__tag_enum.GetValueOrDefault(); }
			set
			{
				if (this.tag_enum == value) return;
				__pbn__tag_enum = value;
				this.IsChanged = true;
				OnPropertyChanged(nameof(tag_enum));
			}
		}
		public bool ShouldSerializetag_enum() => __pbn__tag_enum != null;
		public void Resettag_enum() => __pbn__tag_enum = null;

		[ProtoMember(2)]
		public List<EventData_EnumToAmount> enums { get; } = new List<EventData_EnumToAmount>();
	}

	/// <summary>
	/// A relationship id with its list of enum-to-amount entries.
	/// </summary>
	[ProtoContract()]
	public  class EventData_RelationshipData : ViewModels.ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

		private uint? __pbn__relationship_id;

		[ProtoMember(1)]
		public uint relationship_id
		{
			get { return __pbn__relationship_id.GetValueOrDefault(); }
			set
			{
				if (this.relationship_id == value) return;
				__pbn__relationship_id = value;
				this.IsChanged = true;
				OnPropertyChanged(nameof(relationship_id));
			}
		}
		public bool ShouldSerializerelationship_id() => __pbn__relationship_id != null;
		public void Resetrelationship_id() => __pbn__relationship_id = null;

		[ProtoMember(2)]
		public List<EventData_EnumToAmount> enums { get; } = new List<EventData_EnumToAmount>();
	}

	/// <summary>
	/// Per-career totals: a name with optional time and money values. The name uses the same
	/// null-means-absent rule as EventData_SituationData.name.
	/// </summary>
	[ProtoContract()]
	public  class EventData_CareerData : ViewModels.ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

		private string __pbn__name;

		[ProtoMember(1)]
		[DefaultValue("")]
		public string name
		{
			get { return __pbn__name ?? ""; }
			set
			{
				if (string.Equals(this.__pbn__name, value, StringComparison.Ordinal)) return;
				__pbn__name = value;
				this.IsChanged = true;
				OnPropertyChanged(nameof(name));
			}
		}
		public bool ShouldSerializename() => __pbn__name != null;
		public void Resetname() => __pbn__name = null;

		/// <summary>
		/// Time and money are both unsigned. Each reads as 0 when absent and is written only after
		/// a non-zero assignment or after loading.
		/// </summary>
		private ulong? __pbn__time;

		[ProtoMember(2)]
		public ulong time
		{
			get { return __pbn__time.GetValueOrDefault(); }
			set
			{
				if (this.time == value) return;
				__pbn__time = value;
				this.IsChanged = true;
				OnPropertyChanged(nameof(time));
			}
		}
		public bool ShouldSerializetime() => __pbn__time != null;
		public void Resettime() => __pbn__time = null;

		private ulong? __pbn__money;

		[ProtoMember(3)]
		public ulong money
		{
			get { return __pbn__money.GetValueOrDefault(); }
			set
			{
				if (this.money == value) return;
				__pbn__money = value;
				this.IsChanged = true;
				OnPropertyChanged(nameof(money));
			}
		}
		public bool ShouldSerializemoney() => __pbn__money != null;
		public void Resetmoney() => __pbn__money = null;
	}

	/// <summary>
	/// An objective record: a 64-bit code, an amount, and an optional array of ids.
	/// </summary>
	[ProtoContract()]
	public  class EventData_Objective_Data : ViewModels.ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

		private ulong? __pbn__enum;

		/// <summary>
		/// The @ prefix lets the C# keyword enum be used as an identifier. The property's name is
		/// plain "enum".
		/// </summary>
		[ProtoMember(1)]
		public ulong @enum
		{
			get { return __pbn__enum.GetValueOrDefault(); }
			set
			{
				if (this.@enum == value) return;
				__pbn__enum = value;
				this.IsChanged = true;
				// nameof(@enum) yields "enum", so change listeners receive that string.
				OnPropertyChanged(nameof(@enum));
			}
		}
		/// <summary>
		/// The method is named with "enum" (no @) so that protobuf-net's
		/// ShouldSerialize+member-name lookup matches the property.
		/// </summary>
		public bool ShouldSerializeenum() => __pbn__enum != null;
		public void Resetenum() => __pbn__enum = null;

		private uint? __pbn__amount;

		[ProtoMember(2)]
		public uint amount
		{
			get { return __pbn__amount.GetValueOrDefault(); }
			set
			{
				if (this.amount == value) return;
				__pbn__amount = value;
				this.IsChanged = true;
				OnPropertyChanged(nameof(amount));
			}
		}
		public bool ShouldSerializeamount() => __pbn__amount != null;
		public void Resetamount() => __pbn__amount = null;

		private ulong[] _ids;

		/// <summary>
		/// Each id is written as its own tagged entry, not packed, and each uses a fixed 8-byte
		/// encoding instead of a varint.
		/// </summary>
		[ProtoMember(3, IsPacked = false, DataFormat = DataFormat.FixedSize)]
		public ulong[] ids
		{
			get { return _ids; }
			set
			{
				// Reference comparison: the same array instance with edited contents is not
				// treated as a change.
				if (Equals(this._ids, value)) return;
				_ids = value;
				this.IsChanged = true;
				OnPropertyChanged(nameof(ids));
			}
		}
	}
}
