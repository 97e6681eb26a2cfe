/*
 * Protobuf-net message with one required uint actor_type, written even when zero; its setter flags
 * IsChanged and raises a notification only when the value actually changes.
 */
using System.Runtime.CompilerServices;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
	[ProtoContract()]
	public class SetActorType : ViewModelBase, IExtensible
	{
		private uint actorType;

		private IExtension __pbn__extensionData;

		[ProtoMember(1, IsRequired = true)]
		public uint actor_type
		{
			get
			{
				return actorType;
			}
			set
			{
				if (actorType != value)
				{
					actorType = value;
					IsChanged = true;
					OnPropertyChanged("actor_type");
				}
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}
}
