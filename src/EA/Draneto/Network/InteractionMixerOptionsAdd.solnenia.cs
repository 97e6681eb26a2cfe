/*
 * Attaches a list of new mixer options to one interaction and server reference id, as a
 * protobuf-net message that is also a bindable view model; InteractionQueueViewAdd carries a list
 * of these.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class InteractionMixerOptionsAdd : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong _InteractionId;

		private uint _ServerReferenceId;

		/// <summary>
		/// Never null, since it is created empty and has no setter. Edits to the list bypass
		/// IsChanged and property notifications, which only the two id setters raise.
		/// </summary>
		[ProtoMember(3)]
		public List<InteractionMixerOptionAdd> mixer_option { get; } = new List<InteractionMixerOptionAdd>();


		[ProtoMember(1, IsRequired = true)]
		public ulong interaction_id
		{
			get
			{
				return _InteractionId;
			}
			set
			{
				if (_InteractionId != value)
				{
					_InteractionId = value;
					IsChanged = true;
					OnPropertyChanged("interaction_id");
				}
			}
		}

		[ProtoMember(2, IsRequired = true)]
		public uint server_reference_id
		{
			get
			{
				return _ServerReferenceId;
			}
			set
			{
				if (_ServerReferenceId != value)
				{
					_ServerReferenceId = value;
					IsChanged = true;
					OnPropertyChanged("server_reference_id");
				}
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}
}
