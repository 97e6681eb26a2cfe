/*
 * A protobuf-net message for the social media dialog that also serves as a view model. Scalars and
 * flags sit behind nullable backing fields, so each is serialized only when explicitly set, and
 * reads fall back to 0, false or, for can_add_contacts, true. Setters skip unchanged values, then
 * set IsChanged and call OnPropertyChanged. The feed items and message items arrive as two
 * readonly lists on tags 3 and 4.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;
using System.ComponentModel;
namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContract()]
	public class ShowSocialMediaDialog : ViewModelBase, global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds unrecognized wire fields so they are re-emitted on serialization.
		/// </summary>
		private global::ProtoBuf.IExtension __pbn__extensionData;
		private ulong? __pbn__sim_id;
		private uint? __pbn__followers_count;
		private bool? __pbn__is_update;
		private bool? __pbn__has_new_posts;
		private bool? __pbn__has_new_messages;
		private bool? __pbn__can_make_context_post;
		private bool? __pbn__can_add_contacts;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
		/// <summary>
		/// sim_id is an optional varint here, reading 0 when absent. Unlike the matchmaking
		/// dialog's required fixed64 sim_id, setting 0 on an unset instance is a no-op and nothing
		/// is written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public ulong sim_id
		{
			get { return __pbn__sim_id ?? 0UL; }
			set { if (sim_id == value) return; __pbn__sim_id = value; IsChanged = true; OnPropertyChanged(nameof(sim_id)); }
		}
		public bool ShouldSerializesim_id() => __pbn__sim_id != null;
		public void Resetsim_id() => __pbn__sim_id = null;

		/// <summary>
		/// followers_count behaves the same way: 0 when unset, and omitted until a different value
		/// is assigned.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2)]
		public uint followers_count
		{
			get { return __pbn__followers_count ?? 0U; }
			set { if (followers_count == value) return; __pbn__followers_count = value; IsChanged = true; OnPropertyChanged(nameof(followers_count)); }
		}
		public bool ShouldSerializefollowers_count() => __pbn__followers_count != null;
		public void Resetfollowers_count() => __pbn__followers_count = null;

		[global::ProtoBuf.ProtoMember(5)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool is_update
		{
			get { return __pbn__is_update ?? default(bool); }
			set { if (is_update == value) return; __pbn__is_update = value; IsChanged = true; OnPropertyChanged(nameof(is_update)); }
		}
		public bool ShouldSerializeis_update() => __pbn__is_update != null;
		public void Resetis_update() => __pbn__is_update = null;

		[global::ProtoBuf.ProtoMember(6)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool has_new_posts
		{
			get { return __pbn__has_new_posts ?? default(bool); }
			set { if (has_new_posts == value) return; __pbn__has_new_posts = value; IsChanged = true; OnPropertyChanged(nameof(has_new_posts)); }
		}
		public bool ShouldSerializehas_new_posts() => __pbn__has_new_posts != null;
		public void Resethas_new_posts() => __pbn__has_new_posts = null;

		[global::ProtoBuf.ProtoMember(7)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool has_new_messages
		{
			get { return __pbn__has_new_messages ?? default(bool); }
			set { if (has_new_messages == value) return; __pbn__has_new_messages = value; IsChanged = true; OnPropertyChanged(nameof(has_new_messages)); }
		}
		public bool ShouldSerializehas_new_messages() => __pbn__has_new_messages != null;
		public void Resethas_new_messages() => __pbn__has_new_messages = null;

		[global::ProtoBuf.ProtoMember(8)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool can_make_context_post
		{
			get { return __pbn__can_make_context_post ?? default(bool); }
			set { if (can_make_context_post == value) return; __pbn__can_make_context_post = value; IsChanged = true; OnPropertyChanged(nameof(can_make_context_post)); }
		}
		public bool ShouldSerializecan_make_context_post() => __pbn__can_make_context_post != null;
		public void Resetcan_make_context_post() => __pbn__can_make_context_post = null;

		/// <summary>
		/// The default is true here. On a fresh instance, setting true returns early and leaves the
		/// field unwritten. Setting false stores false and serializes it, and setting true
		/// afterwards stores true, which is then serialized as well.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9)]
		[global::System.ComponentModel.DefaultValue(true)]
		public bool can_add_contacts
		{
			get { return __pbn__can_add_contacts ?? true; }
			set { if (can_add_contacts == value) return; __pbn__can_add_contacts = value; IsChanged = true; OnPropertyChanged(nameof(can_add_contacts)); }
		}
		public bool ShouldSerializecan_add_contacts() => __pbn__can_add_contacts != null;
		/// <summary>
		/// After a reset the getter returns true again. No IsChanged or notification is raised.
		/// </summary>
		public void Resetcan_add_contacts() => __pbn__can_add_contacts = null;

		/// <summary>
		/// The lists are declared last but carry tags 3 and 4, between followers_count and
		/// is_update. They are never null, and deserialization appends into them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<SocialMediaFeedItem> _feed_items = new global::System.Collections.Generic.List<SocialMediaFeedItem>();
		[global::ProtoBuf.ProtoMember(3)]
		public global::System.Collections.Generic.List<SocialMediaFeedItem> feed_items => _feed_items;

		private readonly global::System.Collections.Generic.List<SocialMediaMessagesItem> _messages_items = new global::System.Collections.Generic.List<SocialMediaMessagesItem>();
		[global::ProtoBuf.ProtoMember(4)]
		public global::System.Collections.Generic.List<SocialMediaMessagesItem> messages_items => _messages_items;

	}
}
