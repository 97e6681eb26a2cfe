/*
 * Names one sim, interaction and server reference id in a protobuf-net message with no other
 * payload, and exposes them as bindable view model properties. All three members are required, so
 * each is written even when zero.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class InteractionMixerOptionsClear : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong _SimId;

		private ulong _InteractionId;

		private uint _ServerReferenceId;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// As with the other setters, a notification and IsChanged follow only when the new id
		/// differs; setting the same id twice does nothing.
		/// </summary>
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

		[ProtoMember(3, IsRequired = true)]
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
	}
}
