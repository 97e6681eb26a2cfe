/*
 * Carries the id of the client's active sim as a single required protobuf-net field with change
 * notification.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

[ProtoContract]
public class UpdateClientActiveSim : ViewModelBase, IExtensible
{
	private IExtension __pbn__extensionData;
	private ulong activeSimId;
	IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	/// <summary>
	/// Backed by a plain ulong rather than a nullable one, so 0 is an ordinary value and is always
	/// written.
	/// </summary>
	[ProtoMember(1, IsRequired = true)]
	public ulong active_sim_id
	{
		get
		{
			return activeSimId;
		}
		set
		{
			if (activeSimId != value)
			{
				activeSimId = value;
				IsChanged = true;
				OnPropertyChanged("active_sim_id");
			}
		}
	}
}
