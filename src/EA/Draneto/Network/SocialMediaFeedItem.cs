/*
 * A protobuf-net message describing one feed post, used as a view model. Its optional fields rely
 * on nullable backing storage with ShouldSerialize and Reset pairs, so only values that were set
 * are written. It nests a LocalizedString and a list of SocialMediaReaction entries.
 * SocialMediaMessagesItem reuses this type for both a message and its reply.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;
using System.ComponentModel;
namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContract()]
	public class SocialMediaFeedItem : ViewModelBase, global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Preserves unknown wire fields across a deserialize and serialize cycle.
		/// </summary>
		private global::ProtoBuf.IExtension __pbn__extensionData;
		private ulong? __pbn__post_id;
		private ulong? __pbn__author_sim_id;
		private ulong? __pbn__target_sim_id;
		private uint? __pbn__post_type;
		private ulong? __pbn__post_time;
		private LocalizedString _post_text;
		private bool? __pbn__has_author_reacted;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
		/// <summary>
		/// post_id is an optional varint that reads 0 until set.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public ulong post_id
		{
			get { return __pbn__post_id ?? 0UL; }
			set { if (post_id == value) return; __pbn__post_id = value; IsChanged = true; OnPropertyChanged(nameof(post_id)); }
		}
		public bool ShouldSerializepost_id() => __pbn__post_id != null;
		public void Resetpost_id() => __pbn__post_id = null;

		/// <summary>
		/// author_sim_id and target_sim_id use fixed64 encoding, always 8 bytes when present, while
		/// post_id and post_time on tags 1 and 5 are varints.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong author_sim_id
		{
			get { return __pbn__author_sim_id ?? 0UL; }
			set { if (author_sim_id == value) return; __pbn__author_sim_id = value; IsChanged = true; OnPropertyChanged(nameof(author_sim_id)); }
		}
		public bool ShouldSerializeauthor_sim_id() => __pbn__author_sim_id != null;
		public void Resetauthor_sim_id() => __pbn__author_sim_id = null;

		[global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong target_sim_id
		{
			get { return __pbn__target_sim_id ?? 0UL; }
			set { if (target_sim_id == value) return; __pbn__target_sim_id = value; IsChanged = true; OnPropertyChanged(nameof(target_sim_id)); }
		}
		public bool ShouldSerializetarget_sim_id() => __pbn__target_sim_id != null;
		public void Resettarget_sim_id() => __pbn__target_sim_id = null;

		/// <summary>
		/// post_type is carried as a raw uint, and this type attaches no meaning to its values.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4)]
		public uint post_type
		{
			get { return __pbn__post_type ?? 0U; }
			set { if (post_type == value) return; __pbn__post_type = value; IsChanged = true; OnPropertyChanged(nameof(post_type)); }
		}
		public bool ShouldSerializepost_type() => __pbn__post_type != null;
		public void Resetpost_type() => __pbn__post_type = null;

		[global::ProtoBuf.ProtoMember(5)]
		public ulong post_time
		{
			get { return __pbn__post_time ?? 0UL; }
			set { if (post_time == value) return; __pbn__post_time = value; IsChanged = true; OnPropertyChanged(nameof(post_time)); }
		}
		public bool ShouldSerializepost_time() => __pbn__post_time != null;
		public void Resetpost_time() => __pbn__post_time = null;

		[global::ProtoBuf.ProtoMember(6)]
		public LocalizedString post_text
		{
			get { return _post_text; }
			// The comparison is static object.Equals, so null to null is a no-op and otherwise
			// LocalizedString's own Equals decides.
			set { if (Equals(_post_text, value)) return; _post_text = value; IsChanged = true; OnPropertyChanged(nameof(post_text)); }
		}

		/// <summary>
		/// A readonly list that is never null. Deserialization appends to it, and edits to it do
		/// not set IsChanged.
		/// </summary>
		private readonly global::System.Collections.Generic.List<SocialMediaReaction> _reactions = new global::System.Collections.Generic.List<SocialMediaReaction>();
		[global::ProtoBuf.ProtoMember(7)]
		public global::System.Collections.Generic.List<SocialMediaReaction> reactions => _reactions;

		[global::ProtoBuf.ProtoMember(8)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool has_author_reacted
		{
			// has_author_reacted reads false when unset. Setting false on a fresh instance leaves
			// it unset and unserialized.
			get { return __pbn__has_author_reacted ?? default(bool); }
			set { if (has_author_reacted == value) return; __pbn__has_author_reacted = value; IsChanged = true; OnPropertyChanged(nameof(has_author_reacted)); }
		}
		public bool ShouldSerializehas_author_reacted() => __pbn__has_author_reacted != null;
		public void Resethas_author_reacted() => __pbn__has_author_reacted = null;

	}
}
