/*
 * Defines the protobuf-net contracts for persisted social media state. The root holds a list of
 * post entries, a list of direct-message threads and two arrays of sim ids. Each entry pairs a
 * sim_id with its list, each direct message holds an id with a message post and a reply post, and
 * each post carries its reactions. Setters return early on an equal value; otherwise they store
 * it, set IsChanged and call OnPropertyChanged. Optional numbers sit in nullable fields that
 * ShouldSerialize and Reset read and clear. Each class keeps fields with undeclared tags in its
 * extension object so they survive a load and save.
 */
using ProtoBuf;
using System.Collections.Generic;
using EA.Draneto.Network;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence;

[ProtoContract()]
public class PersistableSocialMediaService : ViewModelBase, IExtensible
{
	/// <summary>
	/// Receives fields with tags this class does not declare, so protobuf-net can write them back
	/// unchanged.
	/// </summary>
	private IExtension __pbn__extensionData;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	private ulong[] _sims_with_new_posts;
	/// <summary>
	/// Tags 3 and 4 follow the lists below, which use 1 and 2. These arrays carry no DataFormat, so
	/// their ids are written as varints, unlike the FixedSize ids on posts and reactions.
	/// </summary>
	[ProtoMember(3)]
	public ulong[] sims_with_new_posts
	{
		get => _sims_with_new_posts;
		set
		{
			// Array equality here is by reference: a new array with the same ids counts as a
			// change, while editing the current array in place goes through no setter.
			if (object.Equals(_sims_with_new_posts, value))
				return;

			_sims_with_new_posts = value;
			IsChanged = true;
			OnPropertyChanged(nameof(sims_with_new_posts));
		}
	}

	private ulong[] _sims_with_new_messages;
	[ProtoMember(4)]
	public ulong[] sims_with_new_messages
	{
		get => _sims_with_new_messages;
		set
		{
			if (object.Equals(_sims_with_new_messages, value))
				return;

			_sims_with_new_messages = value;
			IsChanged = true;
			OnPropertyChanged(nameof(sims_with_new_messages));
		}
	}
	/// <summary>
	/// Get-only lists are filled in place on load, and adding to or removing from them does not set
	/// IsChanged.
	/// </summary>
	[ProtoMember(1)]
	public List<SocialMediaPostEntry> post_entries { get; } = new List<SocialMediaPostEntry>();
	[ProtoMember(2)]
	public List<SocialMediaMessageEntry> direct_messages { get; } = new List<SocialMediaMessageEntry>();
}

[ProtoContract()]
public class SocialMediaPostEntry : ViewModelBase, IExtensible
{
	private IExtension __pbn__extensionData;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	private ulong? _sim_id;
	[ProtoMember(1)]
	public ulong sim_id
	{
		get => _sim_id.GetValueOrDefault();
		set
		{
			// The check goes through the getter. With _sim_id null, assigning 0 returns early and
			// the field stays unsent. Any other id is stored and then always written as a varint.
			if (sim_id == value)
				return;

			_sim_id = value;
			IsChanged = true;
			OnPropertyChanged(nameof(sim_id));
		}
	}

	/// <summary>
	/// Clearing to null removes the id from the output, and it reads back as 0.
	/// </summary>
	public void Resetsim_id() { _sim_id = null; }
	public bool ShouldSerializesim_id() { return _sim_id.HasValue; }
	
	[ProtoMember(2)]
	public List<SocialMediaPost> posts { get; } = new List<SocialMediaPost>();
}

[ProtoContract()]
public class SocialMediaMessageEntry : ViewModelBase, IExtensible
{
	private IExtension __pbn__extensionData;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	private ulong? _sim_id;
	[ProtoMember(1)]
	public ulong sim_id
	{
		get => _sim_id.GetValueOrDefault();
		set
		{
			if (sim_id == value)
				return;

			_sim_id = value;
			IsChanged = true;
			OnPropertyChanged(nameof(sim_id));
		}
	}

