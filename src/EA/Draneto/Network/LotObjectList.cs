/*
 * Pairs a lot_id with the list of LotObject messages for that lot, as a protobuf-net message.
 * lot_id is written only once a value has been stored. The object list is created up front, so
 * reading appends into it.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class LotObjectList : ViewModelBase, ProtoBuf.IExtensible
	{
		private ProtoBuf.IExtension __pbn__extensionData;
		private uint? __pbn__lot_id;

		[ProtoMember(1)]
		public uint lot_id
		{
			get
			{
				return __pbn__lot_id.GetValueOrDefault();
			}
			set
			{
				if (lot_id == value)
				{
					return;
				}
				__pbn__lot_id = value;
				IsChanged = true;
				OnPropertyChanged("lot_id");
			}
		}

		public bool ShouldSerializelot_id()
		{
			return __pbn__lot_id != null;
		}

		public void Resetlot_id()
		{
			__pbn__lot_id = default;
		}

		/// <summary>
		/// Never null; each entry is a full LotObject message under field 2.
		/// </summary>
		[ProtoMember(2)]
		public List<LotObject> lot_objects { get; } = new();

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}
