/*
 * Holds four scalar fields as a protobuf message that is also a bindable view model. Each property
 * keeps a nullable backing field so protobuf-net can tell "never set" apart from zero. The getter
 * reports 0, or the enum's default, when the field is unset. The setter stores the value, sets
 * IsChanged and raises a change notification. The matching ShouldSerialize method lets the
 * serializer skip any field that was never assigned.
 */
namespace EA.Draneto.Network
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.ComponentModel;
	using global::ProtoBuf;

	[global::ProtoBuf.ProtoContract]
	public class ServerCallbackInfoMessage : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		/// <summary>
		/// Returns the store for wire fields this contract does not map, creating it only when
		/// createIfMissing is true, so those fields survive a read-and-rewrite; with false and no
		/// store yet it returns null.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[global::ProtoBuf.ProtoMember(1)]
		public ulong callback_op {
			get => __pbn__callback_op.GetValueOrDefault();
			set {
				// Compares against the getter rather than the backing field. Assigning 0 to an
				// unset field therefore returns early: the field stays null,
				// ShouldSerializecallback_op stays false and nothing is written.
				if (callback_op == value) return;
				__pbn__callback_op = value;
				IsChanged = true;
				OnPropertyChanged("callback_op");
			}
		}
        private ulong? __pbn__callback_op;
        public bool ShouldSerializecallback_op() => __pbn__callback_op != null;
        /// <summary>
        /// Clears the field directly instead of going through the setter, so IsChanged is left as
        /// it was and no notification is raised.
        /// </summary>
        public void Resetcallback_op() => __pbn__callback_op = null;

		[global::ProtoBuf.ProtoMember(2)]
		public ulong client_reply_proxy_id {
			get => __pbn__client_reply_proxy_id.GetValueOrDefault();
			set {
				if (client_reply_proxy_id == value) return;
				__pbn__client_reply_proxy_id = value;
				IsChanged = true;
				OnPropertyChanged("client_reply_proxy_id");
			}
		}
        private ulong? __pbn__client_reply_proxy_id;
        public bool ShouldSerializeclient_reply_proxy_id() => __pbn__client_reply_proxy_id != null;
        public void Resetclient_reply_proxy_id() => __pbn__client_reply_proxy_id = null;

		[global::ProtoBuf.ProtoMember(3)]
		public ulong transaction_id {
			get => __pbn__transaction_id.GetValueOrDefault();
			set {
				if (transaction_id == value) return;
				__pbn__transaction_id = value;
				IsChanged = true;
				OnPropertyChanged("transaction_id");
			}
		}
        private ulong? __pbn__transaction_id;
        public bool ShouldSerializetransaction_id() => __pbn__transaction_id != null;
        public void Resettransaction_id() => __pbn__transaction_id = null;

		[global::ProtoBuf.ProtoMember(4)]
		[global::System.ComponentModel.DefaultValue(ExchangeItemPlatform.EXCHANGE_PLATFORM_UNKNOWN)]
		public ExchangeItemPlatform platform_type {
			// When the field is unset this yields default(ExchangeItemPlatform); the DefaultValue
			// attribute above does not feed this getter.
			get => __pbn__platform_type.GetValueOrDefault();
			set {
				if (platform_type == value) return;
				__pbn__platform_type = value;
				IsChanged = true;
				OnPropertyChanged("platform_type");
			}
		}
        private ExchangeItemPlatform? __pbn__platform_type;
        public bool ShouldSerializeplatform_type() => __pbn__platform_type != null;
        public void Resetplatform_type() => __pbn__platform_type = null;
	}
}
