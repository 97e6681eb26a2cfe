/*
 * Protobuf-net message with one required float dimmer, always written; the setter uses !=, so a
 * NaN assignment counts as a change every time while an equal value raises nothing.
 */
using System.Runtime.CompilerServices;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
	[ProtoContract()]
	public class SetLightDimmer : ViewModelBase, IExtensible
	{
		private float dimmerValue;

		private IExtension __pbn__extensionData;

		[ProtoMember(1, IsRequired = true)]
		public float dimmer
		{
			get
			{
				return dimmerValue;
			}
			set
			{
				if (dimmerValue != value)
				{
					dimmerValue = value;
					IsChanged = true;
					OnPropertyChanged("dimmer");
				}
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}
}
