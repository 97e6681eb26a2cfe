/*
 * Pairs a plumbbob state with an optional numeric key as a protobuf-net message with view-model
 * change notification.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

[ProtoContract]
public class PlumbbobOverrideModelKey : ViewModelBase, IExtensible
{
	/// <summary>
	/// The explicit values are the numbers written on the wire, so renumbering members changes what
	/// existing data decodes to.
	/// </summary>
	[ProtoContract]
	public enum PLUMBBOB_STATE
	{
		PlayerActive = 0,
		Social = 1,
		PlayerClubLeader = 2,
		NpcClub = 3,
		NpcClubLeader = 4,
		Ensemble = 5
	}

	private IExtension __pbn__extensionData;
	private PLUMBBOB_STATE plumbbobState;
	private ulong? __pbn__key;
	IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	/// <summary>
	/// Required, so it is always written; a fresh instance sends PlayerActive, the zero value.
	/// </summary>
	[ProtoMember(1, IsRequired = true)]
	public PLUMBBOB_STATE state
	{
		get
		{
			return plumbbobState;
		}
		set
		{
			if (plumbbobState != value)
			{
				plumbbobState = value;
				IsChanged = true;
				OnPropertyChanged("state");
			}
		}
	}

	[ProtoMember(2)]
	public ulong key
	{
		get
		{
			return __pbn__key.GetValueOrDefault();
		}
		set
		{
			if (!(key == value))
			{
				__pbn__key = value;
				IsChanged = true;
				OnPropertyChanged("key");
			}
		}
	}

	public bool ShouldSerializekey()
	{
		return __pbn__key.HasValue;
	}

	/// <summary>
	/// Returns key to unset without setting IsChanged or raising a change.
	/// </summary>
	public void Resetkey()
	{
		__pbn__key = null;
	}
}
