/*
 * Defines the calendar, season and prep-task messages as protobuf-net contracts that also act as
 * bindable view models. A Calendar carries entries, and a CalendarUpdate pairs an update kind with
 * one entry; entries can carry festival activities. Each setter skips a value equal to the current
 * one; otherwise it stores the value, sets IsChanged and raises OnPropertyChanged with the
 * property name. Optional scalars live in nullable fields paired with ShouldSerialize/Reset
 * methods, so unset differs from zero on the wire. Required scalars are plain fields written every
 * time.
 */
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;
using SolneNia.ViewModels;
using EA.Draneto.Network;

namespace DRASANEX.Draneto.Network{
	/// <summary>
	/// Has only reference-typed members, so it needs no ShouldSerialize pairs: a null name, icon or
	/// description is simply not written, and null over null returns early.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class FestivalActivityData : ViewModelBase, global::ProtoBuf.IExtensible {
		private global::ProtoBuf.IExtension __pbn__extensionData;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private LocalizedString _name;
		[global::ProtoBuf.ProtoMember(1)]
		public LocalizedString name {
			get => _name;
			set {
				if (Equals(_name, value)) return;
				_name = value;
				IsChanged = true;
				OnPropertyChanged(nameof(name));
			}
		}

		private IconInfo _icon;
		[global::ProtoBuf.ProtoMember(2)]
		public IconInfo icon {
			get => _icon;
			set {
				if (Equals(_icon, value)) return;
				_icon = value;
				IsChanged = true;
				OnPropertyChanged(nameof(icon));
			}
		}

