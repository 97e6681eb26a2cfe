/*
 * Holds one item entry in a sell request: an item id and a count, both optional. Each uses a
 * nullable backing field so protobuf-net writes it only after it has been assigned, and the
 * getters report 0 while it is unset.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Xml.Serialization;

#pragma warning disable CS1591
namespace EA.Draneto.Network
{
	[ProtoContract()]
	public class InventoryItemSellRequest : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private ulong? __pbn__id;
		[ProtoMember(1)]
		public ulong id
		{
			get => __pbn__id ?? default(ulong);
			set
			{
				// Because the comparison goes through the getter, setting id to 0 on an unset
				// field changes nothing, so the field stays absent.
				if (id != value)
				{
					__pbn__id = value;
					IsChanged = true;
					OnPropertyChanged(nameof(id));
				}
			}
		}
		public bool ShouldSerializeid() => __pbn__id != null;
		public void Resetid() => __pbn__id = null;

		private uint? __pbn__count;
		[ProtoMember(2)]
		public uint count
		{
			get => __pbn__count ?? default(uint);
			set
			{
				if (count != value)
				{
					__pbn__count = value;
					IsChanged = true;
					OnPropertyChanged(nameof(count));
				}
			}
		}
		public bool ShouldSerializecount() => __pbn__count != null;
		public void Resetcount() => __pbn__count = null;

	}
}
#pragma warning restore CS1591
