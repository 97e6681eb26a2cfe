/*
 * Wraps a repeated field of SimData records as a protobuf-net message.
 */
using System.Collections.Generic;
using EA.Draneto.Persistence;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

[ProtoContract]
public class SimLoadInfoVector : ViewModelBase, IExtensible
{
	private IExtension __pbn__extensionData;

	/// <summary>
	/// Getter-only and created up front, so the list is never null and deserialized entries are
	/// added into it.
	/// </summary>
	[ProtoMember(1)]
	public List<SimData> SimLoadInfoResponse { get; } = new List<SimData>();

	IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}
