/*
 * Defines the protobuf-net message classes for developmental milestone updates and for preparing
 * and editing situations, each also acting as a view model through its ViewModelBase base class.
 * Every property setter ignores assignments equal to the current value; otherwise it stores the
 * value, sets IsChanged and raises OnPropertyChanged with the property name, so the binary wire
 * data and UI bindings share one set of fields. Optional scalars are kept in nullable backing
 * fields, and their ShouldSerialize methods make protobuf-net write only fields that were actually
 * assigned or read from the wire. Nested messages and lists link the types: LifetimeMilestonesData
 * holds DevelopmentalMilestoneUpdate items, SituationEditData holds SituationEditJobData items,
 * and SituationPrepare holds SimPickerItem items and one SituationEditData.
 */
namespace EA.Draneto.Network
{
	/// <summary>
	/// One milestone entry for one sim; the numbers in the ProtoMember attributes, not the
	/// declaration order, define the wire layout, so renumbering breaks compatibility with peers
	/// that read or write these messages.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class DevelopmentalMilestoneUpdate : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Sent as its integer value on the wire; ACTIVE (0) is also what the state getter reports
		/// when the field was never set.
		/// </summary>
		[global::ProtoBuf.ProtoContract()]
		public enum MilestoneState
		{
			ACTIVE = 0,
			UNLOCKED = 1
		}

		private ulong _sim_id;
		/// <summary>
		/// IsRequired makes protobuf-net write this field on every serialization, even when it is
		/// 0, so it has no ShouldSerialize or Reset pair.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public ulong sim_id
		{
			get { return _sim_id; }
			set
			{
				// Required fields compare against the backing field directly, because there is no
				// "unset" state to preserve.
				if (_sim_id == value) return;
				_sim_id = value;
				IsChanged = true;
				OnPropertyChanged("sim_id");
			}
		}
		private ulong _developmental_milestone_id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public ulong developmental_milestone_id
		{
			get { return _developmental_milestone_id; }
			set
			{
				if (_developmental_milestone_id == value) return;
				_developmental_milestone_id = value;
				IsChanged = true;
				OnPropertyChanged("developmental_milestone_id");
			}
		}
		/// <summary>
		/// Null means "not present in the message", which is distinct from an explicit ACTIVE.
		/// </summary>
		private global::System.Nullable<DevelopmentalMilestoneUpdate.MilestoneState> __pbn__state;
		[global::ProtoBuf.ProtoMember(3), global::System.ComponentModel.DefaultValueAttribute(DevelopmentalMilestoneUpdate.MilestoneState.ACTIVE)]
		public DevelopmentalMilestoneUpdate.MilestoneState state
		{
			// A missing value reads as ACTIVE, so callers cannot tell unset from ACTIVE through
			// this getter; use ShouldSerializestate for that.
			get { return __pbn__state ?? DevelopmentalMilestoneUpdate.MilestoneState.ACTIVE; }
			set
			{
				// Compares through the getter, not the field: on a fresh object, assigning ACTIVE
				// sees ACTIVE == ACTIVE and returns, so the field stays null, no change is raised,
				// and the value is not serialized. Only assigning UNLOCKED (or ACTIVE after
				// UNLOCKED) stores a value.
				if (state == value) return;
				__pbn__state = value;
				IsChanged = true;
				OnPropertyChanged("state");
			}
		}
		/// <summary>
		/// protobuf-net calls this by naming convention to decide whether to write field 3; it is
		/// true once any differing value has been stored or the field was read from the wire.
		/// </summary>
		public bool ShouldSerializestate() => __pbn__state != null;
		/// <summary>
		/// Returns the field to "absent" without setting IsChanged or raising a property change, so
		/// bound views are not notified.
		/// </summary>
		public void Resetstate() => __pbn__state = null;

		/// <summary>
		/// Same nullable pattern as state, with false as the fallback: assigning false to an unset
		/// field leaves it absent.
		/// </summary>
		private global::System.Nullable<bool> __pbn__new_in_ui;
		[global::ProtoBuf.ProtoMember(4)]
		public bool new_in_ui
		{
			get { return __pbn__new_in_ui ?? false; }
			set
			{
				if (new_in_ui == value) return;
				__pbn__new_in_ui = value;
				IsChanged = true;
				OnPropertyChanged("new_in_ui");
			}
		}
		public bool ShouldSerializenew_in_ui() => __pbn__new_in_ui != null;
		public void Resetnew_in_ui() => __pbn__new_in_ui = null;

