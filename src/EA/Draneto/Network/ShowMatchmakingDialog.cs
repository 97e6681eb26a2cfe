/*
 * A protobuf-net message for the matchmaking dialog whose properties are also view-model
 * properties. Each setter skips unchanged values, then stores the value, sets IsChanged and calls
 * OnPropertyChanged. Fields come in three kinds. Required scalars always go on the wire, even as
 * zero. Optional flags use nullable backing fields paired with ShouldSerialize and Reset methods,
 * so an unset flag is left out. Arrays and the get-only lists carry repeated data. Several ulong
 * members use fixed-size encoding, and wire tags, not declaration order, decide which property
 * each field feeds.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;
using System.ComponentModel;
namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContract()]
	public class ShowMatchmakingDialog : ViewModelBase, global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Stores unknown fields seen during deserialization so they are kept through a read and
		/// write cycle.
		/// </summary>
		private global::ProtoBuf.IExtension __pbn__extensionData;
		private ulong _sim_id;
		private ulong[] _trait_ids;
		private uint[] _selected_ages;
		private ulong[] _selected_traits;
		private ulong _cooldown_mins_left;
		private int _num_contact_actions;
		private bool? __pbn__is_update;
		private int _max_save;
		private uint[] _attracted_options;
		private uint[] _woohoo_options;
		private bool? __pbn__is_exploring;
		private ResourceKey _res_key;
		private ulong _min_download_count;
		private ulong _upload_time_range_start;
		private ulong _update_time_range_end;
		private ResourceKey _bg_res_key;
		private bool? __pbn__gallery_sims_enabled;
		private int _max_contact;
		private bool? __pbn__gallery_sims_favorites_only_enabled;
		private bool? __pbn__is_traits_display_update;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
		/// <summary>
		/// FixedSize writes sim_id as a full 8-byte fixed64 value instead of a varint. IsRequired
		/// makes it written even when it is 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize, IsRequired = true)]
		public ulong sim_id
		{
			get { return _sim_id; }
			set { if (_sim_id == value) return; _sim_id = value; IsChanged = true; OnPropertyChanged(nameof(sim_id)); }
		}

		[global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong[] trait_ids
		{
			get { return _trait_ids; }
			// For arrays, object.Equals compares references. Assigning a new array with the same
			// contents still sets IsChanged and notifies, while editing elements of the current
			// array does neither.
			set { if (Equals(_trait_ids, value)) return; _trait_ids = value; IsChanged = true; OnPropertyChanged(nameof(trait_ids)); }
		}

		[global::ProtoBuf.ProtoMember(3)]
		public uint[] selected_ages
		{
			get { return _selected_ages; }
			set { if (Equals(_selected_ages, value)) return; _selected_ages = value; IsChanged = true; OnPropertyChanged(nameof(selected_ages)); }
		}

		/// <summary>
		/// Same fixed-size encoding as trait_ids. selected_traits is a separate array, so changing
		/// one does not affect the other.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong[] selected_traits
		{
			get { return _selected_traits; }
			set { if (Equals(_selected_traits, value)) return; _selected_traits = value; IsChanged = true; OnPropertyChanged(nameof(selected_traits)); }
		}

		/// <summary>
		/// cooldown_mins_left and num_contact_actions are required varints, so a value of 0 is
		/// still sent explicitly.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public ulong cooldown_mins_left
		{
			get { return _cooldown_mins_left; }
			set { if (_cooldown_mins_left == value) return; _cooldown_mins_left = value; IsChanged = true; OnPropertyChanged(nameof(cooldown_mins_left)); }
		}

		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public int num_contact_actions
		{
			get { return _num_contact_actions; }
			set { if (_num_contact_actions == value) return; _num_contact_actions = value; IsChanged = true; OnPropertyChanged(nameof(num_contact_actions)); }
		}

		/// <summary>
		/// profiles and saved_profiles are distinct readonly lists on tags 7 and 9. Nothing here
		/// links saved_profiles' length to max_save.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MatchmakingProfile> _profiles = new global::System.Collections.Generic.List<MatchmakingProfile>();
		[global::ProtoBuf.ProtoMember(7)]
		public global::System.Collections.Generic.List<MatchmakingProfile> profiles => _profiles;

		/// <summary>
		/// is_update reads as false until it is set. Because the setter compares against the
		/// getter, setting false on an unset instance changes nothing and the field is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool is_update
		{
			get { return __pbn__is_update ?? default(bool); }
			set { if (is_update == value) return; __pbn__is_update = value; IsChanged = true; OnPropertyChanged(nameof(is_update)); }
		}
		/// <summary>
		/// protobuf-net calls this to decide whether to write tag 8, so only an explicit value that
		/// differs from the getter result is serialized.
		/// </summary>
		public bool ShouldSerializeis_update() => __pbn__is_update != null;
		/// <summary>
		/// Clears presence without setting IsChanged or calling OnPropertyChanged, so bound views
		/// are not told the value reverted to false.
		/// </summary>
		public void Resetis_update() => __pbn__is_update = null;

		private readonly global::System.Collections.Generic.List<MatchmakingProfile> _saved_profiles = new global::System.Collections.Generic.List<MatchmakingProfile>();
		[global::ProtoBuf.ProtoMember(9)]
		public global::System.Collections.Generic.List<MatchmakingProfile> saved_profiles => _saved_profiles;

		[global::ProtoBuf.ProtoMember(10, IsRequired = true)]
		public int max_save
		{
			get { return _max_save; }
			set { if (_max_save == value) return; _max_save = value; IsChanged = true; OnPropertyChanged(nameof(max_save)); }
		}

		[global::ProtoBuf.ProtoMember(11)]
		public uint[] attracted_options
		{
			get { return _attracted_options; }
			set { if (Equals(_attracted_options, value)) return; _attracted_options = value; IsChanged = true; OnPropertyChanged(nameof(attracted_options)); }
		}

		[global::ProtoBuf.ProtoMember(12)]
		public uint[] woohoo_options
		{
			get { return _woohoo_options; }
			set { if (Equals(_woohoo_options, value)) return; _woohoo_options = value; IsChanged = true; OnPropertyChanged(nameof(woohoo_options)); }
		}

		/// <summary>
		/// is_exploring follows the same nullable pattern as is_update on tag 13.
		/// </summary>
		[global::ProtoBuf.ProtoMember(13)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool is_exploring
		{
			get { return __pbn__is_exploring ?? default(bool); }
			set { if (is_exploring == value) return; __pbn__is_exploring = value; IsChanged = true; OnPropertyChanged(nameof(is_exploring)); }
		}
		public bool ShouldSerializeis_exploring() => __pbn__is_exploring != null;
		public void Resetis_exploring() => __pbn__is_exploring = null;

		/// <summary>
		/// ResourceKey comparison uses static object.Equals, so two nulls count as equal and
		/// otherwise the type's own Equals decides whether a change is raised.
		/// </summary>
		[global::ProtoBuf.ProtoMember(14)]
		public ResourceKey res_key
		{
			get { return _res_key; }
			set { if (Equals(_res_key, value)) return; _res_key = value; IsChanged = true; OnPropertyChanged(nameof(res_key)); }
		}

		/// <summary>
		/// The three ulong members on tags 15 to 17 are all required and fixed-size, so each always
		/// costs a tag plus 8 bytes on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(15, DataFormat = global::ProtoBuf.DataFormat.FixedSize, IsRequired = true)]
		public ulong min_download_count
		{
			get { return _min_download_count; }
			set { if (_min_download_count == value) return; _min_download_count = value; IsChanged = true; OnPropertyChanged(nameof(min_download_count)); }
		}

		[global::ProtoBuf.ProtoMember(16, DataFormat = global::ProtoBuf.DataFormat.FixedSize, IsRequired = true)]
		public ulong upload_time_range_start
		{
			get { return _upload_time_range_start; }
			set { if (_upload_time_range_start == value) return; _upload_time_range_start = value; IsChanged = true; OnPropertyChanged(nameof(upload_time_range_start)); }
		}

		[global::ProtoBuf.ProtoMember(17, DataFormat = global::ProtoBuf.DataFormat.FixedSize, IsRequired = true)]
		public ulong update_time_range_end
		{
			get { return _update_time_range_end; }
			set { if (_update_time_range_end == value) return; _update_time_range_end = value; IsChanged = true; OnPropertyChanged(nameof(update_time_range_end)); }
		}

		[global::ProtoBuf.ProtoMember(18)]
		public ResourceKey bg_res_key
		{
			get { return _bg_res_key; }
			set { if (Equals(_bg_res_key, value)) return; _bg_res_key = value; IsChanged = true; OnPropertyChanged(nameof(bg_res_key)); }
		}

		/// <summary>
		/// It has no DefaultValue attribute, but it still uses the nullable pattern, so it is
		/// written only once set to true or explicitly set to false after being true.
		/// </summary>
		[global::ProtoBuf.ProtoMember(19)]
		public bool gallery_sims_enabled
		{
			get { return __pbn__gallery_sims_enabled ?? default(bool); }
			set { if (gallery_sims_enabled == value) return; __pbn__gallery_sims_enabled = value; IsChanged = true; OnPropertyChanged(nameof(gallery_sims_enabled)); }
		}
		public bool ShouldSerializegallery_sims_enabled() => __pbn__gallery_sims_enabled != null;
		public void Resetgallery_sims_enabled() => __pbn__gallery_sims_enabled = null;

		/// <summary>
		/// max_contact is required and sits on tag 20 between two optional flags.
		/// </summary>
		[global::ProtoBuf.ProtoMember(20, IsRequired = true)]
		public int max_contact
		{
			get { return _max_contact; }
			set { if (_max_contact == value) return; _max_contact = value; IsChanged = true; OnPropertyChanged(nameof(max_contact)); }
		}

		[global::ProtoBuf.ProtoMember(21)]
		public bool gallery_sims_favorites_only_enabled
		{
			get { return __pbn__gallery_sims_favorites_only_enabled ?? default(bool); }
			set { if (gallery_sims_favorites_only_enabled == value) return; __pbn__gallery_sims_favorites_only_enabled = value; IsChanged = true; OnPropertyChanged(nameof(gallery_sims_favorites_only_enabled)); }
		}
		public bool ShouldSerializegallery_sims_favorites_only_enabled() => __pbn__gallery_sims_favorites_only_enabled != null;
		public void Resetgallery_sims_favorites_only_enabled() => __pbn__gallery_sims_favorites_only_enabled = null;

		/// <summary>
		/// This list is on tag 23 and is declared ahead of tag 22. Wire numbers, not source order,
		/// determine the mapping.
		/// </summary>
		private readonly global::System.Collections.Generic.List<string> _remote_ids_on_cooldown = new global::System.Collections.Generic.List<string>();
		[global::ProtoBuf.ProtoMember(23)]
		public global::System.Collections.Generic.List<string> remote_ids_on_cooldown => _remote_ids_on_cooldown;

		[global::ProtoBuf.ProtoMember(22)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool is_traits_display_update
		{
			get { return __pbn__is_traits_display_update ?? default(bool); }
			// Same presence behavior as the other nullable flags: an unset value reads false and
			// is omitted when serializing.
			set { if (is_traits_display_update == value) return; __pbn__is_traits_display_update = value; IsChanged = true; OnPropertyChanged(nameof(is_traits_display_update)); }
		}
		public bool ShouldSerializeis_traits_display_update() => __pbn__is_traits_display_update != null;
		public void Resetis_traits_display_update() => __pbn__is_traits_display_update = null;

	}
}