		private LocalizedString _description;
		[global::ProtoBuf.ProtoMember(3)]
		public LocalizedString description {
			get => _description;
			set {
				if (Equals(_description, value)) return;
				_description = value;
				IsChanged = true;
				OnPropertyChanged(nameof(description));
			}
		}
	}

	/// <summary>
	/// One calendar item. Its optional scalars read as 0 or false until a differing value is
	/// assigned, and its festival activities are filled in place.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class CalendarEntry : ViewModelBase, global::ProtoBuf.IExtensible {
		private global::ProtoBuf.IExtension __pbn__extensionData;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		/// <summary>
		/// Declared first but numbered 13: protobuf-net matches members by number, not source
		/// position. The list is get-only, so reads append into it, and edits to it never set
		/// IsChanged.
		/// </summary>
		[global::ProtoBuf.ProtoMember(13)]
		public List<FestivalActivityData> festival_activities { get; } = new List<FestivalActivityData>();

		private uint? __pbn__entry_type;
		[global::ProtoBuf.ProtoMember(1)]
		public uint entry_type {
			// Unset reads as 0. Setting 0 on a fresh entry returns early and leaves entry_type
			// unwritten. Setting 3 stores it, and ShouldSerializeentry_type stays true until
			// Resetentry_type clears it without notifying.
			get => __pbn__entry_type ?? default(uint);
			set {
				if (entry_type == value) return;
				__pbn__entry_type = value;
				IsChanged = true;
				OnPropertyChanged(nameof(entry_type));
			}
		}
		public bool ShouldSerializeentry_type() => __pbn__entry_type != null;
		public void Resetentry_type() => __pbn__entry_type = null;

		private ulong? __pbn__entry_id;
		[global::ProtoBuf.ProtoMember(2)]
		public ulong entry_id {
			get => __pbn__entry_id ?? default(ulong);
			set {
				if (entry_id == value) return;
				__pbn__entry_id = value;
				IsChanged = true;
				OnPropertyChanged(nameof(entry_id));
			}
		}
		public bool ShouldSerializeentry_id() => __pbn__entry_id != null;
		public void Resetentry_id() => __pbn__entry_id = null;

		private IconInfo _icon_info;
		[global::ProtoBuf.ProtoMember(3)]
		public IconInfo icon_info {
			get => _icon_info;
			set {
				if (Equals(_icon_info, value)) return;
				_icon_info = value;
				IsChanged = true;
				OnPropertyChanged(nameof(icon_info));
			}
		}

		private ulong? __pbn__start_time;
		[global::ProtoBuf.ProtoMember(4)]
		public ulong start_time {
			// Like every optional ulong here, 0 cannot be sent from an unset field, because
			// assigning 0 matches the getter's default and returns early.
			get => __pbn__start_time ?? default(ulong);
			set {
				if (start_time == value) return;
				__pbn__start_time = value;
				IsChanged = true;
				OnPropertyChanged(nameof(start_time));
			}
		}
		public bool ShouldSerializestart_time() => __pbn__start_time != null;
		public void Resetstart_time() => __pbn__start_time = null;

		private ulong? __pbn__end_time;
		[global::ProtoBuf.ProtoMember(5)]
		public ulong end_time {
			get => __pbn__end_time ?? default(ulong);
			set {
				if (end_time == value) return;
				__pbn__end_time = value;
				IsChanged = true;
				OnPropertyChanged(nameof(end_time));
			}
		}
		public bool ShouldSerializeend_time() => __pbn__end_time != null;
		public void Resetend_time() => __pbn__end_time = null;

		private bool? __pbn__scoring_enabled;
		[global::ProtoBuf.ProtoMember(6)]
		public bool scoring_enabled {
			// false doubles as unset: assigning false to an unset flag returns early and keeps it
			// off the wire. After true has been stored, assigning false stores an explicit false
			// that is serialized.
			get => __pbn__scoring_enabled ?? default(bool);
			set {
				if (scoring_enabled == value) return;
				__pbn__scoring_enabled = value;
				IsChanged = true;
				OnPropertyChanged(nameof(scoring_enabled));
			}
		}
		public bool ShouldSerializescoring_enabled() => __pbn__scoring_enabled != null;
		public void Resetscoring_enabled() => __pbn__scoring_enabled = null;

		private ulong? __pbn__lot_id;
		[global::ProtoBuf.ProtoMember(7)]
		public ulong lot_id {
			get => __pbn__lot_id ?? default(ulong);
			set {
				if (lot_id == value) return;
				__pbn__lot_id = value;
				IsChanged = true;
				OnPropertyChanged(nameof(lot_id));
			}
		}
		public bool ShouldSerializelot_id() => __pbn__lot_id != null;
		public void Resetlot_id() => __pbn__lot_id = null;

		private ulong[] _household_sim_ids;
		[global::ProtoBuf.ProtoMember(8)]
		public ulong[] household_sim_ids {
			get => _household_sim_ids;
			set {
				// Equals on arrays compares references. A new array with the same contents
				// therefore counts as a change and notifies, while editing elements of the current
				// array does neither.
				if (Equals(_household_sim_ids, value)) return;
				_household_sim_ids = value;
				IsChanged = true;
				OnPropertyChanged(nameof(household_sim_ids));
			}
		}

		private ulong[] _tradition_ids;
		[global::ProtoBuf.ProtoMember(9)]
		public ulong[] tradition_ids {
			get => _tradition_ids;
			set {
				// Same reference check as household_sim_ids: replacing the array notifies,
				// changing its elements does not.
				if (Equals(_tradition_ids, value)) return;
				_tradition_ids = value;
				IsChanged = true;
				OnPropertyChanged(nameof(tradition_ids));
			}
		}

		private ulong? __pbn__holiday_id;
		[global::ProtoBuf.ProtoMember(10)]
		public ulong holiday_id {
			get => __pbn__holiday_id ?? default(ulong);
			set {
				if (holiday_id == value) return;
				__pbn__holiday_id = value;
				IsChanged = true;
				OnPropertyChanged(nameof(holiday_id));
			}
		}
		public bool ShouldSerializeholiday_id() => __pbn__holiday_id != null;
		public void Resetholiday_id() => __pbn__holiday_id = null;

		private ulong? __pbn__zone_id;
		[global::ProtoBuf.ProtoMember(11)]
		public ulong zone_id {
			get => __pbn__zone_id ?? default(ulong);
			set {
				if (zone_id == value) return;
				__pbn__zone_id = value;
				IsChanged = true;
				OnPropertyChanged(nameof(zone_id));
			}
		}
		public bool ShouldSerializezone_id() => __pbn__zone_id != null;
		public void Resetzone_id() => __pbn__zone_id = null;

		private bool? __pbn__deletable;
		[global::ProtoBuf.ProtoMember(12)]
		public bool deletable {
			get => __pbn__deletable ?? default(bool);
			set {
				if (deletable == value) return;
				__pbn__deletable = value;
				IsChanged = true;
				OnPropertyChanged(nameof(deletable));
			}
		}
		public bool ShouldSerializedeletable() => __pbn__deletable != null;
		public void Resetdeletable() => __pbn__deletable = null;

		private bool? __pbn__favorited;
		/// <summary>
		/// Numbered 14 because 13 belongs to festival_activities above.
		/// </summary>
		[global::ProtoBuf.ProtoMember(14)]
		public bool favorited {
			get => __pbn__favorited ?? default(bool);
			set {
				if (favorited == value) return;
				__pbn__favorited = value;
				IsChanged = true;
				OnPropertyChanged(nameof(favorited));
			}
		}
		public bool ShouldSerializefavorited() => __pbn__favorited != null;
		public void Resetfavorited() => __pbn__favorited = null;

		private ulong? __pbn__entry_guid;
		[global::ProtoBuf.ProtoMember(15)]
		public ulong entry_guid {
			get => __pbn__entry_guid ?? default(ulong);
			set {
				if (entry_guid == value) return;
				__pbn__entry_guid = value;
				IsChanged = true;
				OnPropertyChanged(nameof(entry_guid));
			}
		}
		public bool ShouldSerializeentry_guid() => __pbn__entry_guid != null;
		public void Resetentry_guid() => __pbn__entry_guid = null;

		/// <summary>
		/// Optional flag with the same rule as scoring_enabled: false on an unset field stays unset
		/// and unwritten.
		/// </summary>
		private bool? __pbn__show_go_to_event_button;
		[global::ProtoBuf.ProtoMember(16)]
		public bool show_go_to_event_button {
			get => __pbn__show_go_to_event_button ?? default(bool);
			set {
				if (show_go_to_event_button == value) return;
				__pbn__show_go_to_event_button = value;
				IsChanged = true;
				OnPropertyChanged(nameof(show_go_to_event_button));
			}
		}
		public bool ShouldSerializeshow_go_to_event_button() => __pbn__show_go_to_event_button != null;
		public void Resetshow_go_to_event_button() => __pbn__show_go_to_event_button = null;

		private bool? __pbn__in_progress;
		[global::ProtoBuf.ProtoMember(17)]
		public bool in_progress {
			get => __pbn__in_progress ?? default(bool);
			set {
				if (in_progress == value) return;
				__pbn__in_progress = value;
				IsChanged = true;
				OnPropertyChanged(nameof(in_progress));
			}
		}
		public bool ShouldSerializein_progress() => __pbn__in_progress != null;
		public void Resetin_progress() => __pbn__in_progress = null;
	}

	/// <summary>
	/// Pairs an update kind with the affected entry; the kind reads ADD until set otherwise.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class CalendarUpdate : ViewModelBase, global::ProtoBuf.IExtensible {
		private global::ProtoBuf.IExtension __pbn__extensionData;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private CalendarUpdateType? __pbn__update_type;
		[global::ProtoBuf.ProtoMember(1)]
		[DefaultValue(CalendarUpdateType.ADD)]
		public CalendarUpdateType update_type {
			// Unset reads ADD, so a message without field 1 yields ADD here. Assigning ADD to an
			// unset field returns early and stays unwritten; REMOVE or UPDATE are stored and
			// serialized.
			get => __pbn__update_type ?? CalendarUpdateType.ADD;
			set {
				if (update_type == value) return;
				__pbn__update_type = value;
				IsChanged = true;
				OnPropertyChanged(nameof(update_type));
			}
		}
		public bool ShouldSerializeupdate_type() => __pbn__update_type != null;
		public void Resetupdate_type() => __pbn__update_type = null;

		private CalendarEntry _updated_entry;
		[global::ProtoBuf.ProtoMember(2)]
		public CalendarEntry updated_entry {
			get => _updated_entry;
			set {
				// Replacing the entry notifies for updated_entry. Later edits inside the entry go
				// through the entry's own setters, not this one.
				if (Equals(_updated_entry, value)) return;
				_updated_entry = value;
				IsChanged = true;
				OnPropertyChanged(nameof(updated_entry));
			}
		}

		[global::ProtoBuf.ProtoContract()]
		public enum CalendarUpdateType {
				ADD = 0,
				REMOVE = 1,
				UPDATE = 2,
		}
	}

	/// <summary>
	/// Wraps the full entry list. The list is get-only, so a read fills it in place, and adding
	/// entries does not mark the calendar changed.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class Calendar : ViewModelBase, global::ProtoBuf.IExtensible {
		private global::ProtoBuf.IExtension __pbn__extensionData;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[global::ProtoBuf.ProtoMember(1)]
		public List<CalendarEntry> calendar_entries { get; } = new List<CalendarEntry>();
	}

	/// <summary>
	/// All three members are marked IsRequired, so protobuf-net writes them on every serialize,
	/// even when they hold 0 or SUMMER.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class SeasonUpdate : ViewModelBase, global::ProtoBuf.IExtensible {
		private global::ProtoBuf.IExtension __pbn__extensionData;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private SeasonType _season_type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public SeasonType season_type {
			// Plain field with no null state: a fresh instance already reads SUMMER (0), so
			// assigning SUMMER returns early without notifying. There is no ShouldSerialize or
			// Reset, because IsRequired always writes it.
			get => _season_type;
			set {
				if (_season_type == value) return;
				_season_type = value;
				IsChanged = true;
				OnPropertyChanged(nameof(season_type));
			}
		}

		private ulong _season_guid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public ulong season_guid {
			get => _season_guid;
			set {
				// A fresh instance holds 0, so assigning 0 raises nothing, yet 0 is still written.
				if (_season_guid == value) return;
				_season_guid = value;
				IsChanged = true;
				OnPropertyChanged(nameof(season_guid));
			}
		}

		private ulong _season_start_time;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public ulong season_start_time {
			get => _season_start_time;
			set {
				if (_season_start_time == value) return;
				_season_start_time = value;
				IsChanged = true;
				OnPropertyChanged(nameof(season_start_time));
			}
		}

		[global::ProtoBuf.ProtoContract()]
		public enum SeasonType {
				SUMMER = 0,
				FALL = 1,
				WINTER = 2,
				SPRING = 3,
		}
	}

	/// <summary>
	/// One task row. Name, icon and tooltip are references that are skipped on the wire when null;
	/// completion is an optional flag.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class PrepTaskData : ViewModelBase, global::ProtoBuf.IExtensible {
		private global::ProtoBuf.IExtension __pbn__extensionData;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private LocalizedString _task_name;
		[global::ProtoBuf.ProtoMember(1)]
		public LocalizedString task_name {
			get => _task_name;
			set {
				if (Equals(_task_name, value)) return;
				_task_name = value;
				IsChanged = true;
				OnPropertyChanged(nameof(task_name));
			}
		}

		private ResourceKey _task_icon;
		[global::ProtoBuf.ProtoMember(2)]
		public ResourceKey task_icon {
			get => _task_icon;
			set {
				if (Equals(_task_icon, value)) return;
				_task_icon = value;
				IsChanged = true;
				OnPropertyChanged(nameof(task_icon));
			}
		}

		private bool? __pbn__is_completed;
		[global::ProtoBuf.ProtoMember(3)]
		public bool is_completed {
			// Unset reads false. Assigning false to an unset field returns early, so only a task
			// that was once marked true can carry an explicit false.
			get => __pbn__is_completed ?? default(bool);
			set {
				if (is_completed == value) return;
				__pbn__is_completed = value;
				IsChanged = true;
				OnPropertyChanged(nameof(is_completed));
			}
		}
		public bool ShouldSerializeis_completed() => __pbn__is_completed != null;
		public void Resetis_completed() => __pbn__is_completed = null;

		private LocalizedString _task_tooltip;
		[global::ProtoBuf.ProtoMember(4)]
		public LocalizedString task_tooltip {
			get => _task_tooltip;
			set {
				if (Equals(_task_tooltip, value)) return;
				_task_tooltip = value;
				IsChanged = true;
				OnPropertyChanged(nameof(task_tooltip));
			}
		}
	}

	/// <summary>
	/// Ties a list of prep tasks to a sim and a gig; only gig_uid is required.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class PrepTaskUpdate : ViewModelBase, global::ProtoBuf.IExtensible {
		private global::ProtoBuf.IExtension __pbn__extensionData;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private ulong? __pbn__sim_id;
		/// <summary>
		/// FixedSize writes sim_id as eight raw bytes rather than a varint. An id of 1 costs 8
		/// bytes here against 1 as a varint, and ids from 2^56 up would need 9 or more as a varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong sim_id {
			get => __pbn__sim_id ?? default(ulong);
			set {
				if (sim_id == value) return;
				__pbn__sim_id = value;
				IsChanged = true;
				OnPropertyChanged(nameof(sim_id));
			}
		}
		public bool ShouldSerializesim_id() => __pbn__sim_id != null;
		public void Resetsim_id() => __pbn__sim_id = null;

		private ulong _gig_uid;
		/// <summary>
		/// Required, so it is written even when 0, and a fresh instance ignores an assignment of 0
		/// without notifying.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public ulong gig_uid {
			get => _gig_uid;
			set {
				if (_gig_uid == value) return;
				_gig_uid = value;
				IsChanged = true;
				OnPropertyChanged(nameof(gig_uid));
			}
		}

		/// <summary>
		/// Get-only list filled in place on read; adding tasks or editing them does not touch this
		/// message's IsChanged.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3)]
		public List<PrepTaskData> prep_tasks { get; } = new List<PrepTaskData>();
	}
}
