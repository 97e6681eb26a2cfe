/*
 * Lists followers of a numeric id together with an index and a total count, as a protobuf message
 * and bindable view model. The nested PlayerFollower describes one follower: a numeric id, a
 * byte-array id, two persona strings and that follower's own count. Scalar and string members use
 * nullable backing fields, so unset values read as 0 or "" yet stay off the wire. Each setter
 * returns early when the new value equals the current one under its comparison; otherwise it sets
 * IsChanged and raises a notification.
 */
namespace EA.Draneto.Network
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.ComponentModel;
	using global::ProtoBuf;

	[global::ProtoBuf.ProtoContract]
	public class SocialResponseFollowersMessage : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[global::ProtoBuf.ProtoMember(1)]
		public ulong nucleusid {
			get => __pbn__nucleusid.GetValueOrDefault();
			set {
				// Assigning 0 to an unset nucleusid is ignored, so the message then carries no id
				// field at all rather than an explicit 0.
				if (nucleusid == value) return;
				__pbn__nucleusid = value;
				IsChanged = true;
				OnPropertyChanged("nucleusid");
			}
		}
        private ulong? __pbn__nucleusid;
        public bool ShouldSerializenucleusid() => __pbn__nucleusid != null;
        public void Resetnucleusid() => __pbn__nucleusid = null;

		/// <summary>
		/// Readonly and never null. protobuf-net appends decoded PlayerFollower entries to this
		/// instance, and adding entries sets no IsChanged since no setter runs.
		/// </summary>
		private readonly global::System.Collections.Generic.List<SocialResponseFollowersMessage.PlayerFollower> _followerslist = new global::System.Collections.Generic.List<SocialResponseFollowersMessage.PlayerFollower>();
		[global::ProtoBuf.ProtoMember(2)]
		public global::System.Collections.Generic.List<SocialResponseFollowersMessage.PlayerFollower> followerslist => _followerslist;

		[global::ProtoBuf.ProtoMember(3)]
		public uint index {
			get => __pbn__index.GetValueOrDefault();
			set {
				if (index == value) return;
				__pbn__index = value;
				IsChanged = true;
				OnPropertyChanged("index");
			}
		}
        private uint? __pbn__index;
        public bool ShouldSerializeindex() => __pbn__index != null;
        public void Resetindex() => __pbn__index = null;

		[global::ProtoBuf.ProtoMember(4)]
		public uint total_follower_count {
			get => __pbn__total_follower_count.GetValueOrDefault();
			set {
				if (total_follower_count == value) return;
				__pbn__total_follower_count = value;
				IsChanged = true;
				OnPropertyChanged("total_follower_count");
			}
		}
        private uint? __pbn__total_follower_count;
        public bool ShouldSerializetotal_follower_count() => __pbn__total_follower_count != null;
        public void Resettotal_follower_count() => __pbn__total_follower_count = null;

		/// <summary>
		/// Each entry carries its own num_followers, apart from the outer total_follower_count, and
		/// has its own extension store and change tracking.
		/// </summary>
		[global::ProtoBuf.ProtoContract]
		public class PlayerFollower : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
		{
			private global::ProtoBuf.IExtension __pbn__extensionData;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

			[global::ProtoBuf.ProtoMember(1)]
			public ulong follower_id {
				get => __pbn__follower_id.GetValueOrDefault();
				set {
					// Assigning 0 while unset is ignored, leaving ShouldSerializefollower_id
					// false, so an entry can be written with no numeric id.
					if (follower_id == value) return;
					__pbn__follower_id = value;
					IsChanged = true;
					OnPropertyChanged("follower_id");
				}
			}
            private ulong? __pbn__follower_id;
            public bool ShouldSerializefollower_id() => __pbn__follower_id != null;
            public void Resetfollower_id() => __pbn__follower_id = null;

			[global::ProtoBuf.ProtoMember(2)]
			public byte[] id {
				// An unset id reads as null with no empty-array fallback, and ShouldSerializeid
				// stays false until an array is assigned.
				get => __pbn__id;
				set {
					// Arrays are compared by reference, so a new array with equal content counts
					// as a change. The array is stored without copying, so later edits by the
					// caller show through.
					if (global::System.Object.Equals(id, value)) return;
					__pbn__id = value;
					IsChanged = true;
					OnPropertyChanged("id");
				}
			}
            private byte[] __pbn__id;
            public bool ShouldSerializeid() => __pbn__id != null;
            public void Resetid() => __pbn__id = null;

			[global::ProtoBuf.ProtoMember(3)]
			[global::System.ComponentModel.DefaultValue("")]
			public string follower_persona {
				// follower_persona and first_party_persona are independent strings. Either can be
				// "" while the other is set, and each reads as "" when unset.
				get => __pbn__follower_persona ?? "";
				set {
					if (global::System.String.Equals(__pbn__follower_persona, value, global::System.StringComparison.Ordinal)) return;
					__pbn__follower_persona = value;
					IsChanged = true;
					OnPropertyChanged("follower_persona");
				}
			}
            private string __pbn__follower_persona;
            public bool ShouldSerializefollower_persona() => __pbn__follower_persona != null;
            public void Resetfollower_persona() => __pbn__follower_persona = null;

			[global::ProtoBuf.ProtoMember(4)]
			public uint num_followers {
				get => __pbn__num_followers.GetValueOrDefault();
				set {
					// As elsewhere, assigning 0 to an unset count returns early, so a follower
					// count of 0 reaches the wire only if the field held another value first.
					if (num_followers == value) return;
					__pbn__num_followers = value;
					IsChanged = true;
					OnPropertyChanged("num_followers");
				}
			}
            private uint? __pbn__num_followers;
            public bool ShouldSerializenum_followers() => __pbn__num_followers != null;
            public void Resetnum_followers() => __pbn__num_followers = null;

			[global::ProtoBuf.ProtoMember(5)]
			[global::System.ComponentModel.DefaultValue("")]
			public string first_party_persona {
				get => __pbn__first_party_persona ?? "";
				set {
					// Ordinal comparison against the raw field: storing "" over null counts as a
					// change and makes ShouldSerializefirst_party_persona true.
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

	}

}
