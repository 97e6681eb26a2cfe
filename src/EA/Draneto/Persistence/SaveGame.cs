using EA.Draneto.Network;
using Serilog;
using System.Collections.Generic;

namespace EA.Draneto.Persistence
{
	/// <summary>
	/// Account-level record. Every setter skips equal values, then sets IsChanged before raising
	/// the property change, so listeners see the flag already set.
	/// </summary>
	[ProtoBuf.ProtoContract]
	public class AccountData : SolneNia.ViewModels.ViewModelBase, ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds tags this class does not declare, so unknown fields read from a file are carried
		/// through and written back.
		/// </summary>
		private ProtoBuf.IExtension __pbn__extensionData;
		/// <summary>
		/// Returned by the explicit IExtensible member. protobuf-net calls it to store or fetch
		/// unknown fields, creating the holder only when createIfMissing is true.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1822:MarkMembersAsStatic")]
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
		
		/// <summary>
		/// IsRequired with a plain ulong field means this tag is always written, even when it is 0.
		/// It has no ShouldSerialize/Reset pair. FixedSize encodes it as 8 raw bytes rather than a
		/// varint.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = ProtoBuf.DataFormat.FixedSize)]
		public ulong nucleus_id
		{
			get => _nucleus_id;
			set
			{
				if (_nucleus_id == value) return;
				_nucleus_id = value;
				IsChanged = true;
				OnPropertyChanged(nameof(nucleus_id));
			}
		}
		private ulong _nucleus_id = default(ulong);
		
		/// <summary>
		/// IsRequired with no fallback in the getter. The field is null until it is set or read
		/// from data, and bindings see null rather than "".
		/// </summary>
		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public string persona_name
		{
			get => _persona_name;
			set
			{
				if (_persona_name == value) return;
				_persona_name = value;
				IsChanged = true;
				OnPropertyChanged(nameof(persona_name));
			}
		}
		private string _persona_name;
		
		[global::ProtoBuf.ProtoMember(3), global::System.ComponentModel.DefaultValue("")]
		public string email
		{
			get => _email ?? "";
			set
			{
				// Unlike the numeric properties, this compares against the backing field, not the
				// getter. Assigning "" when the field is null marks the object changed and makes
				// ShouldSerializeemail true, so an empty string is then written out.
				if (_email == value) return;
				_email = value;
				IsChanged = true;
				OnPropertyChanged(nameof(email));
			}
		}
		/// <summary>
		/// protobuf-net uses this pattern to skip the tag while the field is null. The
		/// DefaultValue("") attribute only describes what the getter reports.
		/// </summary>
		public bool ShouldSerializeemail() => _email != null;
		/// <summary>
		/// Returns the property to "unset" without setting IsChanged or raising a property change.
		/// </summary>
		public void Resetemail() => _email = null;
		private string _email;
		
		[global::ProtoBuf.ProtoMember(4)]
		public ulong created
		{
			get => _created ?? default;
			set
			{
				// Comparing against the getter means assigning 0 while the field is unset does
				// nothing. The value stays null and is still left out on save. To write an
				// explicit 0, set a non-zero value first, or assign the field directly.
				if (created == value) return;
				_created = value;
				IsChanged = true;
				OnPropertyChanged(nameof(created));
			}
		}
		public bool ShouldSerializecreated() => _created != null;
		public void Resetcreated() => _created = null;
		private ulong? _created;
		
		[global::ProtoBuf.ProtoMember(5)]
		public ulong last_login
		{
			get => _last_login ?? default;
			set
			{
				if (last_login == value) return;
				_last_login = value;
				IsChanged = true;
				OnPropertyChanged(nameof(last_login));
			}
		}
		public bool ShouldSerializelast_login() => _last_login != null;
		public void Resetlast_login() => _last_login = null;
		private ulong? _last_login;
		
		/// <summary>
		/// The list is get-only, so protobuf-net fills this instance in place on read. Adding or
		/// removing items does not set IsChanged and raises no property change; only whole-property
		/// setters do.
		/// </summary>
		[ProtoBuf.ProtoMember(8)]
		public List<EntitlementData> entitlements { get; } = new List<EntitlementData>();

