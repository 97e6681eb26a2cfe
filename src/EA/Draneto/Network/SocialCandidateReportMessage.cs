/*
 * Holds two strings and a flag as a protobuf message and bindable view model;
 * SocialCGUpdateMessage embeds it as report_msg. Unset members read as "" or false, and each
 * setter sets IsChanged and notifies only on an actual change.
 */
namespace EA.Draneto.Network
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.ComponentModel;
	using global::ProtoBuf;

	[global::ProtoBuf.ProtoContract]
	public class SocialCandidateReportMessage : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[global::ProtoBuf.ProtoMember(1)]
		[global::System.ComponentModel.DefaultValue("")]
		public string uuid_as_string {
			// The value travels as plain text and nothing here parses or validates its format.
			get => __pbn__uuid_as_string ?? "";
			set {
				if (global::System.String.Equals(__pbn__uuid_as_string, value, global::System.StringComparison.Ordinal)) return;
				__pbn__uuid_as_string = value;
				IsChanged = true;
				OnPropertyChanged("uuid_as_string");
			}
		}
        private string __pbn__uuid_as_string;
        public bool ShouldSerializeuuid_as_string() => __pbn__uuid_as_string != null;
        public void Resetuuid_as_string() => __pbn__uuid_as_string = null;

		[global::ProtoBuf.ProtoMember(2)]
		[global::System.ComponentModel.DefaultValue("")]
		public string challenge {
			get => __pbn__challenge ?? "";
			set {
				// Same ordinal rule as uuid_as_string: assigning null to an unset field is
				// ignored, while assigning "" stores it and makes ShouldSerializechallenge true.
				if (global::System.String.Equals(__pbn__challenge, value, global::System.StringComparison.Ordinal)) return;
				__pbn__challenge = value;
				IsChanged = true;
				OnPropertyChanged("challenge");
			}
		}
        private string __pbn__challenge;
        public bool ShouldSerializechallenge() => __pbn__challenge != null;
        public void Resetchallenge() => __pbn__challenge = null;

		[global::ProtoBuf.ProtoMember(3)]
		public bool was_reported {
			get => __pbn__was_reported.GetValueOrDefault();
			set {
				// A nullable bool separates unset from false, and reading gives false either way.
				// Assigning false to an unset field returns early and leaves
				// ShouldSerializewas_reported false, so false is written only after the field has
				// held true.
				if (was_reported == value) return;
				__pbn__was_reported = value;
				IsChanged = true;
				OnPropertyChanged("was_reported");
			}
		}
        private bool? __pbn__was_reported;
        public bool ShouldSerializewas_reported() => __pbn__was_reported != null;
        public void Resetwas_reported() => __pbn__was_reported = null;
	}

}
