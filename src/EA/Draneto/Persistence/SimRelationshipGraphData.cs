/*
 * Wraps a list of relationship nodes as a protobuf-net contract; the list is created empty, never
 * replaced, and filled in place on load.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class SimRelationshipGraphData : ViewModelBase, IExtensible
{
	private IExtension __pbn__extensionData;

	[ProtoMember(1)]
	public List<SimRelationshipNode> nodes { get; } = new List<SimRelationshipNode>();


	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}