		[ProtoBuf.ProtoMember(9)]
		public UiOptionsData ui_options
		{
			get => _ui_options;
			set
			{
				// Equals here is reference equality unless UiOptionsData overrides it. Editing
				// fields inside the existing instance does not pass through this setter, so the
				// parent is not flagged.
				if (Equals(_ui_options, value)) return;
				_ui_options = value;
				IsChanged = true;
				OnPropertyChanged(nameof(ui_options));
			}
		}
		private UiOptionsData _ui_options;

		[global::ProtoBuf.ProtoMember(10), global::System.ComponentModel.DefaultValue("")]
		public string client_version
		{
			get => _client_version ?? "";
			set
			{
				if (_client_version == value) return;
				_client_version = value;
				IsChanged = true;
				OnPropertyChanged(nameof(client_version));
			}
		}
		public bool ShouldSerializeclient_version() => _client_version != null;
		public void Resetclient_version() => _client_version = null;
		private string _client_version;
		
		/// <summary>
		/// FixedSize: 8 raw bytes on the wire rather than a varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong save_slot_id
		{
			get => _save_slot_id ?? default;
			set
			{
				if (save_slot_id == value) return;
				_save_slot_id = value;
				IsChanged = true;
				OnPropertyChanged(nameof(save_slot_id));
			}
		}
		public bool ShouldSerializesave_slot_id() => _save_slot_id != null;
		public void Resetsave_slot_id() => _save_slot_id = null;
		private ulong? _save_slot_id;
		
		[ProtoBuf.ProtoMember(14)]
		public GameplayAccountData gameplay_account_data
		{
			get => _gameplay_account_data;
			set
			{
				if (Equals(_gameplay_account_data, value)) return;
				_gameplay_account_data = value;
				IsChanged = true;
				OnPropertyChanged(nameof(gameplay_account_data));
			}
		}
		private GameplayAccountData _gameplay_account_data;
		
		[ProtoBuf.ProtoMember(16)]
		public List<UiDialogMessage> game_notification { get; } = new List<UiDialogMessage>();

		[global::ProtoBuf.ProtoMember(17), global::System.ComponentModel.DefaultValue("")]
		public string client_version_at_creation
		{
			get => _client_version_at_creation ?? "";
			set
			{
				if (_client_version_at_creation == value) return;
				_client_version_at_creation = value;
				IsChanged = true;
				OnPropertyChanged(nameof(client_version_at_creation));
			}
		}
		public bool ShouldSerializeclient_version_at_creation() => _client_version_at_creation != null;
		public void Resetclient_version_at_creation() => _client_version_at_creation = null;
		private string _client_version_at_creation;
		
		[global::ProtoBuf.ProtoMember(18)]
		public ulong number_of_saves
		{
			get => _number_of_saves ?? default;
			set
			{
				if (number_of_saves == value) return;
				_number_of_saves = value;
				IsChanged = true;
				OnPropertyChanged(nameof(number_of_saves));
			}
		}
		public bool ShouldSerializenumber_of_saves() => _number_of_saves != null;
		public void Resetnumber_of_saves() => _number_of_saves = null;
		private ulong? _number_of_saves;
		
		[global::ProtoBuf.ProtoMember(19)]
		public ulong number_of_saves_mods
		{
			get => _number_of_saves_mods ?? default;
			set
			{
				if (number_of_saves_mods == value) return;
				_number_of_saves_mods = value;
				IsChanged = true;
				OnPropertyChanged(nameof(number_of_saves_mods));
			}
		}
		public bool ShouldSerializenumber_of_saves_mods() => _number_of_saves_mods != null;
		public void Resetnumber_of_saves_mods() => _number_of_saves_mods = null;
		private ulong? _number_of_saves_mods;
		
		[global::ProtoBuf.ProtoMember(20)]
		public ulong number_of_saves_script_mods
		{
			get => _number_of_saves_script_mods ?? default;
			set
			{
				if (number_of_saves_script_mods == value) return;
				_number_of_saves_script_mods = value;
				IsChanged = true;
				OnPropertyChanged(nameof(number_of_saves_script_mods));
			}
		}
		public bool ShouldSerializenumber_of_saves_script_mods() => _number_of_saves_script_mods != null;
		public void Resetnumber_of_saves_script_mods() => _number_of_saves_script_mods = null;
		private ulong? _number_of_saves_script_mods;
		