		/// <summary>
		/// Setting 0 here while unset is a no-op for the same reason as state; once a non-zero
		/// value has been stored, assigning 0 does store 0 and keeps the field present.
		/// </summary>
		private global::System.Nullable<ulong> __pbn__unlocked_with_sim_id;
		[global::ProtoBuf.ProtoMember(5)]
		public ulong unlocked_with_sim_id
		{
			get { return __pbn__unlocked_with_sim_id ?? default(ulong); }
			set
			{
				if (unlocked_with_sim_id == value) return;
				__pbn__unlocked_with_sim_id = value;
				IsChanged = true;
				OnPropertyChanged("unlocked_with_sim_id");
			}
		}
		public bool ShouldSerializeunlocked_with_sim_id() => __pbn__unlocked_with_sim_id != null;
		public void Resetunlocked_with_sim_id() => __pbn__unlocked_with_sim_id = null;

		/// <summary>
		/// Reference-typed field with no ShouldSerialize: protobuf-net omits it when null, so null
		/// is the only way to mark it absent.
		/// </summary>
		private LocalizedString _unlocked_with_object_name;
		[global::ProtoBuf.ProtoMember(6)]
		public LocalizedString unlocked_with_object_name
		{
			get { return _unlocked_with_object_name; }
			set
			{
				// Object.Equals returns true for the same reference or two nulls and otherwise
				// defers to LocalizedString's own Equals, so a distinct but equal-looking instance
				// may still count as a change.
				if (global::System.Object.Equals(_unlocked_with_object_name, value)) return;
				_unlocked_with_object_name = value;
				IsChanged = true;
				OnPropertyChanged("unlocked_with_object_name");
			}
		}

		/// <summary>
		/// Unlike the nullable scalars, presence here is tracked by the string reference itself
		/// being null.
		/// </summary>
		private string __pbn__unlocked_in_lot_name;
		[global::ProtoBuf.ProtoMember(7), global::System.ComponentModel.DefaultValueAttribute("")]
		public string unlocked_in_lot_name
		{
			// Null reads back as "", so readers see an empty string whether the field is absent or
			// explicitly empty.
			get { return __pbn__unlocked_in_lot_name ?? ""; }
			set
			{
				// Compares the backing field, not the getter: assigning "" to an unset field
				// stores "", raises a change and makes the field serialize, while assigning null
				// to a set field clears it back to absent and also raises a change.
				if (string.Equals(__pbn__unlocked_in_lot_name, value, global::System.StringComparison.Ordinal)) return;
				__pbn__unlocked_in_lot_name = value;
				IsChanged = true;
				OnPropertyChanged("unlocked_in_lot_name");
			}
		}
		/// <summary>
		/// True for any non-null string, including an explicitly assigned empty one.
		/// </summary>
		public bool ShouldSerializeunlocked_in_lot_name() => __pbn__unlocked_in_lot_name != null;
		public void Resetunlocked_in_lot_name() => __pbn__unlocked_in_lot_name = null;

		private global::System.Nullable<ulong> __pbn__unlocked_in_region_id;
		[global::ProtoBuf.ProtoMember(8)]
		public ulong unlocked_in_region_id
		{
			get { return __pbn__unlocked_in_region_id ?? default(ulong); }
			set
			{
				if (unlocked_in_region_id == value) return;
				__pbn__unlocked_in_region_id = value;
				IsChanged = true;
				OnPropertyChanged("unlocked_in_region_id");
			}
		}
		public bool ShouldSerializeunlocked_in_region_id() => __pbn__unlocked_in_region_id != null;
		public void Resetunlocked_in_region_id() => __pbn__unlocked_in_region_id = null;

