/*
 * Sets up a split-household dialog: source and target household ids, flags for cancelling, sim
 * transfer and locking preselected sims, the preselected sim ids, a destination zone and a
 * callback command name. Every field except the id array keeps a store that can be null. A field
 * is serialized only once it is set to something other than what its getter already reports. While
 * unset, the three flags read true, matching DefaultValue(true), the ids read 0, and the command
 * name reads empty.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.ComponentModel;

namespace EA.Draneto.Network;

[ProtoContract]
public class SplitHouseholdDialog : ViewModelBase, IExtensible
{
	private IExtension __pbn__extensionData;

	private ulong? __pbn__source_household_id;

	private ulong? __pbn__target_household_id;

	private bool? __pbn__cancelable;

	private bool? __pbn__allow_sim_transfer;

	private ulong[] _selected_sim_ids;

	private ulong? __pbn__destination_zone_id;

	private string __pbn__callback_command_name;

	private bool? __pbn__lock_preselected_sims;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoMember(1)]
	public ulong source_household_id
	{
		get
		{
			return __pbn__source_household_id.GetValueOrDefault();
		}
		set
		{
			if (source_household_id != value)
			{
				__pbn__source_household_id = value;
				IsChanged = true;
				OnPropertyChanged("source_household_id");
			}
		}
	}

	public bool ShouldSerializesource_household_id()
	{
		return __pbn__source_household_id.HasValue;
	}

	public void Resetsource_household_id()
	{
		__pbn__source_household_id = null;
	}

	[ProtoMember(2)]
	[DefaultValue(typeof(ulong), "0")]
	public ulong target_household_id
	{
		get
		{
			return __pbn__target_household_id.GetValueOrDefault();
		}
		set
		{
			// With DefaultValue 0 and GetValueOrDefault, assigning 0 while unset stores nothing,
			// and ShouldSerialize stays false.
			if (target_household_id != value)
			{
				__pbn__target_household_id = value;
				IsChanged = true;
				OnPropertyChanged("target_household_id");
			}
		}
	}

	public bool ShouldSerializetarget_household_id()
	{
		return __pbn__target_household_id.HasValue;
	}

	public void Resettarget_household_id()
	{
		__pbn__target_household_id = null;
	}

	[ProtoMember(3)]
	[DefaultValue(true)]
	public bool cancelable
	{
		get
		{
			// Unset reads as true, so on a fresh instance assigning true changes nothing.
			// Assigning false stores it; after that, assigning true stores true and keeps the
			// field serialized.
			return __pbn__cancelable ?? true;
		}
		set
		{
			if (cancelable != value)
			{
				__pbn__cancelable = value;
				IsChanged = true;
				OnPropertyChanged("cancelable");
			}
		}
	}

	public bool ShouldSerializecancelable()
	{
		return __pbn__cancelable.HasValue;
	}

	/// <summary>
	/// Returns the flag to unset, so cancelable reads true again; IsChanged is not set and no
	/// notification is raised, even if the flag read false before.
	/// </summary>
	public void Resetcancelable()
	{
		__pbn__cancelable = null;
	}

	[ProtoMember(4)]
	[DefaultValue(true)]
	public bool allow_sim_transfer
	{
		get
		{
			return __pbn__allow_sim_transfer ?? true;
		}
		set
		{
			if (allow_sim_transfer != value)
			{
				__pbn__allow_sim_transfer = value;
				IsChanged = true;
				OnPropertyChanged("allow_sim_transfer");
			}
		}
	}

	public bool ShouldSerializeallow_sim_transfer()
	{
		return __pbn__allow_sim_transfer.HasValue;
	}

	public void Resetallow_sim_transfer()
	{
		__pbn__allow_sim_transfer = null;
	}

	[ProtoMember(5)]
	public ulong[] selected_sim_ids
	{
		get
		{
			return _selected_sim_ids;
		}
		set
		{
			// Reference comparison on arrays: a fresh array with equal ids counts as a change;
			// null is accepted and reads back as null, with no empty array substituted.
			if (!object.Equals(_selected_sim_ids, value))
			{
				_selected_sim_ids = value;
				IsChanged = true;
				OnPropertyChanged("selected_sim_ids");
			}
		}
	}

	[ProtoMember(6)]
	[DefaultValue(typeof(ulong), "0")]
	public ulong destination_zone_id
	{
		get
		{
			return __pbn__destination_zone_id.GetValueOrDefault();
		}
		set
		{
			if (destination_zone_id != value)
			{
				__pbn__destination_zone_id = value;
				IsChanged = true;
				OnPropertyChanged("destination_zone_id");
			}
		}
	}

	public bool ShouldSerializedestination_zone_id()
	{
		return __pbn__destination_zone_id.HasValue;
	}

	public void Resetdestination_zone_id()
	{
		__pbn__destination_zone_id = null;
	}

	[ProtoMember(7)]
	[DefaultValue("")]
	public string callback_command_name
	{
		get
		{
			return __pbn__callback_command_name ?? "";
		}
		set
		{
			// Ordinal comparison against the raw field rather than the getter's empty fallback:
			// assigning an empty string to an unset name stores it and makes ShouldSerialize true.
			if (!string.Equals(__pbn__callback_command_name, value, System.StringComparison.Ordinal))
			{
				__pbn__callback_command_name = value;
				IsChanged = true;
				OnPropertyChanged("callback_command_name");
			}
		}
	}

	public bool ShouldSerializecallback_command_name()
	{
		return __pbn__callback_command_name != null;
	}

	public void Resetcallback_command_name()
	{
		__pbn__callback_command_name = null;
	}

	[ProtoMember(8)]
	[DefaultValue(true)]
	public bool lock_preselected_sims
	{
		get
		{
			// Defaults to true like cancelable and allow_sim_transfer; Resetlock_preselected_sims
			// restores that reading.
			return __pbn__lock_preselected_sims ?? true;
		}
		set
		{
			if (lock_preselected_sims != value)
			{
				__pbn__lock_preselected_sims = value;
				IsChanged = true;
				OnPropertyChanged("lock_preselected_sims");
			}
		}
	}

	public bool ShouldSerializelock_preselected_sims()
	{
		return __pbn__lock_preselected_sims.HasValue;
	}

	public void Resetlock_preselected_sims()
	{
		__pbn__lock_preselected_sims = null;
	}
}