	public void Resetsim_id() { _sim_id = null; }
	public bool ShouldSerializesim_id() { return _sim_id.HasValue; }

	[ProtoMember(2)]
	public List<SocialMediaDirectMessage> messages { get; } = new List<SocialMediaDirectMessage>();
}

[ProtoContract()]
public class SocialMediaDirectMessage : ViewModelBase, IExtensible
{
	private IExtension __pbn__extensionData;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	private ulong _message_id;
	/// <summary>
	/// IsRequired writes the id even when it is 0.
	/// </summary>
	[ProtoMember(1, IsRequired = true)]
	public ulong message_id
	{
		get => _message_id;
		set
		{
			if (_message_id == value)
				return;

			_message_id = value;
			IsChanged = true;
			OnPropertyChanged(nameof(message_id));
		}
	}

	private SocialMediaPost _message_post;
	[ProtoMember(2)]
	public SocialMediaPost message_post
	{
		get => _message_post;
		set
		{
			// Assigning the same post instance, or null while already null, returns without
			// marking a change.
			if (object.Equals(_message_post, value))
				return;

			_message_post = value;
			IsChanged = true;
			OnPropertyChanged(nameof(message_post));
		}
	}

	private SocialMediaPost _reply_post;
	[ProtoMember(3)]
	public SocialMediaPost reply_post
	{
		get => _reply_post;
		set
		{
			if (object.Equals(_reply_post, value))
				return;

			_reply_post = value;
			IsChanged = true;
			OnPropertyChanged(nameof(reply_post));
		}
	}
}

[ProtoContract()]
public class SocialMediaPost : ViewModelBase, IExtensible
{
	private IExtension __pbn__extensionData;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	private ulong _post_id;
	/// <summary>
	/// IsRequired keeps tag 1 on the wire for every post, even one with id 0.
	/// </summary>
	[ProtoMember(1, IsRequired = true)]
	public ulong post_id
	{
		get => _post_id;
		set
		{
			if (_post_id == value)
				return;

			_post_id = value;
			IsChanged = true;
			OnPropertyChanged(nameof(post_id));
		}
	}

	private ulong? _author_sim_id;
	/// <summary>
	/// FixedSize writes the author as a fixed64. An id of 5 takes 8 bytes here, where a varint
	/// would take 1.
	/// </summary>
	[ProtoMember(2, DataFormat = ProtoBuf.DataFormat.FixedSize)]
	public ulong author_sim_id
	{
		get => _author_sim_id.GetValueOrDefault();
		set
		{
			if (author_sim_id == value)
				return;

			_author_sim_id = value;
			IsChanged = true;
			OnPropertyChanged(nameof(author_sim_id));
		}
	}
	public bool ShouldSerializeauthor_sim_id() { return _author_sim_id.HasValue; }
	public void Resetauthor_sim_id() { _author_sim_id = null; }

	private ulong? _target_sim_id;
	/// <summary>
	/// Same fixed 8-byte encoding as the author, and likewise written only once a value has been
	/// stored.
	/// </summary>
	[ProtoMember(3, DataFormat = ProtoBuf.DataFormat.FixedSize)]
	public ulong target_sim_id
	{
		get => _target_sim_id.GetValueOrDefault();
		set
		{
			if (target_sim_id == value)
				return;

			_target_sim_id = value;
			IsChanged = true;
			OnPropertyChanged(nameof(target_sim_id));
		}
	}
	public bool ShouldSerializetarget_sim_id() { return _target_sim_id.HasValue; }
	public void Resettarget_sim_id() { _target_sim_id = null; }

	private uint? _narrative;
	[ProtoMember(4)]
	public uint narrative
	{
		get => _narrative.GetValueOrDefault();
		set
		{
			if (narrative == value)
				return;

			_narrative = value;
			IsChanged = true;
			OnPropertyChanged(nameof(narrative));
		}
	}
	public bool ShouldSerializenarrative() { return _narrative.HasValue; }
	public void Resetnarrative() { _narrative = null; }

