/*
 * A protobuf-net message pairing a required message_id with two nested SocialMediaFeedItem
 * objects, one for the message post and one for the reply post, exposed as a view model with
 * change-notifying setters.
 */
using ProtoBuf;
using SolneNia.ViewModels;
namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContract()]
	public class SocialMediaMessagesItem : ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		private ulong _message_id;
		private SocialMediaFeedItem _message_post;
		private SocialMediaFeedItem _reply_post;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
		/// <summary>
		/// IsRequired makes message_id always written, even when 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public ulong message_id
		{
			get { return _message_id; }
			set { if (_message_id == value) return; _message_id = value; IsChanged = true; OnPropertyChanged(nameof(message_id)); }
		}

		[global::ProtoBuf.ProtoMember(2)]
		public SocialMediaFeedItem message_post
		{
			get { return _message_post; }
			// The nested posts are compared with static object.Equals, so assigning a different
			// instance raises a change unless SocialMediaFeedItem overrides Equals.
			set { if (Equals(_message_post, value)) return; _message_post = value; IsChanged = true; OnPropertyChanged(nameof(message_post)); }
		}

		[global::ProtoBuf.ProtoMember(3)]
		public SocialMediaFeedItem reply_post
		{
			get { return _reply_post; }
			set { if (Equals(_reply_post, value)) return; _reply_post = value; IsChanged = true; OnPropertyChanged(nameof(reply_post)); }
		}

	}
}