		private LocalizedString _unlocked_career_name;
		[global::ProtoBuf.ProtoMember(9)]
		public LocalizedString unlocked_career_name
		{
			get { return _unlocked_career_name; }
			set
			{
				if (global::System.Object.Equals(_unlocked_career_name, value)) return;
				_unlocked_career_name = value;
				IsChanged = true;
				OnPropertyChanged("unlocked_career_name");
			}
		}
		private LocalizedString _unlocked_career_level;
		[global::ProtoBuf.ProtoMember(10)]
		public LocalizedString unlocked_career_level
		{
			get { return _unlocked_career_level; }
			set
			{
				if (global::System.Object.Equals(_unlocked_career_level, value)) return;
				_unlocked_career_level = value;
				IsChanged = true;
				OnPropertyChanged("unlocked_career_level");
			}
		}
		private LocalizedString _unlocked_death_type;
		[global::ProtoBuf.ProtoMember(11)]
		public LocalizedString unlocked_death_type
		{
			get { return _unlocked_death_type; }
			set
			{
				if (global::System.Object.Equals(_unlocked_death_type, value)) return;
				_unlocked_death_type = value;
				IsChanged = true;
				OnPropertyChanged("unlocked_death_type");
			}
		}
		private LocalizedString _unlocked_trait_name;
		[global::ProtoBuf.ProtoMember(12)]
		public LocalizedString unlocked_trait_name
		{
			get { return _unlocked_trait_name; }
			set
			{
				if (global::System.Object.Equals(_unlocked_trait_name, value)) return;
				_unlocked_trait_name = value;
				IsChanged = true;
				OnPropertyChanged("unlocked_trait_name");
			}
		}

		/// <summary>
		/// Same nullable pattern as the other optional ids; 0 is reported when unset.
		/// </summary>
		private global::System.Nullable<ulong> __pbn__goal_id;
		[global::ProtoBuf.ProtoMember(13)]
		public ulong goal_id
		{
			get { return __pbn__goal_id ?? default(ulong); }
			set
			{
				if (goal_id == value) return;
				__pbn__goal_id = value;
				IsChanged = true;
				OnPropertyChanged("goal_id");
			}
		}
		public bool ShouldSerializegoal_id() => __pbn__goal_id != null;
		public void Resetgoal_id() => __pbn__goal_id = null;

		/// <summary>
		/// Stored as a plain ulong and serialized as a varint; the code applies no unit or range to
		/// it.
		/// </summary>
		private global::System.Nullable<ulong> __pbn__completed_time;
		[global::ProtoBuf.ProtoMember(14)]
		public ulong completed_time
		{
			get { return __pbn__completed_time ?? default(ulong); }
			set
			{
				if (completed_time == value) return;
				__pbn__completed_time = value;
				IsChanged = true;
				OnPropertyChanged("completed_time");
			}
		}
		public bool ShouldSerializecompleted_time() => __pbn__completed_time != null;
		public void Resetcompleted_time() => __pbn__completed_time = null;

		/// <summary>
		/// uint optional field; assigning 0 while unset leaves it absent, as with the other
		/// nullable scalars.
		/// </summary>
		private global::System.Nullable<uint> __pbn__age_completed;
		[global::ProtoBuf.ProtoMember(15)]
		public uint age_completed
		{
			get { return __pbn__age_completed ?? default(uint); }
			set
			{
				if (age_completed == value) return;
				__pbn__age_completed = value;
				IsChanged = true;
				OnPropertyChanged("age_completed");
			}
		}
		public bool ShouldSerializeage_completed() => __pbn__age_completed != null;
		public void Resetage_completed() => __pbn__age_completed = null;

		/// <summary>
		/// Holds fields read from the wire whose numbers this class does not declare, so they are
		/// written back out when the object is serialized again.
		/// </summary>
		private global::ProtoBuf.IExtension __pbn__extensionData;
		/// <summary>
		/// Explicit IExtensible implementation; protobuf-net calls it with createIfMissing true
		/// only when it has unknown data to store, keeping the field null otherwise.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	/// <summary>
	/// Groups milestone entries under one category; the list is field 2 even though it is declared
	/// before field 1.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class LifetimeMilestonesData : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Readonly and created up front, so the list is never null and protobuf-net appends
		/// deserialized items into this instance instead of replacing it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<DevelopmentalMilestoneUpdate> _milestones = new();
		/// <summary>
		/// Adding, removing or editing items goes through the list directly and does not set
		/// IsChanged or raise a property change on this object.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2)]
		public global::System.Collections.Generic.List<DevelopmentalMilestoneUpdate> milestones => _milestones;

