/*
 * Declares protobuf-net message classes for several saved service records: lifestyle notification
 * flags, ABTestData and LiveEventData states, assigned animals, purchase picker groups, lunar
 * phase values, clan leaders and members, and graduation id lists. Each service class is a root
 * that holds either scalars or get-only lists of nested record classes, which protobuf-net fills
 * on read and walks on write. Each scalar keeps its presence in a nullable backing field: the
 * getter returns the type's default when the field is unset, ShouldSerialize reports presence so
 * unset fields are skipped, and Reset clears it. Setters set IsChanged and raise a notification
 * only when the value actually differs.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace EA.Draneto.Persistence
{
	[ProtoContract]
	public class PersistableLifestyleService : SolneNia.ViewModels.ViewModelBase, IExtensible
	{
		/// <summary>
		/// Holds fields read from the stream that match no ProtoMember here, so protobuf-net can
		/// write them back on save instead of dropping them. GetExtensionObject creates this object
		/// lazily when createIfMissing is true.
		/// </summary>
		private IExtension __pbn__extensionData;

		/// <summary>
		/// Null means the flag was never assigned or was reset. The getter then reports false and
		/// ShouldSerialize keeps the flag off the wire.
		/// </summary>
		private bool? __pbn__has_seen_daily_cap_notification;
		private bool? __pbn__has_seen_in_progress_notification;
		private bool? __pbn__has_seen_hidden_notification;
		/// <summary>
		/// Has no nullable wrapper and no ShouldSerialize pair: a null array simply contributes no
		/// elements when written.
		/// </summary>
		private ulong[] hiddenLifestyles;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// The number is the wire tag. Renumbering any ProtoMember here makes saved data load into
		/// the wrong property, or be kept only as extension data.
		/// </summary>
		[ProtoMember(1)]
		public bool has_seen_daily_cap_notification
		{
			get
			{
				return __pbn__has_seen_daily_cap_notification.GetValueOrDefault();
			}
			set
			{
				// Comparing through the getter makes assigning false to an unset flag a no-op: the
				// field stays null, IsChanged is untouched and nothing is serialized. Assigning
				// true stores it, and a later false then stores an explicit false that is written.
				if (has_seen_daily_cap_notification != value)
				{
					__pbn__has_seen_daily_cap_notification = value;
					IsChanged = true;
					OnPropertyChanged("has_seen_daily_cap_notification");
				}
			}
		}

		/// <summary>
		/// protobuf-net finds this method by naming convention before writing member 1; returning
		/// false omits the field.
		/// </summary>
		public bool ShouldSerializehas_seen_daily_cap_notification()
		{
			return __pbn__has_seen_daily_cap_notification.HasValue;
		}

		/// <summary>
		/// Clears presence directly without going through the setter, so it neither sets IsChanged
		/// nor raises a property-change notification.
		/// </summary>
		public void Resethas_seen_daily_cap_notification()
		{
			__pbn__has_seen_daily_cap_notification = null;
		}

		[ProtoMember(2)]
		public bool has_seen_in_progress_notification
		{
			get
			{
				return __pbn__has_seen_in_progress_notification.GetValueOrDefault();
			}
			set
			{
				if (has_seen_in_progress_notification != value)
				{
					__pbn__has_seen_in_progress_notification = value;
					IsChanged = true;
					OnPropertyChanged("has_seen_in_progress_notification");
				}
			}
		}

		public bool ShouldSerializehas_seen_in_progress_notification()
		{
			return __pbn__has_seen_in_progress_notification.HasValue;
		}

		public void Resethas_seen_in_progress_notification()
		{
			__pbn__has_seen_in_progress_notification = null;
		}

		[ProtoMember(3)]
		public bool has_seen_hidden_notification
		{
			get
			{
				return __pbn__has_seen_hidden_notification.GetValueOrDefault();
			}
			set
			{
				if (has_seen_hidden_notification != value)
				{
					__pbn__has_seen_hidden_notification = value;
					IsChanged = true;
					OnPropertyChanged("has_seen_hidden_notification");
				}
			}
		}

		public bool ShouldSerializehas_seen_hidden_notification()
		{
			return __pbn__has_seen_hidden_notification.HasValue;
		}

		public void Resethas_seen_hidden_notification()
		{
			__pbn__has_seen_hidden_notification = null;
		}

		[ProtoMember(4)]
		public ulong[] hidden_lifestyles
		{
			get
			{
				return hiddenLifestyles;
			}
			set
			{
				// object.Equals on arrays compares references. Assigning a new array with
				// identical contents still sets IsChanged, while editing elements of the current
				// array in place raises nothing.
				if (!object.Equals(hiddenLifestyles, value))
				{
					hiddenLifestyles = value;
					IsChanged = true;
					OnPropertyChanged("hidden_lifestyles");
				}
			}
		}
	}

	[ProtoContract]
	public class PersistableABTestService : SolneNia.ViewModels.ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		/// <summary>
		/// Get-only and created up front, so it is not null, and deserialization adds into this
		/// instance. Adding or removing entries goes through no setter here, so it does not set
		/// IsChanged on this object.
		/// </summary>
		[ProtoMember(1)]
		public List<ABTestData> ab_test_data { get; } = new List<ABTestData>();

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// Each entry pairs a name with a two-valued state. Both follow the presence pattern, so
		/// either can be absent on the wire.
		/// </summary>
		[ProtoContract]
		public class ABTestData : SolneNia.ViewModels.ViewModelBase, IExtensible
		{
			private IExtension __pbn__extensionData;

			private string __pbn__name;
			private ABTestState? __pbn__state;

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
			}

			[ProtoMember(1)]
			[System.ComponentModel.DefaultValue("")]
			public string name
			{
				get
				{
					// An unset name reads as an empty string, so callers get "" rather than null
					// from the getter.
					return __pbn__name ?? "";
				}
				set
				{
					// Unlike the numeric fields, this compares the raw field, not the getter. On a
					// fresh instance, assigning "" differs from null, so it is stored and
					// ShouldSerializename returns true even though the getter's result did not
					// change. Assigning null clears presence and still sets IsChanged.
					if (!string.Equals(__pbn__name, value))
					{
						__pbn__name = value;
						IsChanged = true;
						OnPropertyChanged("name");
					}
				}
			}

			public bool ShouldSerializename()
			{
				return __pbn__name != null;
			}

			public void Resetname()
			{
				__pbn__name = null;
			}

			/// <summary>
			/// An unset state reads as COMPLETED, because COMPLETED is the enum's zero value.
			/// </summary>
			[ProtoMember(2)]
			[System.ComponentModel.DefaultValue(ABTestState.COMPLETED)]
			public ABTestState state
			{
				get
				{
					return __pbn__state.GetValueOrDefault();
				}
				set
				{
					// Example: on a fresh record, state = COMPLETED compares 0 with 0 and stores
					// nothing, so the field stays unwritten. state = ACTIVE compares 1 with 0,
					// stores it, and marks the record changed.
					if (state != value)
					{
						__pbn__state = value;
						IsChanged = true;
						OnPropertyChanged("state");
					}
				}
			}

			public bool ShouldSerializestate()
			{
				return __pbn__state.HasValue;
			}

			public void Resetstate()
			{
				__pbn__state = null;
			}

			/// <summary>
			/// The numeric values are what is written to the stream, so renumbering them changes
			/// how saved states load back.
			/// </summary>
			[ProtoContract]
			public enum ABTestState
			{
				COMPLETED = 0,
				ACTIVE = 1
			}
		}
	}

	[ProtoContract]
	public class PersistableLiveEventService : SolneNia.ViewModels.ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		/// <summary>
		/// Holds the event records in the order they were read or added. Nothing in this code keeps
		/// event_id values unique.
		/// </summary>
		[ProtoMember(1)]
		public List<LiveEventData> live_event_data { get; } = new List<LiveEventData>();

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoContract]
		public class LiveEventData : SolneNia.ViewModels.ViewModelBase, IExtensible
		{
			private IExtension __pbn__extensionData;

			/// <summary>
			/// Through the getter, an unset id and a stored 0 both read as 0.
			/// ShouldSerializeevent_id is the only way to tell them apart.
			/// </summary>
			private uint? __pbn__event_id;
			private LiveEventState? __pbn__state;

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
			}

			[ProtoMember(1)]
			public uint event_id
			{
				get
				{
					return __pbn__event_id.GetValueOrDefault();
				}
				set
				{
					if (event_id != value)
					{
						__pbn__event_id = value;
						IsChanged = true;
						OnPropertyChanged("event_id");
					}
				}
			}

			public bool ShouldSerializeevent_id()
			{
				return __pbn__event_id.HasValue;
			}

			public void Resetevent_id()
			{
				__pbn__event_id = null;
			}

			[ProtoMember(2)]
			[System.ComponentModel.DefaultValue(LiveEventState.COMPLETED)]
			public LiveEventState state
			{
				get
				{
					return __pbn__state.GetValueOrDefault();
				}
				set
				{
					// Follows the same rule as ABTestData.state: assigning COMPLETED to an unset
					// state stores nothing, and assigning ACTIVE stores 1.
					if (state != value)
					{
						__pbn__state = value;
						IsChanged = true;
						OnPropertyChanged("state");
					}
				}
			}

			public bool ShouldSerializestate()
			{
				return __pbn__state.HasValue;
			}

			public void Resetstate()
			{
				__pbn__state = null;
			}

			[ProtoContract]
			public enum LiveEventState
			{
				COMPLETED = 0,
				ACTIVE = 1
			}
		}
	}

	/// <summary>
	/// A record of six optional ulong ids, each with its own presence pattern. Fields left unset
	/// are omitted from the stream and read back as 0.
	/// </summary>
	[ProtoContract]
	public class PersistableAssignedAnimals : SolneNia.ViewModels.ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong? __pbn__obj_id;
		private ulong? __pbn__home_id;
		private ulong? __pbn__animal_type;
		private ulong? __pbn__owner_household_id;
		private ulong? __pbn__zone_id;
		private ulong? __pbn__open_street_id;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public ulong obj_id
		{
			get
			{
				return __pbn__obj_id.GetValueOrDefault();
			}
			set
			{
				// Assigning 0 to an unset id leaves it absent. Once a nonzero id has been stored,
				// assigning 0 stores an explicit 0 that is then serialized.
				if (obj_id != value)
				{
					__pbn__obj_id = value;
					IsChanged = true;
					OnPropertyChanged("obj_id");
				}
			}
		}

		public bool ShouldSerializeobj_id()
		{
			return __pbn__obj_id.HasValue;
		}

		public void Resetobj_id()
		{
			__pbn__obj_id = null;
		}

		[ProtoMember(2)]
		public ulong home_id
		{
			get
			{
				return __pbn__home_id.GetValueOrDefault();
			}
			set
			{
				if (home_id != value)
				{
					__pbn__home_id = value;
					IsChanged = true;
					OnPropertyChanged("home_id");
				}
			}
		}

		public bool ShouldSerializehome_id()
		{
			return __pbn__home_id.HasValue;
		}

		public void Resethome_id()
		{
			__pbn__home_id = null;
		}

		[ProtoMember(3)]
		public ulong animal_type
		{
			get
			{
				return __pbn__animal_type.GetValueOrDefault();
			}
			set
			{
				if (animal_type != value)
				{
					__pbn__animal_type = value;
					IsChanged = true;
					OnPropertyChanged("animal_type");
				}
			}
		}

		public bool ShouldSerializeanimal_type()
		{
			return __pbn__animal_type.HasValue;
		}

		public void Resetanimal_type()
		{
			__pbn__animal_type = null;
		}

		[ProtoMember(4)]
		public ulong owner_household_id
		{
			get
			{
				return __pbn__owner_household_id.GetValueOrDefault();
			}
			set
			{
				if (owner_household_id != value)
				{
					__pbn__owner_household_id = value;
					IsChanged = true;
					OnPropertyChanged("owner_household_id");
				}
			}
		}

		public bool ShouldSerializeowner_household_id()
		{
			return __pbn__owner_household_id.HasValue;
		}

		public void Resetowner_household_id()
		{
			__pbn__owner_household_id = null;
		}

		[ProtoMember(5)]
		public ulong zone_id
		{
			get
			{
				return __pbn__zone_id.GetValueOrDefault();
			}
			set
			{
				if (zone_id != value)
				{
					__pbn__zone_id = value;
					IsChanged = true;
					OnPropertyChanged("zone_id");
				}
			}
		}

		public bool ShouldSerializezone_id()
		{
			return __pbn__zone_id.HasValue;
		}

		public void Resetzone_id()
		{
			__pbn__zone_id = null;
		}

		[ProtoMember(6)]
		public ulong open_street_id
		{
			get
			{
				return __pbn__open_street_id.GetValueOrDefault();
			}
			set
			{
				if (open_street_id != value)
				{
					__pbn__open_street_id = value;
					IsChanged = true;
					OnPropertyChanged("open_street_id");
				}
			}
		}

		public bool ShouldSerializeopen_street_id()
		{
			return __pbn__open_street_id.HasValue;
		}

		public void Resetopen_street_id()
		{
			__pbn__open_street_id = null;
		}
	}

	[ProtoContract]
	public class PersistableAnimalService : SolneNia.ViewModels.ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		/// <summary>
		/// Get-only list of animal records. Changes to its entries raise IsChanged on the entries
		/// themselves, not on this service object.
		/// </summary>
		[ProtoMember(1)]
		public List<PersistableAssignedAnimals> animal_data { get; } = new List<PersistableAssignedAnimals>();

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}

	/// <summary>
	/// Pairs a quantity with an object_definition id. Both read as 0 when unset, and the setters do
	/// not check the range of either.
	/// </summary>
	[ProtoContract]
	public class PresistablePurchasePickerGroupItem : SolneNia.ViewModels.ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private uint? __pbn__quantity;
		private ulong? __pbn__object_definition;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public uint quantity
		{
			get
			{
				return __pbn__quantity.GetValueOrDefault();
			}
			set
			{
				if (quantity != value)
				{
					__pbn__quantity = value;
					IsChanged = true;
					OnPropertyChanged("quantity");
				}
			}
		}

		public bool ShouldSerializequantity()
		{
			return __pbn__quantity.HasValue;
		}

		public void Resetquantity()
		{
			__pbn__quantity = null;
		}

		[ProtoMember(2)]
		public ulong object_definition
		{
			get
			{
				return __pbn__object_definition.GetValueOrDefault();
			}
			set
			{
				if (object_definition != value)
				{
					__pbn__object_definition = value;
					IsChanged = true;
					OnPropertyChanged("object_definition");
				}
			}
		}

		public bool ShouldSerializeobject_definition()
		{
			return __pbn__object_definition.HasValue;
		}

		public void Resetobject_definition()
		{
			__pbn__object_definition = null;
		}
	}

	/// <summary>
	/// A group record in which timestamp and picker_group are optional scalars and items is a list
	/// that is always present. The ProtoMember numbers, not the declaration order, fix each
	/// member's wire tag.
	/// </summary>
	[ProtoContract]
	public class PersistablePurchasePickerGroupData : SolneNia.ViewModels.ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong? __pbn__timestamp;
		private uint? __pbn__picker_group;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public ulong timestamp
		{
			get
			{
				return __pbn__timestamp.GetValueOrDefault();
			}
			set
			{
				if (timestamp != value)
				{
					__pbn__timestamp = value;
					IsChanged = true;
					OnPropertyChanged("timestamp");
				}
			}
		}

		public bool ShouldSerializetimestamp()
		{
			return __pbn__timestamp.HasValue;
		}

		public void Resettimestamp()
		{
			__pbn__timestamp = null;
		}

		/// <summary>
		/// Item records are nested messages; each one tracks its own IsChanged separately from this
		/// group.
		/// </summary>
		[ProtoMember(2)]
		public List<PresistablePurchasePickerGroupItem> items { get; } = new List<PresistablePurchasePickerGroupItem>();

		[ProtoMember(3)]
		public uint picker_group
		{
			get
			{
				return __pbn__picker_group.GetValueOrDefault();
			}
			set
			{
				if (picker_group != value)
				{
					__pbn__picker_group = value;
					IsChanged = true;
					OnPropertyChanged("picker_group");
				}
			}
		}

		public bool ShouldSerializepicker_group()
		{
			return __pbn__picker_group.HasValue;
		}

		public void Resetpicker_group()
		{
			__pbn__picker_group = null;
		}
	}

	[ProtoContract]
	public class PersistablePurchasePickerService : SolneNia.ViewModels.ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		/// <summary>
		/// Root list of picker groups. Duplicate picker_group values are accepted as they are.
		/// </summary>
		[ProtoMember(1)]
		public List<PersistablePurchasePickerGroupData> picker_group_data { get; } = new List<PersistablePurchasePickerGroupData>();

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}

	/// <summary>
	/// Two optional scalars with no link enforced between them: either can be set, reset or
	/// serialized without the other.
	/// </summary>
	[ProtoContract]
	public class PersistableLunarCycleService : SolneNia.ViewModels.ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private uint? __pbn__current_phase;
		private ulong? __pbn__phase_start_time;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public uint current_phase
		{
			get
			{
				return __pbn__current_phase.GetValueOrDefault();
			}
			set
			{
				if (current_phase != value)
				{
					__pbn__current_phase = value;
					IsChanged = true;
					OnPropertyChanged("current_phase");
				}
			}
		}

		public bool ShouldSerializecurrent_phase()
		{
			return __pbn__current_phase.HasValue;
		}

		public void Resetcurrent_phase()
		{
			__pbn__current_phase = null;
		}

		[ProtoMember(2)]
		public ulong phase_start_time
		{
			get
			{
				return __pbn__phase_start_time.GetValueOrDefault();
			}
			set
			{
				if (phase_start_time != value)
				{
					__pbn__phase_start_time = value;
					IsChanged = true;
					OnPropertyChanged("phase_start_time");
				}
			}
		}

		public bool ShouldSerializephase_start_time()
		{
			return __pbn__phase_start_time.HasValue;
		}

		public void Resetphase_start_time()
		{
			__pbn__phase_start_time = null;
		}
	}

	[ProtoContract]
	public class PersistableClanService : SolneNia.ViewModels.ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		/// <summary>
		/// Leaders and members sit in separate lists and are linked only by clan_guid values.
		/// Nothing here keeps the two lists consistent or the guids unique.
		/// </summary>
		[ProtoMember(1)]
		public List<ClanLeaderData> clan_leaders { get; } = new List<ClanLeaderData>();

		[ProtoMember(2)]
		public List<ClanMembersData> clan_members { get; } = new List<ClanMembersData>();

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}

	[ProtoContract]
	public class ClanLeaderData : SolneNia.ViewModels.ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong? __pbn__clan_guid;
		private ulong? __pbn__leader_sim_id;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public ulong clan_guid
		{
			get
			{
				return __pbn__clan_guid.GetValueOrDefault();
			}
			set
			{
				if (clan_guid != value)
				{
					__pbn__clan_guid = value;
					IsChanged = true;
					OnPropertyChanged("clan_guid");
				}
			}
		}

		public bool ShouldSerializeclan_guid()
		{
			return __pbn__clan_guid.HasValue;
		}

		public void Resetclan_guid()
		{
			__pbn__clan_guid = null;
		}

		/// <summary>
		/// FixedSize writes this ulong as 8 fixed bytes instead of a varint. Changing DataFormat
		/// changes the encoding of saved data, so the reader and writer must agree.
		/// </summary>
		[ProtoMember(2, DataFormat = DataFormat.FixedSize)]
		public ulong leader_sim_id
		{
			get
			{
				return __pbn__leader_sim_id.GetValueOrDefault();
			}
			set
			{
				if (leader_sim_id != value)
				{
					__pbn__leader_sim_id = value;
					IsChanged = true;
					OnPropertyChanged("leader_sim_id");
				}
			}
		}

		public bool ShouldSerializeleader_sim_id()
		{
			return __pbn__leader_sim_id.HasValue;
		}

		public void Resetleader_sim_id()
		{
			__pbn__leader_sim_id = null;
		}
	}

	[ProtoContract]
	public class ClanMembersData : SolneNia.ViewModels.ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong? __pbn__clan_guid;
		private ulong[] memberSimIds;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public ulong clan_guid
		{
			get
			{
				return __pbn__clan_guid.GetValueOrDefault();
			}
			set
			{
				if (clan_guid != value)
				{
					__pbn__clan_guid = value;
					IsChanged = true;
					OnPropertyChanged("clan_guid");
				}
			}
		}

		public bool ShouldSerializeclan_guid()
		{
			return __pbn__clan_guid.HasValue;
		}

		public void Resetclan_guid()
		{
			__pbn__clan_guid = null;
		}

		/// <summary>
		/// With FixedSize, each array element is encoded as 8 fixed bytes. The array is replaced as
		/// a whole through the setter, which compares by reference.
		/// </summary>
		[ProtoMember(2, DataFormat = DataFormat.FixedSize)]
		public ulong[] member_sim_ids
		{
			get
			{
				return memberSimIds;
			}
			set
			{
				if (!object.Equals(memberSimIds, value))
				{
					memberSimIds = value;
					IsChanged = true;
					OnPropertyChanged("member_sim_ids");
				}
			}
		}
	}

	[ProtoContract]
	public class PersistableGraduationService : SolneNia.ViewModels.ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;
		/// <summary>
		/// Both id arrays have no presence tracking of their own: null and empty write no elements.
		/// </summary>
		private ulong[] graduatingSimIds;
		private ulong[] waitingToGraduateSimIds;

		private ulong? __pbn__current_valedictorian_id;
		private ulong? __pbn__waiting_valedictorian_id;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1, DataFormat = DataFormat.FixedSize)]
		public ulong[] graduating_sim_ids
		{
			get
			{
				return graduatingSimIds;
			}
			set
			{
				if (!object.Equals(graduatingSimIds, value))
				{
					graduatingSimIds = value;
					IsChanged = true;
					OnPropertyChanged("graduating_sim_ids");
				}
			}
		}

		[ProtoMember(2, DataFormat = DataFormat.FixedSize)]
		public ulong[] waiting_to_graduate_sim_ids
		{
			get
			{
				return waitingToGraduateSimIds;
			}
			set
			{
				if (!object.Equals(waitingToGraduateSimIds, value))
				{
					waitingToGraduateSimIds = value;
					IsChanged = true;
					OnPropertyChanged("waiting_to_graduate_sim_ids");
				}
			}
		}

		/// <summary>
		/// DefaultValue declares 0 as the default. Presence is still decided by
		/// ShouldSerializecurrent_valedictorian_id, which checks only whether the nullable field
		/// has a value.
		/// </summary>
		[ProtoMember(3, DataFormat = DataFormat.FixedSize)]
		[System.ComponentModel.DefaultValue(typeof(ulong), "0")]
		public ulong current_valedictorian_id
		{
			get
			{
				return __pbn__current_valedictorian_id.GetValueOrDefault();
			}
			set
			{
				if (current_valedictorian_id != value)
				{
					__pbn__current_valedictorian_id = value;
					IsChanged = true;
					OnPropertyChanged("current_valedictorian_id");
				}
			}
		}

		public bool ShouldSerializecurrent_valedictorian_id()
		{
			return __pbn__current_valedictorian_id.HasValue;
		}

		public void Resetcurrent_valedictorian_id()
		{
			// default(ulong?) is null, so this clears presence the same way the other Reset
			// methods do.
			__pbn__current_valedictorian_id = default(ulong?);
		}

		[ProtoMember(4, DataFormat = DataFormat.FixedSize)]
		[System.ComponentModel.DefaultValue(typeof(ulong), "0")]
		public ulong waiting_valedictorian_id
		{
			get
			{
				return __pbn__waiting_valedictorian_id.GetValueOrDefault();
			}
			set
			{
				if (waiting_valedictorian_id != value)
				{
					__pbn__waiting_valedictorian_id = value;
					IsChanged = true;
					OnPropertyChanged("waiting_valedictorian_id");
				}
			}
		}

		public bool ShouldSerializewaiting_valedictorian_id()
		{
			return __pbn__waiting_valedictorian_id.HasValue;
		}

		public void Resetwaiting_valedictorian_id()
		{
			// Like the other Reset methods, this leaves IsChanged and any notification untouched.
			__pbn__waiting_valedictorian_id = default(ulong?);
		}
	}
}