		[global::ProtoBuf.ProtoMember(21)]
		public bool is_pack_usage_telemetry_version
		{
			get => _is_pack_usage_telemetry_version ?? default;
			set
			{
				if (is_pack_usage_telemetry_version == value) return;
				_is_pack_usage_telemetry_version = value;
				IsChanged = true;
				OnPropertyChanged(nameof(is_pack_usage_telemetry_version));
			}
		}
		public bool ShouldSerializeis_pack_usage_telemetry_version() => _is_pack_usage_telemetry_version != null;
		public void Resetis_pack_usage_telemetry_version() => _is_pack_usage_telemetry_version = null;
		private bool? _is_pack_usage_telemetry_version;
	}

	/// <summary>
	/// Wrapper for a single repeated field. Changing the list never flags the object, because it
	/// has no settable properties.
	/// </summary>
	[ProtoBuf.ProtoContract]
	public class NotificationSaveData : SolneNia.ViewModels.ViewModelBase, ProtoBuf.IExtensible
	{
		private ProtoBuf.IExtension __pbn__extensionData;
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1822:MarkMembersAsStatic")]
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
		
		[ProtoBuf.ProtoMember(1)]
		public List<UiDialogMessage> game_notification { get; } = new List<UiDialogMessage>();
	}

	/// <summary>
	/// Full contents of one save slot. Tag numbers are the wire contract; renumbering or reusing
	/// one breaks reading existing files.
	/// </summary>
	[ProtoBuf.ProtoContract]
	public class SaveSlotData : SolneNia.ViewModels.ViewModelBase, ProtoBuf.IExtensible
	{
		private ProtoBuf.IExtension __pbn__extensionData;
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1822:MarkMembersAsStatic")]
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
		
		/// <summary>
		/// Written only after a value has been assigned or read. 0 is returned while unset.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong slot_id
		{
			get => _slot_id ?? default;
			set
			{
				if (slot_id == value) return;
				_slot_id = value;
				IsChanged = true;
				OnPropertyChanged(nameof(slot_id));
			}
		}
		public bool ShouldSerializeslot_id() => _slot_id != null;
		public void Resetslot_id() => _slot_id = null;
		private ulong? _slot_id;
		
		/// <summary>
		/// Repeated ulongs are each encoded as 8 fixed bytes. The array stays null when the tag is
		/// absent, not empty.
		/// </summary>
		[ProtoBuf.ProtoMember(2, DataFormat = ProtoBuf.DataFormat.FixedSize)]
		public ulong[] neighboorhoods
		{
			get => _neighboorhoods;
			set
			{
				// Arrays compare by reference. Assigning a new array with the same contents still
				// counts as a change, while changing elements of the current array is never
				// noticed here.
				if (Equals(_neighboorhoods, value)) return;
				_neighboorhoods = value;
				IsChanged = true;
				OnPropertyChanged(nameof(neighboorhoods));
			}
		}
		private ulong[] _neighboorhoods;
		
		[global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong last_neighborhood
		{
			get => _last_neighborhood ?? default;
			set
			{
				if (last_neighborhood == value) return;
				_last_neighborhood = value;
				IsChanged = true;
				OnPropertyChanged(nameof(last_neighborhood));
			}
		}
		public bool ShouldSerializelast_neighborhood() => _last_neighborhood != null;
		public void Resetlast_neighborhood() => _last_neighborhood = null;
		private ulong? _last_neighborhood;
		
		/// <summary>
		/// Same reference-equality rule as neighboorhoods.
		/// </summary>
		[ProtoBuf.ProtoMember(4, DataFormat = ProtoBuf.DataFormat.FixedSize)]
		public ulong[] zones
		{
			get => _zones;
			set
			{
				if (Equals(_zones, value)) return;
				_zones = value;
				IsChanged = true;
				OnPropertyChanged(nameof(zones));
			}
		}
		private ulong[] _zones;
		
		[global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong last_zone
		{
			get => _last_zone ?? default;
			set
			{
				if (last_zone == value) return;
				_last_zone = value;
				IsChanged = true;
				OnPropertyChanged(nameof(last_zone));
			}
		}
		public bool ShouldSerializelast_zone() => _last_zone != null;
		public void Resetlast_zone() => _last_zone = null;
		private ulong? _last_zone;
		
		/// <summary>
		/// Equality here is per instance, so edits made inside the IdList itself are not seen by
		/// this setter.
		/// </summary>
		[ProtoBuf.ProtoMember(6)]
		public IdList households
		{
			get => _households;
			set
			{
				if (Equals(_households, value)) return;
				_households = value;
				IsChanged = true;
				OnPropertyChanged(nameof(households));
			}
		}
		private IdList _households;
		
		[global::ProtoBuf.ProtoMember(7)]
		public bool is_migrated
		{
			get => _is_migrated ?? default;
			set
			{
				if (is_migrated == value) return;
				_is_migrated = value;
				IsChanged = true;
				OnPropertyChanged(nameof(is_migrated));
			}
		}
		public bool ShouldSerializeis_migrated() => _is_migrated != null;
		public void Resetis_migrated() => _is_migrated = null;
		private bool? _is_migrated;
		
		[ProtoBuf.ProtoMember(8)]
		public GameplaySaveSlotData gameplay_data
		{
			get => _gameplay_data;
			set
			{
				if (Equals(_gameplay_data, value)) return;
				_gameplay_data = value;
				IsChanged = true;
				OnPropertyChanged(nameof(gameplay_data));
			}
		}
		private GameplaySaveSlotData _gameplay_data;
		
		/// <summary>
		/// The getter gives "" while unset, but assigning "" to an unset field still marks it
		/// changed and makes it serialize.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9), global::System.ComponentModel.DefaultValue("")]
		public string slot_name
		{
			get => _slot_name ?? "";
			set
			{
				if (_slot_name == value) return;
				_slot_name = value;
				IsChanged = true;
				OnPropertyChanged(nameof(slot_name));
			}
		}
		public bool ShouldSerializeslot_name() => _slot_name != null;
		public void Resetslot_name() => _slot_name = null;
		private string _slot_name;
		
		[global::ProtoBuf.ProtoMember(10)]
		public ulong timestamp
		{
			get => _timestamp ?? default;
			set
			{
				if (timestamp == value) return;
				_timestamp = value;
				IsChanged = true;
				OnPropertyChanged(nameof(timestamp));
			}
		}
		public bool ShouldSerializetimestamp() => _timestamp != null;
		public void Resettimestamp() => _timestamp = null;
		private ulong? _timestamp;
		
		[global::ProtoBuf.ProtoMember(11)]
		public ulong active_household_id
		{
			get => _active_household_id ?? default;
			set
			{
				if (active_household_id == value) return;
				_active_household_id = value;
				IsChanged = true;
				OnPropertyChanged(nameof(active_household_id));
			}
		}
		public bool ShouldSerializeactive_household_id() => _active_household_id != null;
		public void Resetactive_household_id() => _active_household_id = null;
		private ulong? _active_household_id;
		
		[global::ProtoBuf.ProtoMember(12, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong nucleus_id
		{
			get => _nucleus_id ?? default;
			set
			{
				if (nucleus_id == value) return;
				_nucleus_id = value;
				IsChanged = true;
				OnPropertyChanged(nameof(nucleus_id));
			}
		}
		public bool ShouldSerializenucleus_id() => _nucleus_id != null;
		public void Resetnucleus_id() => _nucleus_id = null;
		private ulong? _nucleus_id;
		
		[global::ProtoBuf.ProtoMember(13, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong s4_guid_seed
		{
			get => _s4_guid_seed ?? default;
			set
			{
				if (s4_guid_seed == value) return;
				_s4_guid_seed = value;
				IsChanged = true;
				OnPropertyChanged(nameof(s4_guid_seed));
			}
		}
		public bool ShouldSerializes4_guid_seed() => _s4_guid_seed != null;
		public void Resets4_guid_seed() => _s4_guid_seed = null;
		private ulong? _s4_guid_seed;
		
		/// <summary>
		/// A uint rather than ulong. Values above uint.MaxValue cannot be stored.
		/// </summary>
		[global::ProtoBuf.ProtoMember(14)]
		public uint compatibility_version
		{
			get => _compatibility_version ?? default;
			set
			{
				if (compatibility_version == value) return;
				_compatibility_version = value;
				IsChanged = true;
				OnPropertyChanged(nameof(compatibility_version));
			}
		}
		public bool ShouldSerializecompatibility_version() => _compatibility_version != null;
		public void Resetcompatibility_version() => _compatibility_version = null;
		private uint? _compatibility_version;
		
		[global::ProtoBuf.ProtoMember(15)]
		public bool trigger_tutorial_drama_node
		{
			get => _trigger_tutorial_drama_node ?? default;
			set
			{
				if (trigger_tutorial_drama_node == value) return;
				_trigger_tutorial_drama_node = value;
				IsChanged = true;
				OnPropertyChanged(nameof(trigger_tutorial_drama_node));
			}
		}
		public bool ShouldSerializetrigger_tutorial_drama_node() => _trigger_tutorial_drama_node != null;
		public void Resettrigger_tutorial_drama_node() => _trigger_tutorial_drama_node = null;
		private bool? _trigger_tutorial_drama_node;
		
		[global::ProtoBuf.ProtoMember(16), global::System.ComponentModel.DefaultValue(1)]
		public int tutorial_mode
		{
			// An unset tutorial_mode reads as 1, matching the DefaultValue(1) attribute, so a
			// missing field and an explicit 1 look the same to callers. Only
			// ShouldSerializetutorial_mode tells them apart.
			get => _tutorial_mode ?? 1;
			set
			{
				// This compares against the getter, not the field. Assigning 1 to an unset field
				// is therefore a no-op: it stays null, is not written, and raises no change.
				if (tutorial_mode == value) return;
				_tutorial_mode = value;
				IsChanged = true;
				OnPropertyChanged(nameof(tutorial_mode));
			}
		}
		public bool ShouldSerializetutorial_mode() => _tutorial_mode != null;
		public void Resettutorial_mode() => _tutorial_mode = null;
		private int? _tutorial_mode;
		
		[ProtoBuf.ProtoMember(17)]
		public GameContentData game_content_data
		{
			get => _game_content_data;
			set
			{
				if (Equals(_game_content_data, value)) return;
				_game_content_data = value;
				IsChanged = true;
				OnPropertyChanged(nameof(game_content_data));
			}
		}
		private GameContentData _game_content_data;
		
		/// <summary>
		/// The default is false. A value read as false from a file still counts as set and is
		/// written back.
		/// </summary>
		[global::ProtoBuf.ProtoMember(18), global::System.ComponentModel.DefaultValue(default(bool))]
		public bool applied_aging_fixup
		{
			// The ?? false fallback here is the same as ?? default for bool.
			get => _applied_aging_fixup ?? false;
			set
			{
				if (applied_aging_fixup == value) return;
				_applied_aging_fixup = value;
				IsChanged = true;
				OnPropertyChanged(nameof(applied_aging_fixup));
			}
		}
		public bool ShouldSerializeapplied_aging_fixup() => _applied_aging_fixup != null;
		public void Resetapplied_aging_fixup() => _applied_aging_fixup = null;
		private bool? _applied_aging_fixup;
	}
	
	/// <summary>
	/// Holds only the descriptive subset of SaveSlotData and reuses its tag numbers (1, 9, 10, 11,
	/// 14, 17). Data written by either class can therefore be read by the other. Tags not declared
	/// here land in the extension data.
	/// </summary>
	[ProtoBuf.ProtoContract]
	public class SaveSlotDataDescOnly : SolneNia.ViewModels.ViewModelBase, ProtoBuf.IExtensible
	{
		private ProtoBuf.IExtension __pbn__extensionData;
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1822:MarkMembersAsStatic")]
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
		
		/// <summary>
		/// The tag and format must stay identical to SaveSlotData.slot_id for the two classes to
		/// share data.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong slot_id
		{
			get => _slot_id ?? default;
			set
			{
				if (slot_id == value) return;
				_slot_id = value;
				IsChanged = true;
				OnPropertyChanged(nameof(slot_id));
			}
		}
		public bool ShouldSerializeslot_id() => _slot_id != null;
		public void Resetslot_id() => _slot_id = null;
		private ulong? _slot_id;
		
		[global::ProtoBuf.ProtoMember(9), global::System.ComponentModel.DefaultValue("")]
		public string slot_name
		{
			get => _slot_name ?? "";
			set
			{
				if (_slot_name == value) return;
				_slot_name = value;
				IsChanged = true;
				OnPropertyChanged(nameof(slot_name));
			}
		}
		public bool ShouldSerializeslot_name() => _slot_name != null;
		public void Resetslot_name() => _slot_name = null;
		private string _slot_name;
		
		[global::ProtoBuf.ProtoMember(10)]
		public ulong timestamp
		{
			get => _timestamp ?? default;
			set
			{
				if (timestamp == value) return;
				_timestamp = value;
				IsChanged = true;
				OnPropertyChanged(nameof(timestamp));
			}
		}
		public bool ShouldSerializetimestamp() => _timestamp != null;
		public void Resettimestamp() => _timestamp = null;
		private ulong? _timestamp;
		
		[global::ProtoBuf.ProtoMember(11)]
		public ulong active_household_id
		{
			get => _active_household_id ?? default;
			set
			{
				if (active_household_id == value) return;
				_active_household_id = value;
				IsChanged = true;
				OnPropertyChanged(nameof(active_household_id));
			}
		}
		public bool ShouldSerializeactive_household_id() => _active_household_id != null;
		public void Resetactive_household_id() => _active_household_id = null;
		private ulong? _active_household_id;

		[global::ProtoBuf.ProtoMember(14)]
		public uint compatibility_version
		{
			get => _compatibility_version ?? default;
			set
			{
				if (compatibility_version == value) return;
				_compatibility_version = value;
				IsChanged = true;
				OnPropertyChanged(nameof(compatibility_version));
			}
		}
		public bool ShouldSerializecompatibility_version() => _compatibility_version != null;
		public void Resetcompatibility_version() => _compatibility_version = null;
		private uint? _compatibility_version;

		/// <summary>
		/// Tag 17 matches SaveSlotData.game_content_data, so the same nested message reads into
		/// both.
		/// </summary>
		[ProtoBuf.ProtoMember(17)]
		public GameContentData game_content_data
		{
			get => _game_content_data;
			set
			{
				if (Equals(_game_content_data, value)) return;
				_game_content_data = value;
				IsChanged = true;
				OnPropertyChanged(nameof(game_content_data));
			}
		}
		private GameContentData _game_content_data;
	}

	/// <summary>
	/// List of slot ids for one account. Both fields use FixedSize, so each id is 8 bytes. For
	/// example, three slots give 24 bytes of id data.
	/// </summary>
	[ProtoBuf.ProtoContract]
	public class SaveListData : SolneNia.ViewModels.ViewModelBase, ProtoBuf.IExtensible
	{
		private ProtoBuf.IExtension __pbn__extensionData;
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1822:MarkMembersAsStatic")]
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
		
		[global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong nucleus_id
		{
			get => _nucleus_id ?? default;
			set
			{
				if (nucleus_id == value) return;
				_nucleus_id = value;
				IsChanged = true;
				OnPropertyChanged(nameof(nucleus_id));
			}
		}
		public bool ShouldSerializenucleus_id() => _nucleus_id != null;
		public void Resetnucleus_id() => _nucleus_id = null;
		private ulong? _nucleus_id;
		
		/// <summary>
		/// null when the tag is absent. Element edits go unnoticed because the setter compares
		/// references.
		/// </summary>
		[ProtoBuf.ProtoMember(2, DataFormat = ProtoBuf.DataFormat.FixedSize)]
		public ulong[] slot_ids
		{
			get => _slot_ids;
			set
			{
				if (Equals(_slot_ids, value)) return;
				_slot_ids = value;
				IsChanged = true;
				OnPropertyChanged(nameof(slot_ids));
			}
		}
		private ulong[] _slot_ids;
	}
}