		/// <summary>
		/// Optional; 0 is reported when unset, and assigning 0 while unset keeps it absent.
		/// </summary>
		private global::System.Nullable<uint> __pbn__category_id;
		[global::ProtoBuf.ProtoMember(1)]
		public uint category_id
		{
			get { return __pbn__category_id ?? default(uint); }
			set
			{
				if (category_id == value) return;
				__pbn__category_id = value;
				IsChanged = true;
				OnPropertyChanged("category_id");
			}
		}
		public bool ShouldSerializecategory_id() => __pbn__category_id != null;
		public void Resetcategory_id() => __pbn__category_id = null;

		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	/// <summary>
	/// One selectable sim in a SituationPrepare picker list.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class SimPickerItem : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		private ulong _sim_id;
		/// <summary>
		/// FixedSize writes the id as a fixed 8-byte value instead of a varint; the peer must use
		/// the same encoding for field 1 or the value will not decode.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong sim_id
		{
			get { return _sim_id; }
			set
			{
				if (_sim_id == value) return;
				_sim_id = value;
				IsChanged = true;
				OnPropertyChanged("sim_id");
			}
		}
		private global::System.Nullable<bool> __pbn__enabled;
		[global::ProtoBuf.ProtoMember(2), global::System.ComponentModel.DefaultValueAttribute(true)]
		public bool enabled
		{
			// Missing means enabled: a picker entry is treated as selectable unless false was
			// explicitly stored, and assigning true to an unset field leaves it absent.
			get { return __pbn__enabled ?? true; }
			set
			{
				if (enabled == value) return;
				__pbn__enabled = value;
				IsChanged = true;
				OnPropertyChanged("enabled");
			}
		}
		public bool ShouldSerializeenabled() => __pbn__enabled != null;
		public void Resetenabled() => __pbn__enabled = null;

		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	/// <summary>
	/// Describes one job slot in a situation edit: which job, which sims fill it and how many to
	/// hire.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class SituationEditJobData : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::System.Nullable<ulong> __pbn__job_id;
		[global::ProtoBuf.ProtoMember(1)]
		public ulong job_id
		{
			get { return __pbn__job_id ?? default(ulong); }
			set
			{
				if (job_id == value) return;
				__pbn__job_id = value;
				IsChanged = true;
				OnPropertyChanged("job_id");
			}
		}
		public bool ShouldSerializejob_id() => __pbn__job_id != null;
		public void Resetjob_id() => __pbn__job_id = null;

		/// <summary>
		/// Array field with no ShouldSerialize; protobuf-net skips it when null, and a non-null
		/// empty array likewise produces no elements on the wire.
		/// </summary>
		private ulong[] _sim_ids;
		[global::ProtoBuf.ProtoMember(2)]
		public ulong[] sim_ids
		{
			get { return _sim_ids; }
			set
			{
				// Arrays use reference equality here: assigning a new array with identical
				// contents still raises a change, while editing elements of the current array in
				// place raises nothing.
				if (global::System.Object.Equals(_sim_ids, value)) return;
				_sim_ids = value;
				IsChanged = true;
				OnPropertyChanged("sim_ids");
			}
		}
		/// <summary>
		/// Optional count; reads 0 when unset, and assigning 0 then leaves it absent.
		/// </summary>
		private global::System.Nullable<uint> __pbn__hire_count;
		[global::ProtoBuf.ProtoMember(3)]
		public uint hire_count
		{
			get { return __pbn__hire_count ?? default(uint); }
			set
			{
				if (hire_count == value) return;
				__pbn__hire_count = value;
				IsChanged = true;
				OnPropertyChanged("hire_count");
			}
		}
		public bool ShouldSerializehire_count() => __pbn__hire_count != null;
		public void Resethire_count() => __pbn__hire_count = null;

		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	/// <summary>
	/// Editable settings for a situation, carried as the edit_data field of SituationPrepare.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class SituationEditData : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Readonly and pre-created like the other lists, so deserialization appends into it and
		/// edits to its items do not notify through this object.
		/// </summary>
		private readonly global::System.Collections.Generic.List<SituationEditJobData> _job_data = new();
		[global::ProtoBuf.ProtoMember(6)]
		public global::System.Collections.Generic.List<SituationEditJobData> job_data => _job_data;

