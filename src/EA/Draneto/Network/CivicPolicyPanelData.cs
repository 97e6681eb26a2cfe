/*
 * Carries protobuf fields 1 to 4 for a civic policy panel: a voting flag, a repeal policy id, its
 * signature count and schedule text. Setters set IsChanged and raise OnPropertyChanged only when
 * the value differs. The three scalar fields keep nullable backing stores, so "unset" and "set"
 * stay distinct. protobuf-net calls the ShouldSerialize methods to skip unset fields, and the
 * Reset methods return a field to unset.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

[ProtoContract]
public class CivicPolicyPanelData : ViewModelBase, IExtensible
{
	/// <summary>
	/// Holds unknown fields read from the wire so protobuf-net can write them back;
	/// GetExtensionObject creates it on demand.
	/// </summary>
	private IExtension __pbn__extensionData;

	private bool? __pbn__voting_open;

	private ulong? __pbn__repeal_policy_id;

	private uint? __pbn__repeal_policy_sigs;

	private LocalizedString _schedule_text;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoMember(1)]
	public bool voting_open
	{
		get
		{
			return __pbn__voting_open.GetValueOrDefault();
		}
		set
		{
			// Compares against the getter, not the backing field: on an unset field, assigning
			// false reads back false, so nothing is stored and the field stays unserialized.
			if (voting_open != value)
			{
				__pbn__voting_open = value;
				IsChanged = true;
				OnPropertyChanged("voting_open");
			}
		}
	}

	public bool ShouldSerializevoting_open()
	{
		return __pbn__voting_open.HasValue;
	}

	/// <summary>
	/// Clears the field without setting IsChanged or calling OnPropertyChanged.
	/// </summary>
	public void Resetvoting_open()
	{
		__pbn__voting_open = null;
	}

	[ProtoMember(2)]
	public ulong repeal_policy_id
	{
		get
		{
			return __pbn__repeal_policy_id.GetValueOrDefault();
		}
		set
		{
			if (repeal_policy_id != value)
			{
				__pbn__repeal_policy_id = value;
				IsChanged = true;
				OnPropertyChanged("repeal_policy_id");
			}
		}
	}

	public bool ShouldSerializerepeal_policy_id()
	{
		return __pbn__repeal_policy_id.HasValue;
	}

	public void Resetrepeal_policy_id()
	{
		__pbn__repeal_policy_id = null;
	}

	[ProtoMember(3)]
	public uint repeal_policy_sigs
	{
		get
		{
			return __pbn__repeal_policy_sigs.GetValueOrDefault();
		}
		set
		{
			if (repeal_policy_sigs != value)
			{
				__pbn__repeal_policy_sigs = value;
				IsChanged = true;
				OnPropertyChanged("repeal_policy_sigs");
			}
		}
	}

	public bool ShouldSerializerepeal_policy_sigs()
	{
		return __pbn__repeal_policy_sigs.HasValue;
	}

	public void Resetrepeal_policy_sigs()
	{
		__pbn__repeal_policy_sigs = null;
	}

	[ProtoMember(4)]
	public LocalizedString schedule_text
	{
		get
		{
			return _schedule_text;
		}
		set
		{
			if (!object.Equals(_schedule_text, value))
			{
				_schedule_text = value;
				IsChanged = true;
				OnPropertyChanged("schedule_text");
			}
		}
	}
}
