/*
 * Carries a single optional allow_fame flag; while unset it reads as false and stays off the wire
 * until a value other than the current reading is assigned.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

[ProtoContract]
public class SetAllowFame : ViewModelBase, IExtensible
{
	private IExtension __pbn__extensionData;

	private bool? __pbn__allow_fame;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoMember(1)]
	public bool allow_fame
	{
		get
		{
			return __pbn__allow_fame.GetValueOrDefault();
		}
		set
		{
			if (allow_fame != value)
			{
				__pbn__allow_fame = value;
				IsChanged = true;
				OnPropertyChanged("allow_fame");
			}
		}
	}

	public bool ShouldSerializeallow_fame()
	{
		return __pbn__allow_fame.HasValue;
	}

	/// <summary>
	/// Returns the flag to unset without touching IsChanged or raising OnPropertyChanged.
	/// </summary>
	public void Resetallow_fame()
	{
		__pbn__allow_fame = null;
	}
}