		/// <summary>
		/// Optional ids in this class share the nullable pattern: unset reads 0 and assigning 0
		/// while unset does not mark them present.
		/// </summary>
		private global::System.Nullable<ulong> __pbn__drama_node_id;
		[global::ProtoBuf.ProtoMember(1)]
		public ulong drama_node_id
		{
			get { return __pbn__drama_node_id ?? default(ulong); }
			set
			{
				if (drama_node_id == value) return;
				__pbn__drama_node_id = value;
				IsChanged = true;
				OnPropertyChanged("drama_node_id");
			}
		}
		public bool ShouldSerializedrama_node_id() => __pbn__drama_node_id != null;
		public void Resetdrama_node_id() => __pbn__drama_node_id = null;

		private global::System.Nullable<ulong> __pbn__zone_id;
		[global::ProtoBuf.ProtoMember(2)]
		public ulong zone_id
		{
			get { return __pbn__zone_id ?? default(ulong); }
			set
			{
				if (zone_id == value) return;
				__pbn__zone_id = value;
				IsChanged = true;
				OnPropertyChanged("zone_id");
			}
		}
		public bool ShouldSerializezone_id() => __pbn__zone_id != null;
		public void Resetzone_id() => __pbn__zone_id = null;

		/// <summary>
		/// Same reference-equality rule as sim_ids: replace the array to trigger a change
		/// notification.
		/// </summary>
		private ulong[] _selected_activity_ids;
		[global::ProtoBuf.ProtoMember(3)]
		public ulong[] selected_activity_ids
		{
			get { return _selected_activity_ids; }
			set
			{
				if (global::System.Object.Equals(_selected_activity_ids, value)) return;
				_selected_activity_ids = value;
				IsChanged = true;
				OnPropertyChanged("selected_activity_ids");
			}
		}
		private global::System.Nullable<ulong> __pbn__guest_attire_style;
		[global::ProtoBuf.ProtoMember(4)]
		public ulong guest_attire_style
		{
			get { return __pbn__guest_attire_style ?? default(ulong); }
			set
			{
				if (guest_attire_style == value) return;
				__pbn__guest_attire_style = value;
				IsChanged = true;
				OnPropertyChanged("guest_attire_style");
			}
		}
		public bool ShouldSerializeguest_attire_style() => __pbn__guest_attire_style != null;
		public void Resetguest_attire_style() => __pbn__guest_attire_style = null;

		private global::System.Nullable<ulong> __pbn__guest_attire_color;
		[global::ProtoBuf.ProtoMember(5)]
		public ulong guest_attire_color
		{
			get { return __pbn__guest_attire_color ?? default(ulong); }
			set
			{
				if (guest_attire_color == value) return;
				__pbn__guest_attire_color = value;
				IsChanged = true;
				OnPropertyChanged("guest_attire_color");
			}
		}
		public bool ShouldSerializeguest_attire_color() => __pbn__guest_attire_color != null;
		public void Resetguest_attire_color() => __pbn__guest_attire_color = null;

		/// <summary>
		/// Nested message; null means absent on the wire.
		/// </summary>
		private IconInfo _special_object_icon_info;
		[global::ProtoBuf.ProtoMember(7)]
		public IconInfo special_object_icon_info
		{
			get { return _special_object_icon_info; }
			set
			{
				// Replacing the IconInfo instance raises a change here, but edits to the current
				// instance's own properties are not reported by this object.
				if (global::System.Object.Equals(_special_object_icon_info, value)) return;
				_special_object_icon_info = value;
				IsChanged = true;
				OnPropertyChanged("special_object_icon_info");
			}
		}

		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	/// <summary>
	/// Top-level message for preparing a situation: session id, picker sims, optional target and an
	/// optional nested edit payload.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class SituationPrepare : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Picker entries; never null, filled in place by deserialization, and list edits do not
		/// raise changes on this object.
		/// </summary>
		private readonly global::System.Collections.Generic.List<SimPickerItem> _sims = new();
		[global::ProtoBuf.ProtoMember(3)]
		public global::System.Collections.Generic.List<SimPickerItem> sims => _sims;

