/*
 * Lists interaction ids to remove for one sim, as a protobuf-net message that is also a bindable
 * view model.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class InteractionsRemove : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong _SimId;

		private ulong[] _InteractionIds;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1, IsRequired = true)]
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

		[ProtoMember(2)]
		public ulong[] interaction_ids
		{
			get
			{
				return _InteractionIds;
			}
			set
			{
				// Null until assigned. object.Equals compares arrays by reference, so a new array
				// with identical contents still counts as a change, while editing the stored array
				// in place raises no notification and does not touch IsChanged.
				if (!object.Equals(_InteractionIds, value))
				{
					_InteractionIds = value;
					IsChanged = true;
					OnPropertyChanged("interaction_ids");
				}
			}
		}
	}
}