	private uint? _post_type;
	[ProtoMember(5)]
	public uint post_type
	{
		get => _post_type.GetValueOrDefault();
		set
		{
			if (post_type == value)
				return;

			_post_type = value;
			IsChanged = true;
			OnPropertyChanged(nameof(post_type));
		}
	}
	public bool ShouldSerializepost_type() { return _post_type.HasValue; }
	public void Resetpost_type() { _post_type = null; }
	
	private ulong? _post_time;
	/// <summary>
	/// No DataFormat is set, so the time is written as a varint; unset reads as 0 and is omitted.
	/// </summary>
	[ProtoMember(6)]
	public ulong post_time
	{
		get => _post_time.GetValueOrDefault();
		set
		{
			if (post_time == value)
				return;

			_post_time = value;
			IsChanged = true;
			OnPropertyChanged(nameof(post_time));
		}
	}
	public bool ShouldSerializepost_time() { return _post_time.HasValue; }
	public void Resetpost_time() { _post_time = null; }

	private LocalizedString _post_text;
	[ProtoMember(7)]
	public LocalizedString post_text
	{
		get => _post_text;
		set
		{
			// The check relies on LocalizedString's Equals, so an equal text leaves IsChanged
			// untouched.
			if (object.Equals(_post_text, value))
				return;

			_post_text = value;
			IsChanged = true;
			OnPropertyChanged(nameof(post_text));
		}
	}
	/// <summary>
	/// Reactions are edited in place through this get-only list, which does not set IsChanged.
	/// </summary>
	[ProtoMember(8)]
	public List<SocialMediaReaction> reactions { get; } = new List<SocialMediaReaction>();
}

[ProtoContract()]
public class SocialMediaReaction : ViewModelBase, IExtensible
{
	private IExtension __pbn__extensionData;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	private uint? _narrative_type;
	[ProtoMember(1)]
	public uint narrative_type
	{
		get => _narrative_type.GetValueOrDefault();
		set
		{
			if (narrative_type == value)
				return;

			_narrative_type = value;
			IsChanged = true;
			OnPropertyChanged(nameof(narrative_type));
		}
	}
	public bool ShouldSerializenarrative_type() { return _narrative_type.HasValue; }
	public void Resetnarrative_type() { _narrative_type = null; }

	private uint? _polarity_type;
	[ProtoMember(2)]
	public uint polarity_type
	{
		get => _polarity_type.GetValueOrDefault();
		set
		{
			if (polarity_type == value)
				return;

			_polarity_type = value;
			IsChanged = true;
			OnPropertyChanged(nameof(polarity_type));
		}
	}
	public bool ShouldSerializepolarity_type() { return _polarity_type.HasValue; }
	public void Resetpolarity_type() { _polarity_type = null; }

	private uint? _count;
	[ProtoMember(3)]
	public uint count
	{
		get => _count.GetValueOrDefault();
		set
		{
			// With _count null, assigning 0 returns early and no count is written. After count is
			// set to 3 and then to 0, the stored 0 is written, because HasValue stays true.
			if (count == value)
				return;

			_count = value;
			IsChanged = true;
			OnPropertyChanged(nameof(count));
		}
	}
	public bool ShouldSerializecount() { return _count.HasValue; }
	public void Resetcount() { _count = null; }

	private ulong[] _reacted_sims;
	/// <summary>
	/// Each reacting sim id is written as a fixed 8-byte value.
	/// </summary>
	[ProtoMember(4, DataFormat = DataFormat.FixedSize)]
	public ulong[] reacted_sims
	{
		get => _reacted_sims;
		set
		{
			if (object.Equals(_reacted_sims, value))
				return;

			_reacted_sims = value;
			IsChanged = true;
			OnPropertyChanged(nameof(reacted_sims));
		}
	}
}
