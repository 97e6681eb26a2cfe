/*
 * A protobuf message that holds only a required tutorial tip id, which is always written. Its
 * setter sets IsChanged and raises a property change only when the id differs. Unknown fields are
 * kept in the extension object.
 */
using SolneNia.ViewModels;
using ProtoBuf;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class SatisfyTutorialTip : ViewModelBase, IExtensible
	{
		private ulong __pbn__tutorial_tip_id;

		[ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong tutorial_tip_id
		{
			get
			{
				return this.__pbn__tutorial_tip_id;
			}
			set
			{
				if (this.__pbn__tutorial_tip_id != value)
				{
					this.__pbn__tutorial_tip_id = value;
    				IsChanged = true;
					OnPropertyChanged("tutorial_tip_id");
				}
			}
		}
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}
}
