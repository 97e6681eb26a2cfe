/*
 * Holds one sim's saved matchmaking state as a protobuf-net contract, and reports edits through
 * IsChanged and OnPropertyChanged. Each setter writes only when the new value differs, then marks
 * the object changed and raises a notification named after the wire field. Optional scalars sit in
 * nullable backing fields, and the paired ShouldSerialize and Reset methods decide whether each
 * one is written at all. The two cooldown lists are filled in place, so edits to them bypass this
 * change tracking.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using EA.Draneto.Network;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class MatchmakingActorData : ViewModelBase, IExtensible
{
	/// <summary>
	/// Keeps fields read from the wire that this contract does not declare, so they survive a load
	/// and save round trip.
	/// </summary>
	private IExtension __pbn__extensionData;

	private ulong simId;

	private ulong[] candidateIds;

	private ulong[] selectedAges;

	private ulong[] displayedTraitIds;

	/// <summary>
	/// Null means the field was absent or reset, and the property getter then reports 0.
	/// </summary>
	ulong? __pbn__time_last_refreshed;

	ulong? __pbn__num_contact_actions;

	ulong? __pbn__time_num_contact_action_reset;

	private ulong[] savedIds;

	private ResourceKey selfieResKey;

	private ResourceKey bgResKey;

	bool? __pbn__is_first_refresh;

	/// <summary>
	/// Required and fixed-size, so it is always written as a full eight-byte value, even when zero.
	/// </summary>
	[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.FixedSize)]
	public ulong sim_id
	{
		get
		{
			return simId;
		}
		set
		{
			if (simId != value)
			{
				simId = value;
				IsChanged = true;
				OnPropertyChanged("sim_id");
			}
		}
	}

	[ProtoMember(2, DataFormat = DataFormat.FixedSize)]
	public ulong[] candidate_ids
	{
		get
		{
			return candidateIds;
		}
		set
		{
			// object.Equals compares arrays by reference, so assigning a new array with equal
			// contents still marks a change, while editing the current array in place marks
			// nothing.
			if (!object.Equals(candidateIds, value))
			{
				candidateIds = value;
				IsChanged = true;
				OnPropertyChanged("candidate_ids");
			}
		}
	}

	[ProtoMember(3)]
	public ulong[] selected_ages
	{
		get
		{
			return selectedAges;
		}
		set
		{
			if (!object.Equals(selectedAges, value))
			{
				selectedAges = value;
				IsChanged = true;
				OnPropertyChanged("selected_ages");
			}
		}
	}

	[ProtoMember(4)]
	public ulong[] displayed_trait_ids
	{
		get
		{
			return displayedTraitIds;
		}
		set
		{
			if (!object.Equals(displayedTraitIds, value))
			{
				displayedTraitIds = value;
				IsChanged = true;
				OnPropertyChanged("displayed_trait_ids");
			}
		}
	}

	[ProtoMember(5)]
	public ulong time_last_refreshed
	{
		get
		{
			return __pbn__time_last_refreshed.GetValueOrDefault();
		}
		set
		{
			// Compares against the getter, not the backing field. Setting 0 while the field is
			// unset counts as no change, so it stays null and is not serialized. Setting 5 stores
			// it and makes ShouldSerializetime_last_refreshed return true.
			if (time_last_refreshed != value)
			{
				__pbn__time_last_refreshed = value;
				IsChanged = true;
				OnPropertyChanged("time_last_refreshed");
			}
		}
	}

	/// <summary>
	/// protobuf-net calls this to decide whether field 5 is written.
	/// </summary>
	public bool ShouldSerializetime_last_refreshed()
	{
		return __pbn__time_last_refreshed.HasValue;
	}

	/// <summary>
	/// Clears the field without setting IsChanged or raising a notification.
	/// </summary>
	public void Resettime_last_refreshed()
	{
		__pbn__time_last_refreshed = null;
	}

	[ProtoMember(6)]
	public ulong num_contact_actions
	{
		get
		{
			return __pbn__num_contact_actions.GetValueOrDefault();
		}
		set
		{
			if (num_contact_actions != value)
			{
				__pbn__num_contact_actions = value;
				IsChanged = true;
				OnPropertyChanged("num_contact_actions");
			}
		}
	}

	public bool ShouldSerializenum_contact_actions()
	{
		return __pbn__num_contact_actions.HasValue;
	}

	public void Resetnum_contact_actions()
	{
		__pbn__num_contact_actions = null;
	}

	[ProtoMember(7)]
	public ulong time_num_contact_action_reset
	{
		get
		{
			return __pbn__time_num_contact_action_reset.GetValueOrDefault();
		}
		set
		{
			if (time_num_contact_action_reset != value)
			{
				__pbn__time_num_contact_action_reset = value;
				IsChanged = true;
				OnPropertyChanged("time_num_contact_action_reset");
			}
		}
	}

	public bool ShouldSerializetime_num_contact_action_reset()
	{
		return __pbn__time_num_contact_action_reset.HasValue;
	}

	public void Resettime_num_contact_action_reset()
	{
		__pbn__time_num_contact_action_reset = null;
	}

	[ProtoMember(8, DataFormat = DataFormat.FixedSize)]
	public ulong[] saved_ids
	{
		get
		{
			return savedIds;
		}
		set
		{
			if (!object.Equals(savedIds, value))
			{
				savedIds = value;
				IsChanged = true;
				OnPropertyChanged("saved_ids");
			}
		}
	}

	[ProtoMember(9)]
	public ResourceKey selfie_res_key
	{
		get
		{
			return selfieResKey;
		}
		set
		{
			if (!object.Equals(selfieResKey, value))
			{
				selfieResKey = value;
				IsChanged = true;
				OnPropertyChanged("selfie_res_key");
			}
		}
	}

	[ProtoMember(10)]
	public ResourceKey bg_res_key
	{
		get
		{
			return bgResKey;
		}
		set
		{
			if (!object.Equals(bgResKey, value))
			{
				bgResKey = value;
				IsChanged = true;
				OnPropertyChanged("bg_res_key");
			}
		}
	}

	[ProtoMember(11)]
	public bool is_first_refresh
	{
		get
		{
			return __pbn__is_first_refresh.GetValueOrDefault();
		}
		set
		{
			// As with the other optional fields, false on an unset flag leaves it unset, so only a
			// true value can be stored first.
			if (is_first_refresh != value)
			{
				__pbn__is_first_refresh = value;
				IsChanged = true;
				OnPropertyChanged("is_first_refresh");
			}
		}
	}

	public bool ShouldSerializeis_first_refresh()
	{
		return __pbn__is_first_refresh.HasValue;
	}

	public void Resetis_first_refresh()
	{
		__pbn__is_first_refresh = null;
	}

	/// <summary>
	/// Getter-only, so protobuf-net adds to this existing list during load, and adding or removing
	/// entries does not touch IsChanged.
	/// </summary>
	[ProtoMember(12)]
	public List<MatchmakingNpcsOnCooldown> npcs_on_cooldown { get; } = new List<MatchmakingNpcsOnCooldown>();

	[ProtoMember(13)]
	public List<MatchmakingGalleryIdsOnCooldown> gallery_sims_on_cooldown { get; } = new List<MatchmakingGalleryIdsOnCooldown>();

	/// <summary>
	/// Hands protobuf-net the store for unknown fields, creating it only when createIfMissing is
	/// true.
	/// </summary>
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}