		/// <summary>
		/// Required, so it is written even when 0.
		/// </summary>
		private uint _situation_session_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public uint situation_session_id
		{
			get { return _situation_session_id; }
			set
			{
				if (_situation_session_id == value) return;
				_situation_session_id = value;
				IsChanged = true;
				OnPropertyChanged("situation_session_id");
			}
		}
		private global::System.Nullable<bool> __pbn__is_targeted;
		/// <summary>
		/// DefaultValue(false) matches the getter fallback; assigning false while unset leaves the
		/// field absent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2), global::System.ComponentModel.DefaultValueAttribute(false)]
		public bool is_targeted
		{
			get { return __pbn__is_targeted ?? false; }
			set
			{
				if (is_targeted == value) return;
				__pbn__is_targeted = value;
				IsChanged = true;
				OnPropertyChanged("is_targeted");
			}
		}
		public bool ShouldSerializeis_targeted() => __pbn__is_targeted != null;
		public void Resetis_targeted() => __pbn__is_targeted = null;

		private global::System.Nullable<ulong> __pbn__target_id;
		/// <summary>
		/// FixedSize 8-byte encoding, like SimPickerItem.sim_id; sim_id below uses the same
		/// encoding.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong target_id
		{
			get { return __pbn__target_id ?? default(ulong); }
			set
			{
				if (target_id == value) return;
				__pbn__target_id = value;
				IsChanged = true;
				OnPropertyChanged("target_id");
			}
		}
		public bool ShouldSerializetarget_id() => __pbn__target_id != null;
		public void Resettarget_id() => __pbn__target_id = null;

		private global::System.Nullable<ulong> __pbn__sim_id;
		[global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong sim_id
		{
			get { return __pbn__sim_id ?? default(ulong); }
			set
			{
				if (sim_id == value) return;
				__pbn__sim_id = value;
				IsChanged = true;
				OnPropertyChanged("sim_id");
			}
		}
		public bool ShouldSerializesim_id() => __pbn__sim_id != null;
		public void Resetsim_id() => __pbn__sim_id = null;

		/// <summary>
		/// Despite being an array, the same reference-equality and null-means-absent rules as the
		/// other ulong arrays apply.
		/// </summary>
		private ulong[] _situation_resource_id;
		[global::ProtoBuf.ProtoMember(6)]
		public ulong[] situation_resource_id
		{
			get { return _situation_resource_id; }
			set
			{
				if (global::System.Object.Equals(_situation_resource_id, value)) return;
				_situation_resource_id = value;
				IsChanged = true;
				OnPropertyChanged("situation_resource_id");
			}
		}
		private global::System.Nullable<ulong> __pbn__creation_time;
		[global::ProtoBuf.ProtoMember(7)]
		public ulong creation_time
		{
			get { return __pbn__creation_time ?? default(ulong); }
			set
			{
				if (creation_time == value) return;
				__pbn__creation_time = value;
				IsChanged = true;
				OnPropertyChanged("creation_time");
			}
		}
		public bool ShouldSerializecreation_time() => __pbn__creation_time != null;
		public void Resetcreation_time() => __pbn__creation_time = null;

		/// <summary>
		/// Nested SituationEditData; only replacing the instance raises edit_data here, while
		/// changes inside it set IsChanged on the nested object, not on this one.
		/// </summary>
		private SituationEditData _edit_data;
		[global::ProtoBuf.ProtoMember(8)]
		public SituationEditData edit_data
		{
			get { return _edit_data; }
			set
			{
				if (global::System.Object.Equals(_edit_data, value)) return;
				_edit_data = value;
				IsChanged = true;
				OnPropertyChanged("edit_data");
			}
		}
		/// <summary>
		/// Optional; 0 is reported when unset, matching the other nullable scalars.
		/// </summary>
		private global::System.Nullable<uint> __pbn__situation_category;
		[global::ProtoBuf.ProtoMember(9)]
		public uint situation_category
		{
			get { return __pbn__situation_category ?? default(uint); }
			set
			{
				if (situation_category == value) return;
				__pbn__situation_category = value;
				IsChanged = true;
				OnPropertyChanged("situation_category");
			}
		}
		public bool ShouldSerializesituation_category() => __pbn__situation_category != null;
		public void Resetsituation_category() => __pbn__situation_category = null;

		/// <summary>
		/// Unknown fields survive a read-modify-write cycle of this message through this extension
		/// store.
		/// </summary>
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}
