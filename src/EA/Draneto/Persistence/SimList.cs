/*
 * Protobuf-net message holding one repeated SimData list under tag 1, a view model keeping unknown
 * fields through IExtensible.
 */
using System.Collections.Generic;

using ProtoBuf;

namespace EA.Draneto.Persistence
{
	[ProtoContract]
	public class SimList : SolneNia.ViewModels.ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		[ProtoMember(1)]
		public List<SimData> sims { get; } = new List<SimData>();

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}
}
