/*
 * Protobuf-net message carrying one required ResourceKey; assigning a value that object.Equals
 * deems equal, including null over null, leaves IsChanged and notifications untouched.
 */
using System.Runtime.CompilerServices;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
	[ProtoContract()]
	public class SetThumbnail : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ResourceKey thumbnailKey;

		[ProtoMember(1, IsRequired = true)]
		public ResourceKey key
		{
			get
			{
				return thumbnailKey;
			}
			set
			{
				if (!object.Equals(thumbnailKey, value))
				{
					thumbnailKey = value;
					IsChanged = true;
					OnPropertyChanged("key");
				}
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}
}
