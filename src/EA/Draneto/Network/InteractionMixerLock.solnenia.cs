/*
 * Wraps one sim id in a protobuf-net message that is also a bindable view model, where a changed
 * id sets IsChanged and raises a notification.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class InteractionMixerLock : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong _SimId;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// FixedSize writes the id as eight fixed bytes instead of a varint, and IsRequired writes
		/// it even when it is zero.
		/// </summary>
		[ProtoMember(1, DataFormat = DataFormat.FixedSize, IsRequired = true)]
		public ulong sim_id
		{
			get
			{
				return _SimId;
			}
			set
			{
				if (_SimId != value)
				{
					_SimId = value;
					IsChanged = true;
					OnPropertyChanged("sim_id");
				}
			}
		}
	}
}
