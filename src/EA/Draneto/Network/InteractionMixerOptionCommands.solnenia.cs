/*
 * Groups mixer option adds and updates for one sim, interaction and server reference id into a
 * single protobuf-net message that also serves as a bindable view model. The three scalar ids are
 * required, so they are written even when zero, and they notify only when their value actually
 * changes.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class InteractionMixerOptionCommands : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong _SimId;

		private ulong _InteractionId;

		private uint _ServerReferenceId;

		/// <summary>
		/// Get-only and created empty, so the list is never null and deserialized entries are
		/// appended to it. Adding or removing items raises no notification and leaves IsChanged
		/// alone; the same holds for mixer_updates.
		/// </summary>
		[ProtoMember(4)]
		public List<InteractionMixerOptionAdd> mixer_adds { get; } = new List<InteractionMixerOptionAdd>();


		[ProtoMember(6)]
		public List<InteractionMixerOptionUpdate> mixer_updates { get; } = new List<InteractionMixerOptionUpdate>();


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

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}
}
