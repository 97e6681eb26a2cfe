/*
 * Sends a list of mixer option updates for one interaction, as a protobuf-net message that is also
 * a bindable view model.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class InteractionMixerOptionsUpdate : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong _ObjectId;

		[ProtoMember(2)]
		public List<InteractionMixerOptionUpdate> mixer_option { get; } = new List<InteractionMixerOptionUpdate>();


		/// <summary>
		/// Backed by the _ObjectId field; the wire member and the notification both use the name
		/// interaction_id.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public ulong interaction_id
		{
			get
			{
				return _ObjectId;
			}
			set
			{
				if (_ObjectId != value)
				{
					_ObjectId = value;
					IsChanged = true;
					OnPropertyChanged("interaction_id");
				}
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}
}
