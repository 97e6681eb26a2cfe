/*
 * Pairs a set of added interactions with a list of mixer option groups in one protobuf-net message
 * that is also a bindable view model.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class InteractionQueueViewAdd : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private InteractionsAdd _Interactions;

		[ProtoMember(2)]
		public List<InteractionMixerOptionsAdd> mixer_options { get; } = new List<InteractionMixerOptionsAdd>();

		[ProtoMember(1, IsRequired = true)]
		public InteractionsAdd interactions
		{
			get
			{
				return _Interactions;
			}
			set
			{
				// Reassigning the current instance, or null over null, is ignored; any other value
				// is treated according to InteractionsAdd's own Equals.
				if (!object.Equals(_Interactions, value))
				{
					_Interactions = value;
					IsChanged = true;
					OnPropertyChanged("interactions");
				}
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}
}
