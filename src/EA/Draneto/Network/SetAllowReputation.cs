/*
 * Carries a single optional allow_reputation flag that reads as false while unset, with IsChanged
 * and OnPropertyChanged set only on a real change.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

[ProtoContract]
public class SetAllowReputation : ViewModelBase, IExtensible
{
	private IExtension __pbn__extensionData;

	private bool? __pbn__allow_reputation;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoMember(1)]
	public bool allow_reputation
	{
		get
		{
			return __pbn__allow_reputation.GetValueOrDefault();
		}
		set
		{
			// Assigning true stores it and makes ShouldSerialize true; assigning false to an unset
			// flag stores nothing.
			if (allow_reputation != value)
			{
				__pbn__allow_reputation = value;
				IsChanged = true;
				OnPropertyChanged("allow_reputation");
			}
		}
	}

	public bool ShouldSerializeallow_reputation()
	{
		return __pbn__allow_reputation.HasValue;
	}

	public void Resetallow_reputation()
	{
		__pbn__allow_reputation = null;
	}
}
