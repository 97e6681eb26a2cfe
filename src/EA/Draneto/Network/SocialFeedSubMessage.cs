/*
 * Holds an owner id plus a list of subscription entries as a protobuf message and bindable view
 * model. Each entry has a name, an id, optional flags and a persona string. The nested
 * SubscriptionFlags and SubscriptionObject follow the outer class's pattern: each keeps its own
 * store for unmapped wire fields and raises IsChanged and a notification on each real change.
 * Nested messages and the filter array have no ShouldSerialize method; protobuf-net omits them
 * when they are null.
 */
namespace EA.Draneto.Network
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.ComponentModel;
	using global::ProtoBuf;

	[global::ProtoBuf.ProtoContract]
	public class SocialFeedSubMessage : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[global::ProtoBuf.ProtoMember(1)]
		public SocialId owner_id {
			get => __pbn__owner_id;
			set {
				// Equality is SocialId's own Equals via static Object.Equals, so whether an equal
				// but distinct id triggers a notification depends on that type.
				if (global::System.Object.Equals(__pbn__owner_id, value)) return;
				__pbn__owner_id = value;
				IsChanged = true;
				OnPropertyChanged("owner_id");
			}
		}
        private SocialId __pbn__owner_id;

		/// <summary>
		/// Keeping the flags in their own message lets them be absent altogether. A null flags
		/// reference on a SubscriptionObject is not written, which differs from a flags message
		/// whose hidden is false.
		/// </summary>
		[global::ProtoBuf.ProtoContract]
		public class SubscriptionFlags : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
		{
			private global::ProtoBuf.IExtension __pbn__extensionData;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

			[global::ProtoBuf.ProtoMember(1)]
			public bool hidden {
				get => __pbn__hidden.GetValueOrDefault();
				set {
					// Assigning false to an unset hidden returns early, so hidden stays unwritten
					// until it has once been true.
					if (hidden == value) return;
					__pbn__hidden = value;
					IsChanged = true;
					OnPropertyChanged("hidden");
				}
			}
            private bool? __pbn__hidden;
            public bool ShouldSerializehidden() => __pbn__hidden != null;
            public void Resethidden() => __pbn__hidden = null;

			[global::ProtoBuf.ProtoMember(2)]
			public uint[] filterTypes {
				// Reads as null when unset rather than as an empty array, so callers iterating it
				// must check for null.
				get => __pbn__filterTypes;
				set {
					// Arrays are compared by reference: a fresh array with the same values counts
					// as a change, and editing elements in place raises nothing.
					if (global::System.Object.Equals(__pbn__filterTypes, value)) return;
					__pbn__filterTypes = value;
					IsChanged = true;
					OnPropertyChanged("filterTypes");
				}
			}
            private uint[] __pbn__filterTypes;
		}

		[global::ProtoBuf.ProtoContract]
		public class SubscriptionObject : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
		{
			private global::ProtoBuf.IExtension __pbn__extensionData;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

			[global::ProtoBuf.ProtoMember(1)]
			[global::System.ComponentModel.DefaultValue("")]
			public string name {
				get => __pbn__name ?? "";
				set {
					if (global::System.String.Equals(__pbn__name, value, global::System.StringComparison.Ordinal)) return;
					__pbn__name = value;
					IsChanged = true;
					OnPropertyChanged("name");
				}
			}
            private string __pbn__name;
            public bool ShouldSerializename() => __pbn__name != null;
            public void Resetname() => __pbn__name = null;

			[global::ProtoBuf.ProtoMember(2)]
			public SocialId id {
				get => __pbn__id;
				set {
					if (global::System.Object.Equals(__pbn__id, value)) return;
					__pbn__id = value;
					IsChanged = true;
					OnPropertyChanged("id");
				}
			}
            private SocialId __pbn__id;

			/// <summary>
			/// Tag 3 is not mapped in this contract. A tag-3 field arriving on the wire lands in
			/// the extension store instead of a property and is written back out from there.
			/// </summary>
			[global::ProtoBuf.ProtoMember(4)]
			public SubscriptionFlags flags {
				get => __pbn__flags;
				set {
					if (global::System.Object.Equals(__pbn__flags, value)) return;
					__pbn__flags = value;
					IsChanged = true;
					OnPropertyChanged("flags");
				}
			}
            /// <summary>
            /// Null by default, so code reading flags.hidden or flags.filterTypes must check for a
            /// null flags first.
            /// </summary>
            private SocialFeedSubMessage.SubscriptionFlags __pbn__flags;

			[global::ProtoBuf.ProtoMember(5)]
			[global::System.ComponentModel.DefaultValue("")]
			public string first_party_persona {
				get => __pbn__first_party_persona ?? "";
				set {
					if (global::System.String.Equals(__pbn__first_party_persona, value, global::System.StringComparison.Ordinal)) return;
					__pbn__first_party_persona = value;
					IsChanged = true;
					OnPropertyChanged("first_party_persona");
				}
			}
            private string __pbn__first_party_persona;
            public bool ShouldSerializefirst_party_persona() => __pbn__first_party_persona != null;
            public void Resetfirst_party_persona() => __pbn__first_party_persona = null;
		}

		/// <summary>
		/// Created once and never replaced. protobuf-net fills this instance on read, and adding or
		/// removing entries bypasses IsChanged.
		/// </summary>
		private readonly global::System.Collections.Generic.List<SocialFeedSubMessage.SubscriptionObject> _subscriptions = new global::System.Collections.Generic.List<SocialFeedSubMessage.SubscriptionObject>();
		[global::ProtoBuf.ProtoMember(2)]
		public global::System.Collections.Generic.List<SocialFeedSubMessage.SubscriptionObject> subscriptions => _subscriptions;
	}

}
