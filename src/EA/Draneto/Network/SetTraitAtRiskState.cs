/*
 * Sets whether one trait id is at risk; both fields are required, so protobuf-net writes them even
 * when they are 0 or false.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

[ProtoContract]
public class SetTraitAtRiskState : ViewModelBase, IExtensible
{
	private IExtension __pbn__extensionData;

	private ulong _trait_id;

	private bool _at_risk;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoMember(1, IsRequired = true)]
	public ulong trait_id
	{
		get
		{
			return _trait_id;
		}
		set
		{
			if (_trait_id != value)
			{
				_trait_id = value;
				IsChanged = true;
				OnPropertyChanged("trait_id");
			}
		}
	}

	[ProtoMember(2, IsRequired = true)]
	public bool at_risk
	{
		get
		{
			return _at_risk;
		}
		set
		{
			// Plain bool backing field, so false is a real value here and there is no unset state
			// or Reset.
			if (_at_risk != value)
			{
				_at_risk = value;
				IsChanged = true;
				OnPropertyChanged("at_risk");
			}
		}
	}
}
