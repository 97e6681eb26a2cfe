/*
 * Carries a sim id, an old interaction id and a new Interaction object in a protobuf-net message
 * that is also a bindable view model. All three members are marked required, and each setter sets
 * IsChanged and raises a notification only on a real change.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class InteractionReplace : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong _SimId;

		private ulong _OldInteractionId;

		private Interaction _NewInteraction;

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

		[ProtoMember(2, IsRequired = true)]
		public ulong old_interaction_id
		{
			get
			{
				return _OldInteractionId;
			}
			set
			{
				if (_OldInteractionId != value)
				{
					_OldInteractionId = value;
					IsChanged = true;
					OnPropertyChanged("old_interaction_id");
				}
			}
		}

		[ProtoMember(3, IsRequired = true)]
		public Interaction new_interaction
		{
			get
			{
				return _NewInteraction;
			}
			set
			{
				// Null until first assigned. Reassigning the current Interaction instance is
				// ignored, and other values are judged by Interaction's own Equals.
				if (!object.Equals(_NewInteraction, value))
				{
					_NewInteraction = value;
					IsChanged = true;
					OnPropertyChanged("new_interaction");
				}
			}
		}
	}
}
