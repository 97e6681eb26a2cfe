/*
 * Carries one family's account record plus optional last-played and home-zone values as a
 * protobuf-net message that is also a change-tracking view model. Setters set IsChanged and raise
 * a property change only when the value differs. Optional fields keep a nullable backing value so
 * unset can be told apart from zero. The ShouldSerialize and Reset pairs expose that state to the
 * serializer.
 */
using EA.Draneto.Persistence;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

[ProtoContract]
public class FamilyData : ViewModelBase, IExtensible
{
	/// <summary>
	/// Holds unknown fields read from the wire; GetExtensionObject creates it only on demand.
	/// </summary>
	private IExtension __pbn__extensionData;
	private AccountFamilyData familyAccount;
	private ulong? __pbn__lastplayed_idx;
	private ulong? __pbn__lastplayed_simid;
	private float? __pbn__lastplayed_simtime;
	private ulong? __pbn__homezone_id;
	IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoMember(1, IsRequired = true)]
	public AccountFamilyData family_account
	{
		get
		{
			return familyAccount;
		}
		set
		{
			// object.Equals means assigning the same reference, or null over null, raises nothing.
			if (!object.Equals(familyAccount, value))
			{
				familyAccount = value;
				IsChanged = true;
				OnPropertyChanged("family_account");
			}
		}
	}

	[ProtoMember(2)]
	public ulong lastplayed_idx
	{
		get
		{
			// An unset field reads as 0, the same as an explicit 0.
			return __pbn__lastplayed_idx.GetValueOrDefault();
		}
		set
		{
			// Compares against the getter, so writing 0 to an unset field does nothing: the
			// backing value stays null and ShouldSerializelastplayed_idx still returns false.
			if (!(lastplayed_idx == value))
			{
				__pbn__lastplayed_idx = value;
				IsChanged = true;
				OnPropertyChanged("lastplayed_idx");
			}
		}
	}

	public bool ShouldSerializelastplayed_idx()
	{
		return __pbn__lastplayed_idx.HasValue;
	}

	/// <summary>
	/// Returns the field to unset without setting IsChanged or raising a change.
	/// </summary>
	public void Resetlastplayed_idx()
	{
		__pbn__lastplayed_idx = null;
	}

	[ProtoMember(3)]
	public ulong lastplayed_simid
	{
		get
		{
			return __pbn__lastplayed_simid.GetValueOrDefault();
		}
		set
		{
			if (!(lastplayed_simid == value))
			{
				__pbn__lastplayed_simid = value;
				IsChanged = true;
				OnPropertyChanged("lastplayed_simid");
			}
		}
	}

	public bool ShouldSerializelastplayed_simid()
	{
		return __pbn__lastplayed_simid.HasValue;
	}

	public void Resetlastplayed_simid()
	{
		__pbn__lastplayed_simid = null;
	}

	[ProtoMember(4)]
	public float lastplayed_simtime
	{
		get
		{
			return __pbn__lastplayed_simtime.GetValueOrDefault();
		}
		set
		{
			// NaN never compares equal, so each assignment of NaN sets IsChanged and raises a
			// change again.
			if (!(lastplayed_simtime == value))
			{
				__pbn__lastplayed_simtime = value;
				IsChanged = true;
				OnPropertyChanged("lastplayed_simtime");
			}
		}
	}

	public bool ShouldSerializelastplayed_simtime()
	{
		return __pbn__lastplayed_simtime.HasValue;
	}

	public void Resetlastplayed_simtime()
	{
		__pbn__lastplayed_simtime = null;
	}

	[ProtoMember(5)]
	public ulong homezone_id
	{
		get
		{
			return __pbn__homezone_id.GetValueOrDefault();
		}
		set
		{
			if (!(homezone_id == value))
			{
				__pbn__homezone_id = value;
				IsChanged = true;
				OnPropertyChanged("homezone_id");
			}
		}
	}

	public bool ShouldSerializehomezone_id()
	{
		return __pbn__homezone_id.HasValue;
	}

	public void Resethomezone_id()
	{
		__pbn__homezone_id = null;
	}
}
