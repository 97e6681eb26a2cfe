/*
 * Protobuf-net message wrapping one required OutfitList. The setter compares with object.Equals,
 * so a notification fires only when the assigned value is not equal to the stored one, either a
 * different instance or one its type deems unequal.
 */
using System.Runtime.CompilerServices;
using ProtoBuf;
using SolneNia.ViewModels;
using EA.Draneto.Persistence;

namespace EA.Draneto.Network
{
	[ProtoContract()]
	public class SetSimOutfits : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private OutfitList simOutfits;

		[ProtoMember(1, IsRequired = true)]
		public OutfitList outfits
		{
			get
			{
				return simOutfits;
			}
			set
			{
				if (!object.Equals(simOutfits, value))
				{
					simOutfits = value;
					IsChanged = true;
					OnPropertyChanged("outfits");
				}
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}
}
