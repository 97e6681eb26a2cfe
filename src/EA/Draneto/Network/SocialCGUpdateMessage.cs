/*
 * Bundles a list of SocialCGVotePeriodMessage entries with an optional report message and an
 * optional candidates broadcast into one protobuf message that is also a bindable view model. The
 * nested messages are held by reference and are left out of the output when null.
 */
namespace EA.Draneto.Network
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.ComponentModel;
	using global::ProtoBuf;

	[global::ProtoBuf.ProtoContract]
	public class SocialCGUpdateMessage : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		/// <summary>
		/// Readonly and created up front, so the list is never null. protobuf-net adds decoded
		/// entries to this instance, and list edits raise no notification because no setter runs.
		/// </summary>
		private readonly global::System.Collections.Generic.List<SocialCGVotePeriodMessage> _challenge_period = new global::System.Collections.Generic.List<SocialCGVotePeriodMessage>();
		[global::ProtoBuf.ProtoMember(1)]
		public global::System.Collections.Generic.List<SocialCGVotePeriodMessage> challenge_period => _challenge_period;

		[global::ProtoBuf.ProtoMember(2)]
		public SocialCandidateReportMessage report_msg {
			get => __pbn__report_msg;
			set {
				// Static Object.Equals treats two nulls as equal and otherwise defers to the
				// type's Equals, so reassigning the same instance is a no-op.
				if (global::System.Object.Equals(__pbn__report_msg, value)) return;
				__pbn__report_msg = value;
				IsChanged = true;
				OnPropertyChanged("report_msg");
			}
		}
        private SocialCandidateReportMessage __pbn__report_msg;

		[global::ProtoBuf.ProtoMember(3)]
		public SocialCandidatesBroadcast candidate_broadcast_msg {
			get => __pbn__candidate_broadcast_msg;
			set {
				if (global::System.Object.Equals(__pbn__candidate_broadcast_msg, value)) return;
				__pbn__candidate_broadcast_msg = value;
				IsChanged = true;
				OnPropertyChanged("candidate_broadcast_msg");
			}
		}
        private SocialCandidatesBroadcast __pbn__candidate_broadcast_msg;
	}

}
