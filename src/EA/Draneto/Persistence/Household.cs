/*
 * Defines protobuf-net message contracts for a household record and its nested reward-part and
 * scenario messages, each also a view model. Every property keeps a private backing field. Its
 * setter returns early when the new value equals the current one; otherwise it stores the value,
 * sets IsChanged and calls OnPropertyChanged with the property name. Nullable backing fields
 * record whether a value was ever set, and the paired ShouldSerialize/Reset methods let
 * protobuf-net skip or clear unset members. IExtensible keeps undeclared fields across a read and
 * write. The DescOnly classes reuse HouseholdData's and ScenarioData's tags so they can read just
 * a few of their fields.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;

using ProtoBuf;

namespace EA.Draneto.Persistence
{
	/// <summary>
	/// A reward part with an id and a flag, both optional on the wire under tags 1 and 2.
	/// </summary>
	[ProtoContract]
	public class RewardPartData : SolneNia.ViewModels.ViewModelBase, IExtensible
	{
		/// <summary>
		/// Storage protobuf-net uses for fields read under tags this class does not declare; it
		/// stays null until GetExtensionObject is asked to create it.
		/// </summary>
		private IExtension __pbn__extensionData;
		/// <summary>
		/// Null means never set or reset. The getter then reports 0, so only ShouldSerializepart_id
		/// tells an unset id from a stored 0.
		/// </summary>
		private ulong? __pbn__part_id;
		private bool? __pbn__is_new_reward;

		[ProtoMember(1)]
		public ulong part_id
		{
			// The ?? default fallback makes an unset value read as 0; every nullable scalar in
			// this file uses the same pattern.
			get => __pbn__part_id ?? default;
			set
			{
				// This compares against the getter, not the backing field. On an unset field,
				// assigning 0 matches the reported default, returns here and leaves the field
				// null, so it is not written. Example: new RewardPartData().part_id = 0 keeps
				// ShouldSerializepart_id() false, while part_id = 5 stores 5 and makes it true.
				if (part_id == value) return;
				else
				{
					__pbn__part_id = value;
					// IsChanged is set before OnPropertyChanged runs, so anything reached from
					// that call already sees the object marked changed.
					IsChanged = true;
					OnPropertyChanged(nameof(part_id));
				}
			}
		}

		/// <summary>
		/// protobuf-net calls ShouldSerialize{Name} to decide whether to write tag 1. It becomes
		/// true once a setter stores a value: setting 5 and then 0 stores 0, and it stays true.
		/// </summary>
		public bool ShouldSerializepart_id() => __pbn__part_id != null;
		/// <summary>
		/// Returns the member to the unset state, so the getter reports 0 and the tag is omitted on
		/// write. It neither sets IsChanged nor calls OnPropertyChanged.
		/// </summary>
		public void Resetpart_id() => __pbn__part_id = null;

		[ProtoMember(2)]
		public bool is_new_reward
		{
			get => __pbn__is_new_reward ?? default;
			set
			{
				// As with part_id, assigning false to an unset flag returns early. False is
				// therefore only stored after the flag held true.
				if (is_new_reward == value) return;
				else
				{
					__pbn__is_new_reward = value;
					IsChanged = true;
					OnPropertyChanged(nameof(is_new_reward));
				}
			}
		}

		public bool ShouldSerializeis_new_reward() => __pbn__is_new_reward != null;
		public void Resetis_new_reward() => __pbn__is_new_reward = null;

		/// <summary>
		/// Explicit IExtensible implementation that hands protobuf-net the extension store,
		/// creating it only when createIfMissing is true; every class in this file repeats it
		/// unchanged.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}

	/// <summary>
	/// Wraps a repeated RewardPartData under tag 1; HouseholdData holds one as reward_inventory.
	/// </summary>
	[ProtoContract]
	public class RewardPartList : SolneNia.ViewModels.ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		/// <summary>
		/// Get-only and created with the object, so it is never null and is filled or cleared in
		/// place rather than replaced. Adding or removing items neither sets IsChanged nor calls
		/// OnPropertyChanged.
		/// </summary>
		[ProtoMember(1)]
		public List<RewardPartData> reward_parts { get; } = new List<RewardPartData>();

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}

	/// <summary>
	/// Declares only tags 2, 3 and 33, the same numbers HouseholdData uses for household_id, name
	/// and scenario_data. A serialized HouseholdData can therefore be parsed into it, with every
	/// other field kept as extension data rather than decoded.
	/// </summary>
	[ProtoContract]
	public class HouseholdDataDescOnly : SolneNia.ViewModels.ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;
		/// <summary>
		/// Not nullable, unlike most backing fields, so the id has no unset state and no
		/// ShouldSerialize/Reset pair.
		/// </summary>
		private ulong __pbn__household_id;
		private string __pbn__name;
		private ScenarioDataDescOnly __pbn__scenario_data;

		/// <summary>
		/// IsRequired makes protobuf-net write the field even when it is 0. FixedSize encodes it as
		/// fixed64, always eight bytes, instead of a varint.
		/// </summary>
		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public ulong household_id
		{
			get => __pbn__household_id;
			set
			{
				// Compares the raw field because there is no nullable wrapper, so assigning 0 to a
				// new object returns here.
				if (__pbn__household_id == value) return;
				else
				{
					__pbn__household_id = value;
					IsChanged = true;
					OnPropertyChanged(nameof(household_id));
				}
			}
		}

		[ProtoMember(3)]
		[DefaultValue("")]
		public string name
		{
			// A null backing field reads as an empty string. Only ShouldSerializename tells an
			// unset name from a stored empty one.
			get => __pbn__name ?? "";
			set
			{
				// Ordinal comparison of the raw fields, not the getter. Because null and "" differ
				// here, assigning "" to an unset name stores it, marks the object changed and
				// makes ShouldSerializename true. Assigning null after a value clears it back to
				// unset, again with a notification.
				if (string.Equals(__pbn__name, value, StringComparison.Ordinal)) return;
				else
				{
					__pbn__name = value;
					IsChanged = true;
					OnPropertyChanged(nameof(name));
				}
			}
		}

		/// <summary>
		/// Tag 3 is written whenever the field holds a string, including an empty one.
		/// </summary>
		public bool ShouldSerializename() => __pbn__name != null;
		public void Resetname() => __pbn__name = null;

		/// <summary>
		/// Uses the same tag as HouseholdData.scenario_data, but the type is ScenarioDataDescOnly,
		/// which decodes only scenario_id from that nested message.
		/// </summary>
		[ProtoMember(33)]
		public ScenarioDataDescOnly scenario_data
		{
			get => __pbn__scenario_data;
			set
			{
				// Static object.Equals is true when both references are the same instance or both
				// are null; otherwise the result comes from the stored object's Equals. With no
				// ShouldSerialize method here, protobuf-net leaves out a null value.
				if (Equals(__pbn__scenario_data, value)) return;
				else
				{
					__pbn__scenario_data = value;
					IsChanged = true;
					OnPropertyChanged(nameof(scenario_data));
				}
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}

	/// <summary>
	/// Pairs a sim id with a role id; ScenarioData keeps a repeated list of these under tag 2.
	/// </summary>
	[ProtoContract]
	public class SimRolePair : SolneNia.ViewModels.ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;
		private ulong? __pbn__sim_id;
		private ulong? __pbn__role_id;

		[ProtoMember(1)]
		public ulong sim_id
		{
			get => __pbn__sim_id ?? default;
			set
			{
				// As elsewhere, assigning 0 to an unset id returns early and leaves it unwritten.
				if (sim_id == value) return;
				else
				{
					__pbn__sim_id = value;
					IsChanged = true;
					OnPropertyChanged(nameof(sim_id));
				}
			}
		}

		public bool ShouldSerializesim_id() => __pbn__sim_id != null;
		public void Resetsim_id() => __pbn__sim_id = null;

		[ProtoMember(2)]
		public ulong role_id
		{
			get => __pbn__role_id ?? default;
			set
			{
				if (role_id == value) return;
				else
				{
					__pbn__role_id = value;
					IsChanged = true;
					OnPropertyChanged(nameof(role_id));
				}
			}
		}

		public bool ShouldSerializerole_id() => __pbn__role_id != null;
		public void Resetrole_id() => __pbn__role_id = null;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}

	/// <summary>
	/// Declares only tag 1 of ScenarioData. Reading a full scenario message into it decodes
	/// scenario_id and leaves the pairs, instance id and entry method in extension data.
	/// </summary>
	[ProtoContract]
	public class ScenarioDataDescOnly : SolneNia.ViewModels.ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;
		private ulong? __pbn__scenario_id;

		[ProtoMember(1)]
		public ulong scenario_id
		{
			get => __pbn__scenario_id ?? default;
			set
			{
				if (scenario_id == value) return;
				else
				{
					__pbn__scenario_id = value;
					IsChanged = true;
					OnPropertyChanged(nameof(scenario_id));
				}
			}
		}

		public bool ShouldSerializescenario_id() => __pbn__scenario_id != null;
		public void Resetscenario_id() => __pbn__scenario_id = null;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}

	/// <summary>
	/// Full scenario message: three optional scalars plus the role-pair list.
	/// </summary>
	[ProtoContract]
	public class ScenarioData : SolneNia.ViewModels.ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;
		private ulong? __pbn__scenario_id;
		private ulong? __pbn__instance_id;
		private uint? __pbn__scenario_entry_method;
		/// <summary>
		/// Declared before scenario_id but written under tag 2; the attribute number, not source
		/// order, sets the tag. Being get-only, the list is never null.
		/// </summary>
		[ProtoMember(2)]
		public List<SimRolePair> sim_role_pairs { get; } = new List<SimRolePair>();

		[ProtoMember(1)]
		public ulong scenario_id
		{
			get => __pbn__scenario_id ?? default;
			set
			{
				if (scenario_id == value) return;
				else
				{
					__pbn__scenario_id = value;
					IsChanged = true;
					OnPropertyChanged(nameof(scenario_id));
				}
			}
		}

		public bool ShouldSerializescenario_id() => __pbn__scenario_id != null;
		public void Resetscenario_id() => __pbn__scenario_id = null;

		[ProtoMember(3)]
		public ulong instance_id
		{
			get => __pbn__instance_id ?? default;
			set
			{
				if (instance_id == value) return;
				else
				{
					__pbn__instance_id = value;
					IsChanged = true;
					OnPropertyChanged(nameof(instance_id));
				}
			}
		}

		public bool ShouldSerializeinstance_id() => __pbn__instance_id != null;
		public void Resetinstance_id() => __pbn__instance_id = null;

		[ProtoMember(4)]
		public uint scenario_entry_method
		{
			get => __pbn__scenario_entry_method ?? default;
			set
			{
				if (scenario_entry_method == value) return;
				else
				{
					__pbn__scenario_entry_method = value;
					IsChanged = true;
					OnPropertyChanged(nameof(scenario_entry_method));
				}
			}
		}

		public bool ShouldSerializescenario_entry_method() => __pbn__scenario_entry_method != null;
		public void Resetscenario_entry_method() => __pbn__scenario_entry_method = null;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}

	/// <summary>
	/// Full household record. household_id is its only member without an unset state; the other
	/// scalars use nullable fields, and reference members are unset when null.
	/// </summary>
	[ProtoContract]
	public class HouseholdData : SolneNia.ViewModels.ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;
		private ulong? __pbn__account_id;
		private ulong __pbn__household_id;
		private string __pbn__name;
		private ulong? __pbn__home_zone;
		private ulong? __pbn__money;
		private ObjectList __pbn__inventory;
		private ulong? __pbn__last_played_sim_id;
		private ulong? __pbn__creation_time;
		private IdList __pbn__sims;
		private IdList __pbn__owned_lots;
		private uint? __pbn__instanced_object_count;
		private uint? __pbn__revision;
		private GameplayHouseholdData __pbn__gameplay_data;
		private ulong[] __pbn__cas_inventory;
		private string __pbn__description;
		private ulong? __pbn__last_modified_time;
		private ulong? __pbn__creator_id;
		private string __pbn__creator_name;
		private byte[] __pbn__creator_uuid;
		private ulong? __pbn__modifier_id;
		private string __pbn__modifier_name;
		private RewardPartList __pbn__reward_inventory;
		private bool? __pbn__hidden;
		private bool? __pbn__cheats_enabled;
		private bool? __pbn__needs_welcome_wagon;
		private ulong? __pbn__premade_household_id;
		private IdList __pbn__pending_urnstones;
		private bool? __pbn__is_unplayed;
		private bool? __pbn__is_player;
		private ulong? __pbn__premade_household_template_id;
		private ScenarioData __pbn__scenario_data;
		private StoryProgressionRuleSet __pbn__story_progression_rule_set;

		/// <summary>
		/// FixedSize here and on home_zone, last_played_sim_id, creator_id, modifier_id and
		/// premade_household_template_id writes eight bytes each. The other ulong members use
		/// varints: 300 takes two bytes, and a value with the top bit set takes ten.
		/// </summary>
		[ProtoMember(1, DataFormat = DataFormat.FixedSize)]
		public ulong account_id
		{
			get => __pbn__account_id ?? default;
			set
			{
				if (account_id == value) return;
				else
				{
					__pbn__account_id = value;
					IsChanged = true;
					OnPropertyChanged(nameof(account_id));
				}
			}
		}

		public bool ShouldSerializeaccount_id() => __pbn__account_id != null;
		public void Resetaccount_id() => __pbn__account_id = null;

		/// <summary>
		/// Uses the same required fixed64 id and tag as HouseholdDataDescOnly, so bytes written by
		/// either class carry the id where the other expects it.
		/// </summary>
		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public ulong household_id
		{
			get => __pbn__household_id;
			set
			{
				if (__pbn__household_id == value) return;
				else
				{
					__pbn__household_id = value;
					IsChanged = true;
					OnPropertyChanged(nameof(household_id));
				}
			}
		}

		[ProtoMember(3)]
		[DefaultValue("")]
		public string name
		{
			// ToString also returns this getter, so an unnamed household displays as an empty
			// string.
			get => __pbn__name ?? "";
			set
			{
				if (string.Equals(__pbn__name, value, StringComparison.Ordinal)) return;
				else
				{
					__pbn__name = value;
					IsChanged = true;
					OnPropertyChanged(nameof(name));
				}
			}
		}

		public bool ShouldSerializename() => __pbn__name != null;
		public void Resetname() => __pbn__name = null;

		[ProtoMember(4, DataFormat = DataFormat.FixedSize)]
		public ulong home_zone
		{
			get => __pbn__home_zone ?? default;
			set
			{
				if (home_zone == value) return;
				else
				{
					__pbn__home_zone = value;
					IsChanged = true;
					OnPropertyChanged(nameof(home_zone));
				}
			}
		}

		public bool ShouldSerializehome_zone() => __pbn__home_zone != null;
		public void Resethome_zone() => __pbn__home_zone = null;

		[ProtoMember(5)]
		public ulong money
		{
			// Unset money reads 0, and assigning 0 to it keeps it unset, so the tag is omitted; a
			// reader gets 0 either way.
			get => __pbn__money ?? default;
			set
			{
				if (money == value) return;
				else
				{
					__pbn__money = value;
					IsChanged = true;
					OnPropertyChanged(nameof(money));
				}
			}
		}

		public bool ShouldSerializemoney() => __pbn__money != null;
		public void Resetmoney() => __pbn__money = null;

		/// <summary>
		/// After a read, this stays null if tag 6 was absent. Callers should check it before use.
		/// </summary>
		[ProtoMember(6)]
		public ObjectList inventory
		{
			get => __pbn__inventory;
			set
			{
				if (Equals(__pbn__inventory, value)) return;
				else
				{
					__pbn__inventory = value;
					IsChanged = true;
					OnPropertyChanged(nameof(inventory));
				}
			}
		}

		[ProtoMember(9, DataFormat = DataFormat.FixedSize)]
		public ulong last_played_sim_id
		{
			get => __pbn__last_played_sim_id ?? default;
			set
			{
				if (last_played_sim_id == value) return;
				else
				{
					__pbn__last_played_sim_id = value;
					IsChanged = true;
					OnPropertyChanged(nameof(last_played_sim_id));
				}
			}
		}

		public bool ShouldSerializelast_played_sim_id() => __pbn__last_played_sim_id != null;
		public void Resetlast_played_sim_id() => __pbn__last_played_sim_id = null;

		[ProtoMember(10)]
		public ulong creation_time
		{
			get => __pbn__creation_time ?? default;
			set
			{
				if (creation_time == value) return;
				else
				{
					__pbn__creation_time = value;
					IsChanged = true;
					OnPropertyChanged(nameof(creation_time));
				}
			}
		}

		public bool ShouldSerializecreation_time() => __pbn__creation_time != null;
		public void Resetcreation_time() => __pbn__creation_time = null;

		/// <summary>
		/// Holds a list object rather than a get-only collection. Unlike
		/// RewardPartList.reward_parts it can be null, and only replacing the whole IdList passes
		/// through this setter.
		/// </summary>
		[ProtoMember(11)]
		public IdList sims
		{
			get => __pbn__sims;
			set
			{
				if (Equals(__pbn__sims, value)) return;
				else
				{
					__pbn__sims = value;
					IsChanged = true;
					OnPropertyChanged(nameof(sims));
				}
			}
		}

		[ProtoMember(12)]
		public IdList owned_lots
		{
			get => __pbn__owned_lots;
			set
			{
				if (Equals(__pbn__owned_lots, value)) return;
				else
				{
					__pbn__owned_lots = value;
					IsChanged = true;
					OnPropertyChanged(nameof(owned_lots));
				}
			}
		}

		[ProtoMember(13)]
		public uint instanced_object_count
		{
			get => __pbn__instanced_object_count ?? default;
			set
			{
				if (instanced_object_count == value) return;
				else
				{
					__pbn__instanced_object_count = value;
					IsChanged = true;
					OnPropertyChanged(nameof(instanced_object_count));
				}
			}
		}

		public bool ShouldSerializeinstanced_object_count() => __pbn__instanced_object_count != null;
		public void Resetinstanced_object_count() => __pbn__instanced_object_count = null;

		[ProtoMember(15)]
		public uint revision
		{
			get => __pbn__revision ?? default;
			set
			{
				if (revision == value) return;
				else
				{
					__pbn__revision = value;
					IsChanged = true;
					OnPropertyChanged(nameof(revision));
				}
			}
		}

		public bool ShouldSerializerevision() => __pbn__revision != null;
		public void Resetrevision() => __pbn__revision = null;

		[ProtoMember(16)]
		public GameplayHouseholdData gameplay_data
		{
			get => __pbn__gameplay_data;
			set
			{
				if (Equals(__pbn__gameplay_data, value)) return;
				else
				{
					__pbn__gameplay_data = value;
					IsChanged = true;
					OnPropertyChanged(nameof(gameplay_data));
				}
			}
		}

		[ProtoMember(17)]
		public ulong[] cas_inventory
		{
			get => __pbn__cas_inventory;
			set
			{
				// Arrays compare by reference here. Assigning a new array with the same contents
				// counts as a change, while editing elements of the stored array calls nothing.
				if (Equals(__pbn__cas_inventory, value)) return;
				else
				{
					__pbn__cas_inventory = value;
					IsChanged = true;
					OnPropertyChanged(nameof(cas_inventory));
				}
			}
		}

		[ProtoMember(18)]
		[DefaultValue("")]
		public string description
		{
			get => __pbn__description ?? "";
			set
			{
				if (string.Equals(__pbn__description, value, StringComparison.Ordinal)) return;
				else
				{
					__pbn__description = value;
					IsChanged = true;
					OnPropertyChanged(nameof(description));
				}
			}
		}

		public bool ShouldSerializedescription() => __pbn__description != null;
		public void Resetdescription() => __pbn__description = null;

		[ProtoMember(19)]
		public ulong last_modified_time
		{
			get => __pbn__last_modified_time ?? default;
			set
			{
				if (last_modified_time == value) return;
				else
				{
					__pbn__last_modified_time = value;
					IsChanged = true;
					OnPropertyChanged(nameof(last_modified_time));
				}
			}
		}

		public bool ShouldSerializelast_modified_time() => __pbn__last_modified_time != null;
		public void Resetlast_modified_time() => __pbn__last_modified_time = null;

		[ProtoMember(20, DataFormat = DataFormat.FixedSize)]
		public ulong creator_id
		{
			get => __pbn__creator_id ?? default;
			set
			{
				if (creator_id == value) return;
				else
				{
					__pbn__creator_id = value;
					IsChanged = true;
					OnPropertyChanged(nameof(creator_id));
				}
			}
		}

		public bool ShouldSerializecreator_id() => __pbn__creator_id != null;
		public void Resetcreator_id() => __pbn__creator_id = null;

		[ProtoMember(21)]
		[DefaultValue("")]
		public string creator_name
		{
			get => __pbn__creator_name ?? "";
			set
			{
				if (string.Equals(__pbn__creator_name, value, StringComparison.Ordinal)) return;
				else
				{
					__pbn__creator_name = value;
					IsChanged = true;
					OnPropertyChanged(nameof(creator_name));
				}
			}
		}

		public bool ShouldSerializecreator_name() => __pbn__creator_name != null;
		public void Resetcreator_name() => __pbn__creator_name = null;

		/// <summary>
		/// The only reference member in HouseholdData with a ShouldSerialize/Reset pair. It is
		/// written whenever the array is non-null.
		/// </summary>
		[ProtoMember(22)]
		public byte[] creator_uuid
		{
			get => __pbn__creator_uuid;
			set
			{
				// Reference comparison again: the same bytes in a new array still set IsChanged
				// and notify.
				if (Equals(__pbn__creator_uuid, value)) return;
				else
				{
					__pbn__creator_uuid = value;
					IsChanged = true;
					OnPropertyChanged(nameof(creator_uuid));
				}
			}
		}

		public bool ShouldSerializecreator_uuid() => __pbn__creator_uuid != null;
		public void Resetcreator_uuid() => __pbn__creator_uuid = null;

		[ProtoMember(23, DataFormat = DataFormat.FixedSize)]
		public ulong modifier_id
		{
			get => __pbn__modifier_id ?? default;
			set
			{
				if (modifier_id == value) return;
				else
				{
					__pbn__modifier_id = value;
					IsChanged = true;
					OnPropertyChanged(nameof(modifier_id));
				}
			}
		}

		public bool ShouldSerializemodifier_id() => __pbn__modifier_id != null;
		public void Resetmodifier_id() => __pbn__modifier_id = null;

		[ProtoMember(24)]
		[DefaultValue("")]
		public string modifier_name
		{
			get => __pbn__modifier_name ?? "";
			set
			{
				if (string.Equals(__pbn__modifier_name, value, StringComparison.Ordinal)) return;
				else
				{
					__pbn__modifier_name = value;
					IsChanged = true;
					OnPropertyChanged(nameof(modifier_name));
				}
			}
		}

		public bool ShouldSerializemodifier_name() => __pbn__modifier_name != null;
		public void Resetmodifier_name() => __pbn__modifier_name = null;

		[ProtoMember(25)]
		public RewardPartList reward_inventory
		{
			get => __pbn__reward_inventory;
			set
			{
				if (Equals(__pbn__reward_inventory, value)) return;
				else
				{
					__pbn__reward_inventory = value;
					IsChanged = true;
					OnPropertyChanged(nameof(reward_inventory));
				}
			}
		}

		[ProtoMember(26)]
		public bool hidden
		{
			get => __pbn__hidden ?? default;
			set
			{
				// Like every bool here, false is only stored after the flag held true, so an
				// untouched flag is never written.
				if (hidden == value) return;
				else
				{
					__pbn__hidden = value;
					IsChanged = true;
					OnPropertyChanged(nameof(hidden));
				}
			}
		}

		public bool ShouldSerializehidden() => __pbn__hidden != null;
		public void Resethidden() => __pbn__hidden = null;

		[ProtoMember(27)]
		public bool cheats_enabled
		{
			get => __pbn__cheats_enabled ?? default;
			set
			{
				if (cheats_enabled == value) return;
				else
				{
					__pbn__cheats_enabled = value;
					IsChanged = true;
					OnPropertyChanged(nameof(cheats_enabled));
				}
			}
		}

		public bool ShouldSerializecheats_enabled() => __pbn__cheats_enabled != null;
		public void Resetcheats_enabled() => __pbn__cheats_enabled = null;

		[ProtoMember(28)]
		public bool needs_welcome_wagon
		{
			get => __pbn__needs_welcome_wagon ?? default;
			set
			{
				if (needs_welcome_wagon == value) return;
				else
				{
					__pbn__needs_welcome_wagon = value;
					IsChanged = true;
					OnPropertyChanged(nameof(needs_welcome_wagon));
				}
			}
		}

		public bool ShouldSerializeneeds_welcome_wagon() => __pbn__needs_welcome_wagon != null;
		public void Resetneeds_welcome_wagon() => __pbn__needs_welcome_wagon = null;

		[ProtoMember(29)]
		public ulong premade_household_id
		{
			get => __pbn__premade_household_id ?? default;
			set
			{
				if (premade_household_id == value) return;
				else
				{
					__pbn__premade_household_id = value;
					IsChanged = true;
					OnPropertyChanged(nameof(premade_household_id));
				}
			}
		}

		public bool ShouldSerializepremade_household_id() => __pbn__premade_household_id != null;
		public void Resetpremade_household_id() => __pbn__premade_household_id = null;

		[ProtoMember(30)]
		public IdList pending_urnstones
		{
			get => __pbn__pending_urnstones;
			set
			{
				if (Equals(__pbn__pending_urnstones, value)) return;
				else
				{
					__pbn__pending_urnstones = value;
					IsChanged = true;
					OnPropertyChanged(nameof(pending_urnstones));
				}
			}
		}

		/// <summary>
		/// Tag 14 although declared between the members with tags 30 and 31; the wire uses the
		/// attribute number, not the position in the class.
		/// </summary>
		[ProtoMember(14)]
		public bool is_unplayed
		{
			get => __pbn__is_unplayed ?? default;
			set
			{
				if (is_unplayed == value) return;
				else
				{
					__pbn__is_unplayed = value;
					IsChanged = true;
					OnPropertyChanged(nameof(is_unplayed));
				}
			}
		}

		public bool ShouldSerializeis_unplayed() => __pbn__is_unplayed != null;
		public void Resetis_unplayed() => __pbn__is_unplayed = null;

		[ProtoMember(31)]
		public bool is_player
		{
			get => __pbn__is_player ?? default;
			set
			{
				if (is_player == value) return;
				else
				{
					__pbn__is_player = value;
					IsChanged = true;
					OnPropertyChanged(nameof(is_player));
				}
			}
		}

		public bool ShouldSerializeis_player() => __pbn__is_player != null;
		public void Resetis_player() => __pbn__is_player = null;

		[ProtoMember(32, DataFormat = DataFormat.FixedSize)]
		public ulong premade_household_template_id
		{
			get => __pbn__premade_household_template_id ?? default;
			set
			{
				if (premade_household_template_id == value) return;
				else
				{
					__pbn__premade_household_template_id = value;
					IsChanged = true;
					OnPropertyChanged(nameof(premade_household_template_id));
				}
			}
		}

		public bool ShouldSerializepremade_household_template_id() => __pbn__premade_household_template_id != null;
		public void Resetpremade_household_template_id() => __pbn__premade_household_template_id = null;

		/// <summary>
		/// Full ScenarioData under tag 33, the tag HouseholdDataDescOnly reads into
		/// ScenarioDataDescOnly.
		/// </summary>
		[ProtoMember(33)]
		public ScenarioData scenario_data
		{
			get => __pbn__scenario_data;
			set
			{
				if (Equals(__pbn__scenario_data, value)) return;
				else
				{
					__pbn__scenario_data = value;
					IsChanged = true;
					OnPropertyChanged(nameof(scenario_data));
				}
			}
		}

		[ProtoMember(34)]
		public StoryProgressionRuleSet story_progression_rule_set
		{
			get => __pbn__story_progression_rule_set;
			set
			{
				if (Equals(__pbn__story_progression_rule_set, value)) return;
				else
				{
					__pbn__story_progression_rule_set = value;
					IsChanged = true;
					OnPropertyChanged(nameof(story_progression_rule_set));
				}
			}
		}

		/// <summary>
		/// Returns the name getter, so the result is never null: an unset name gives an empty
		/// string.
		/// </summary>
		public override string ToString() => this.name;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}
}
