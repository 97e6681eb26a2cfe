/*
 * Holds one sim's batch of commodity progress entries as a protobuf message that also raises
 * change notifications. The commodities list is created with the object and filled in place when
 * the message is read, while sim_id records separately whether it was ever set.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContract()]
	public class CommodityListUpdate : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		
		[global::ProtoBuf.ProtoMember(2)]
		public List<CommodityProgressUpdate> commodities { get; } = new List<CommodityProgressUpdate>();

		private ulong? __pbn__sim_id;
		[global::ProtoBuf.ProtoMember(1)]
		public ulong sim_id
		{
			get => __pbn__sim_id ?? default;
			set
			{
				// The comparison goes through the defaulted getter, so assigning 0 to an unset id
				// does nothing: the id stays absent and is not written.
				if (sim_id == value)
					return;
				
				__pbn__sim_id = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		public bool ShouldSerializesim_id() => __pbn__sim_id != null;
		public void Resetsim_id() => __pbn__sim_id = null;
	}
}
