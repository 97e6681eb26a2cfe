/*
 * Describes one named period bounded by a start value and an end value, as a protobuf message and
 * bindable view model; SocialCGUpdateMessage keeps these in its challenge_period list. The name
 * reads as "" when unset and both bounds read as 0. The ShouldSerialize methods report which of
 * them were actually assigned, so unset ones stay off the wire.
 */
namespace EA.Draneto.Network
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.ComponentModel;
	using global::ProtoBuf;

	[global::ProtoBuf.ProtoContract]
	public class SocialCGVotePeriodMessage : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[global::ProtoBuf.ProtoMember(1)]
		[global::System.ComponentModel.DefaultValue("")]
		public string challenge_name {
			get => __pbn__challenge_name ?? "";
			set {
				// Ordinal, case-sensitive comparison: "Spring" and "spring" are different names,
				// and changing only the case still raises a notification.
				if (global::System.String.Equals(__pbn__challenge_name, value, global::System.StringComparison.Ordinal)) return;
				__pbn__challenge_name = value;
				IsChanged = true;
				OnPropertyChanged("challenge_name");
			}
		}
        private string __pbn__challenge_name;
        public bool ShouldSerializechallenge_name() => __pbn__challenge_name != null;
        public void Resetchallenge_name() => __pbn__challenge_name = null;

		[global::ProtoBuf.ProtoMember(2)]
		public ulong start_epoch_utc_sec {
			get => __pbn__start_epoch_utc_sec.GetValueOrDefault();
			set {
				// Nothing here checks start against end_epoch_utc_sec. Either can be set alone,
				// and a period given only an end reads a start of 0.
				if (start_epoch_utc_sec == value) return;
				__pbn__start_epoch_utc_sec = value;
				IsChanged = true;
				OnPropertyChanged("start_epoch_utc_sec");
			}
		}
        private ulong? __pbn__start_epoch_utc_sec;
        public bool ShouldSerializestart_epoch_utc_sec() => __pbn__start_epoch_utc_sec != null;
        public void Resetstart_epoch_utc_sec() => __pbn__start_epoch_utc_sec = null;

		[global::ProtoBuf.ProtoMember(3)]
		public ulong end_epoch_utc_sec {
			get => __pbn__end_epoch_utc_sec.GetValueOrDefault();
			set {
				// Assigning 0 to an unset end is ignored, so an end of 0 never reaches the wire
				// unless the field first held another value.
				if (end_epoch_utc_sec == value) return;
				__pbn__end_epoch_utc_sec = value;
				IsChanged = true;
				OnPropertyChanged("end_epoch_utc_sec");
			}
		}
        private ulong? __pbn__end_epoch_utc_sec;
        public bool ShouldSerializeend_epoch_utc_sec() => __pbn__end_epoch_utc_sec != null;
        public void Resetend_epoch_utc_sec() => __pbn__end_epoch_utc_sec = null;
	}

}
