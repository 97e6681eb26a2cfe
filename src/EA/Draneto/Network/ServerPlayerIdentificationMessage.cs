/*
 * Holds three numeric ids and two persona strings as a protobuf message that doubles as a bindable
 * view model. Numeric properties read as 0 when unset, and assigning 0 to an unset one is ignored.
 * String properties read as empty when null and compare ordinally before storing. On a real
 * change, both kinds set IsChanged and raise a property-change notification. Each ShouldSerialize
 * method reports whether its backing field was ever assigned, which decides whether protobuf-net
 * writes it.
 */
namespace EA.Draneto.Network
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.ComponentModel;
	using global::ProtoBuf;

	[global::ProtoBuf.ProtoContract]
	public class ServerPlayerIdentificationMessage : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		/// <summary>
		/// Gives protobuf-net a lazily created store for unmapped wire fields, so they are kept
		/// when this message is written again.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[global::ProtoBuf.ProtoMember(1)]
		public ulong playerid {
			get => __pbn__playerid.GetValueOrDefault();
			set {
				if (playerid == value) return;
				__pbn__playerid = value;
				IsChanged = true;
				OnPropertyChanged("playerid");
			}
		}
        private ulong? __pbn__playerid;
        public bool ShouldSerializeplayerid() => __pbn__playerid != null;
        public void Resetplayerid() => __pbn__playerid = null;

		[global::ProtoBuf.ProtoMember(2)]
		[global::System.ComponentModel.DefaultValue("")]
		public string persona {
			// A null field reads as "", so callers never see null, yet the field itself stays null
			// until a non-null value is assigned.
			get => __pbn__persona ?? "";
			set {
				// Compares ordinally against the raw field, not the getter. Assigning "" while the
				// field is null does not match, so the field becomes "" and ShouldSerializepersona
				// turns true. Assigning null to an unset field matches and returns early.
				if (global::System.String.Equals(__pbn__persona, value, global::System.StringComparison.Ordinal)) return;
				__pbn__persona = value;
				IsChanged = true;
				OnPropertyChanged("persona");
			}
		}
        private string __pbn__persona;
        public bool ShouldSerializepersona() => __pbn__persona != null;
        public void Resetpersona() => __pbn__persona = null;

		[global::ProtoBuf.ProtoMember(3)]
		public ulong platform_persona_id {
			get => __pbn__platform_persona_id.GetValueOrDefault();
			set {
				// Assigning 0 here while unset is a no-op, so ShouldSerializeplatform_persona_id
				// stays false and the id is omitted on write.
				if (platform_persona_id == value) return;
				__pbn__platform_persona_id = value;
				IsChanged = true;
				OnPropertyChanged("platform_persona_id");
			}
		}
        private ulong? __pbn__platform_persona_id;
        public bool ShouldSerializeplatform_persona_id() => __pbn__platform_persona_id != null;
        public void Resetplatform_persona_id() => __pbn__platform_persona_id = null;

		[global::ProtoBuf.ProtoMember(4)]
		[global::System.ComponentModel.DefaultValue("")]
		public string platform_persona {
			get => __pbn__platform_persona ?? "";
			set {
				if (global::System.String.Equals(__pbn__platform_persona, value, global::System.StringComparison.Ordinal)) return;
				__pbn__platform_persona = value;
				IsChanged = true;
				OnPropertyChanged("platform_persona");
			}
		}
        private string __pbn__platform_persona;
        public bool ShouldSerializeplatform_persona() => __pbn__platform_persona != null;
        public void Resetplatform_persona() => __pbn__platform_persona = null;

		[global::ProtoBuf.ProtoMember(5)]
		public ulong first_party_playerid {
			get => __pbn__first_party_playerid.GetValueOrDefault();
			set {
				if (first_party_playerid == value) return;
				__pbn__first_party_playerid = value;
				IsChanged = true;
				OnPropertyChanged("first_party_playerid");
			}
		}
        private ulong? __pbn__first_party_playerid;
        public bool ShouldSerializefirst_party_playerid() => __pbn__first_party_playerid != null;
        public void Resetfirst_party_playerid() => __pbn__first_party_playerid = null;
	}

}
