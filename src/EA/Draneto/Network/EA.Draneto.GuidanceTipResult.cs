/*
 * A protobuf message pairing an item id with a SUCCESS or CANCEL outcome. Both fields are
 * required, so protobuf-net always writes them. Each setter sets IsChanged and calls
 * OnPropertyChanged only when the new value differs from the stored one.
 */
using SolneNia.ViewModels;
using ProtoBuf;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class GuidanceTipResult : ViewModelBase, IExtensible
	{
		private ulong __pbn__item_id;

		private GuidanceTipResult.ResponseType __pbn__response;

		[ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong item_id
		{
			get
			{
				return this.__pbn__item_id;
			}
			set
			{
				if (this.__pbn__item_id != value)
				{
					this.__pbn__item_id = value;
    				IsChanged = true;
					OnPropertyChanged("item_id");
				}
			}
		}

		[ProtoMember(2, IsRequired = true)]
		public GuidanceTipResult.ResponseType response
		{
			get
			{
				return this.__pbn__response;
			}
			set
			{
				if (this.__pbn__response != value)
				{
					this.__pbn__response = value;
    				IsChanged = true;
					OnPropertyChanged("response");
				}
			}
		}
		/// <summary>
		/// Encoded on the wire by number, so a response that was never assigned reads as SUCCESS,
		/// which is value 0.
		/// </summary>
		[ProtoContract]
		public enum ResponseType
		{
			SUCCESS = 0,
			CANCEL = 1,
		}
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}
}
