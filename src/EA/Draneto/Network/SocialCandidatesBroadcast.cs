/*
 * Holds a name, a numeric value, a view count, and a removal pair made of a byte-array id and a
 * category number. It is a protobuf message and bindable view model that SocialCGUpdateMessage
 * embeds as candidate_broadcast_msg. Strings and numbers use nullable backing fields with
 * ShouldSerialize checks, so unset members stay off the wire. The byte array is passed through by
 * reference.
 */
namespace EA.Draneto.Network
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.ComponentModel;
	using global::ProtoBuf;

	[global::ProtoBuf.ProtoContract]
	public class SocialCandidatesBroadcast : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[global::ProtoBuf.ProtoMember(1)]
		[global::System.ComponentModel.DefaultValue("")]
		public string challenge_name {
			get => __pbn__challenge_name ?? "";
			set {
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
		public ulong last_requested_epoch_sec {
			get => __pbn__last_requested_epoch_sec.GetValueOrDefault();
			set {
				// Assigning 0 while unset is a no-op, so a 0 here is indistinguishable from "never
				// sent" when read back.
				if (last_requested_epoch_sec == value) return;
				__pbn__last_requested_epoch_sec = value;
				IsChanged = true;
				OnPropertyChanged("last_requested_epoch_sec");
			}
		}
        private ulong? __pbn__last_requested_epoch_sec;
        public bool ShouldSerializelast_requested_epoch_sec() => __pbn__last_requested_epoch_sec != null;
        public void Resetlast_requested_epoch_sec() => __pbn__last_requested_epoch_sec = null;

		[global::ProtoBuf.ProtoMember(3)]
		public uint candidate_last_views {
			get => __pbn__candidate_last_views.GetValueOrDefault();
			set {
				if (candidate_last_views == value) return;
				__pbn__candidate_last_views = value;
				IsChanged = true;
				OnPropertyChanged("candidate_last_views");
			}
		}
        private uint? __pbn__candidate_last_views;
        public bool ShouldSerializecandidate_last_views() => __pbn__candidate_last_views != null;
        public void Resetcandidate_last_views() => __pbn__candidate_last_views = null;

		[global::ProtoBuf.ProtoMember(4)]
		public byte[] remove_candidate_uuid {
			// There is no fallback here: an unset array reads as null, unlike the strings, which
			// read as "".
			get => __pbn__remove_candidate_uuid;
			set {
				// Object.Equals on arrays compares references. A new array with the same bytes
				// still counts as a change and notifies, while editing the current array in place
				// goes unnoticed by the setter.
				if (global::System.Object.Equals(remove_candidate_uuid, value)) return;
				// The caller's array is stored without copying, so later edits to it show through
				// this property and into serialization.
				__pbn__remove_candidate_uuid = value;
				IsChanged = true;
				OnPropertyChanged("remove_candidate_uuid");
			}
		}
        private byte[] __pbn__remove_candidate_uuid;
        public bool ShouldSerializeremove_candidate_uuid() => __pbn__remove_candidate_uuid != null;
        public void Resetremove_candidate_uuid() => __pbn__remove_candidate_uuid = null;

		[global::ProtoBuf.ProtoMember(5)]
		public uint remove_candidate_category {
			get => __pbn__remove_candidate_category.GetValueOrDefault();
			set {
				// The category and the uuid are independent fields: setting one neither sets,
				// clears nor checks the other.
				if (remove_candidate_category == value) return;
				__pbn__remove_candidate_category = value;
				IsChanged = true;
				OnPropertyChanged("remove_candidate_category");
			}
		}
        private uint? __pbn__remove_candidate_category;
        public bool ShouldSerializeremove_candidate_category() => __pbn__remove_candidate_category != null;
        public void Resetremove_candidate_category() => __pbn__remove_candidate_category = null;
	}

}
