/*
 * Wraps a repeated list of PartData records in a protobuf-net message, keeping unknown wire fields
 * in an extension object so they survive a read-write round trip.
 */
using System.Runtime.CompilerServices;
using ProtoBuf;
using SolneNia.ViewModels;
using EA.Draneto.Persistence;

namespace EA.Draneto.Network
{
	[ProtoContract()]
	public class PartDataListMessage : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		[ProtoMember(1)]
		public System.Collections.Generic.List<PartData> parts { get; } = new System.Collections.Generic.List<PartData>();

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}
}
