/*
 * Wraps a list of commodity static data entries in one protobuf message. The get-only list is
 * created with the object, so it is never null, and reading a message appends into it. Adding
 * entries raises no change notification.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContract()]
	public class CommodityStaticDataList : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		
		[global::ProtoBuf.ProtoMember(1)]
		public List<CommodityStaticData> commodity_data { get; } = new List<CommodityStaticData>();
	}
}
