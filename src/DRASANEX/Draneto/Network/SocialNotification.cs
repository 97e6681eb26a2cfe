/*
 * Protobuf message for a social notification, where type and localized_string are required and
 * always written. account_id, sim_id and event_uid are optional and kept nullable, so an absent
 * value survives a round trip and reads as 0.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using EA.Draneto.Network;
namespace DRASANEX.Draneto.Network
{
	[global::ProtoBuf.ProtoContract()]
	public class SocialNotification : ViewModelBase, IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private SocialNotificationType _type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public SocialNotificationType type
		{
			get => _type;
			set
			{
				if (_type == value)
					return;
				_type = value;
				IsChanged = true;
				OnPropertyChanged(nameof(type));
			}
		}

		private LocalizedString _localized_string;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public LocalizedString localized_string
		{
			get => _localized_string;
			set
			{
				// The static object.Equals accepts null on either side, so setting the
				// LocalizedString reference for the first time, or clearing it, needs no null
				// check; an equal but different instance counts as no change.
				if (Equals(_localized_string, value))
					return;
				_localized_string = value;
				IsChanged = true;
				OnPropertyChanged(nameof(localized_string));
			}
		}

		private ulong? __pbn__account_id;
		[global::ProtoBuf.ProtoMember(3)]
		public ulong account_id
		{
			get => __pbn__account_id ?? default;
			set
			{
				// Assigning 0 to an absent account_id does nothing, so the field stays unwritten;
				// to send an explicit 0, the field must first hold another value, after which
				// setting 0 stores it.
				if (account_id == value)
					return;
				__pbn__account_id = value;
				IsChanged = true;
				OnPropertyChanged(nameof(account_id));
			}
		}
		public bool ShouldSerializeaccount_id()
			=> __pbn__account_id != null;
		public void Resetaccount_id()
			=> __pbn__account_id = null;

		private ulong? __pbn__sim_id;
		[global::ProtoBuf.ProtoMember(4)]
		public ulong sim_id
		{
			get => __pbn__sim_id ?? default;
			set
			{
				if (sim_id == value)
					return;
				__pbn__sim_id = value;
				IsChanged = true;
				OnPropertyChanged(nameof(sim_id));
			}
		}
		public bool ShouldSerializesim_id()
			=> __pbn__sim_id != null;
		public void Resetsim_id()
			=> __pbn__sim_id = null;

		private uint? __pbn__event_uid;
		[global::ProtoBuf.ProtoMember(6)]
		public uint event_uid
		{
			get => __pbn__event_uid ?? default;
			set
			{
				if (event_uid == value)
					return;
				__pbn__event_uid = value;
				IsChanged = true;
				OnPropertyChanged(nameof(event_uid));
			}
		}
		public bool ShouldSerializeevent_uid()
			=> __pbn__event_uid != null;
		public void Resetevent_uid()
			=> __pbn__event_uid = null;
	}
}
