/*
 * Protobuf-net message with one required bool, written even when false; the setter flags IsChanged
 * and raises a sim_active notification only when the value flips.
 */
using System.Runtime.CompilerServices;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
	[ProtoContract()]
	public class SetSimActive : ViewModelBase, IExtensible
	{
		private bool simActive;

		private IExtension __pbn__extensionData;

		[ProtoMember(1, IsRequired = true)]
		public bool sim_active
		{
			get
			{
				return simActive;
			}
			set
			{
				if (simActive != value)
				{
					simActive = value;
					IsChanged = true;
					OnPropertyChanged("sim_active");
				}
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}
}
