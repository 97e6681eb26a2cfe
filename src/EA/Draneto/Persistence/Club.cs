/*
 * Holds one persisted club record as a protobuf-net contract whose properties also report edits.
 * Each setter checks the incoming value and returns early when nothing differs. Otherwise it
 * stores the value, sets IsChanged and calls OnPropertyChanged with the property name. Optional
 * scalars keep a nullable backing field that the paired ShouldSerialize and Reset methods read and
 * clear, so such a field is written only once a value has been stored. The three collections are
 * get-only lists that protobuf-net fills in place on load. Fields with tags this class does not
 * declare are kept in the extension object.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using EA.Draneto.Network;
using SolneNia.ViewModels;
using System.ComponentModel;

namespace EA.Draneto.Persistence
{
	[ProtoContract()]
	public class Club : ViewModelBase, IExtensible
	{
		/// <summary>
		/// Holds fields read from a stream whose tags this contract does not declare, so
		/// protobuf-net can write them back out when the club is saved again.
		/// </summary>
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		private ulong _club_id;
		/// <summary>
		/// IsRequired makes protobuf-net write this field even when it is zero, so a club with id 0
		/// still carries tag 1.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public ulong club_id
		{
			get => _club_id;
			set
			{
				if (_club_id == value)
				{
					return;
				}
				_club_id = value;
				IsChanged = true;
				OnPropertyChanged("club_id");
			}
		}

		private string _name;
		[ProtoMember(2), DefaultValue("")]
		public string name
		{
			// A null backing field reads as an empty string, matching the DefaultValue.
			get => _name ?? "";
			set
			{
				// The check uses the raw field, not the getter: assigning "" while _name is null
				// stores "", sets IsChanged and makes ShouldSerializename return true, so an empty
				// name is then written.
				if (string.Equals(_name, value))
				{
					return;
				}
				_name = value;
				IsChanged = true;
				OnPropertyChanged("name");
			}
		}
		/// <summary>
		/// Setting the field back to null leaves the name out of the output, and it reads as ""
		/// again.
		/// </summary>
		public void Resetname() { _name = null; }
		public bool ShouldSerializename() { return _name != null; }


		private ResourceKey _icon;
		[ProtoMember(3)]
		public ResourceKey icon
		{
			get => _icon;
			set
			{
				if (object.Equals(_icon, value))
				{
					return;
				}
				_icon = value;
				IsChanged = true;
				OnPropertyChanged("icon");
			}
		}

		private string _description;
		[ProtoMember(4), DefaultValue("")]
		public string description
		{
			get => _description ?? "";
			set
			{
				if (string.Equals(_description, value))
				{
					return;
				}
				_description = value;
				IsChanged = true;
				OnPropertyChanged("description");
			}
		}
		public void Resetdescription() { _description = null; }
		public bool ShouldSerializedescription() { return _description != null; }


		private bool? _invite_only;
		[ProtoMember(5)]
		public bool invite_only
		{
			get => _invite_only.GetValueOrDefault();
			set
			{
				// The check goes through the getter. With _invite_only null, assigning false
				// equals the default false and returns early, so the field stays unset and unsent.
				// Assigning true stores it, and a later false is then stored and written too.
				if (invite_only == value)
				{
					return;
				}
				_invite_only = value;
				IsChanged = true;
				OnPropertyChanged("invite_only");
			}
		}
		public bool ShouldSerializeinvite_only() { return _invite_only.HasValue; }
		public void Resetinvite_only() { _invite_only = null; }


		private ulong _leader;
		/// <summary>
		/// FixedSize writes the id as an 8-byte fixed64 rather than a varint, and IsRequired writes
		/// it even when zero.
		/// </summary>
		[ProtoMember(6, IsRequired = true, DataFormat = ProtoBuf.DataFormat.FixedSize)]
		public ulong leader
		{
			get => _leader;
			set
			{
				if (_leader == value)
				{
					return;
				}
				_leader = value;
				IsChanged = true;
				OnPropertyChanged("leader");
			}
		}

		private ulong[] _members;
		[ProtoMember(7, DataFormat = ProtoBuf.DataFormat.FixedSize)]
		public ulong[] members
		{
			get => _members;
			set
			{
				// object.Equals on arrays compares references. Assigning a new array with the same
				// ids still marks the club changed, while editing elements of the current array
				// goes through no setter.
				if (object.Equals(_members, value))
				{
					return;
				}
				_members = value;
				IsChanged = true;
				OnPropertyChanged("members");
			}
		}

		private ResourceKey _venue_type;
		[ProtoMember(8)]
		public ResourceKey venue_type
		{
			get => _venue_type;
			set
			{
				if (object.Equals(_venue_type, value))
				{
					return;
				}
				_venue_type = value;
				IsChanged = true;
				OnPropertyChanged("venue_type");
			}
		}

		private uint? _associated_color;
		/// <summary>
		/// Tags 9, 10 and 13 belong to the list properties declared further down; where a member is
		/// declared has no effect on its tag.
		/// </summary>
		[ProtoMember(11)]
		public uint associated_color
		{
			get => _associated_color.GetValueOrDefault();
			set
			{
				// With _associated_color null, assigning 0 returns early and the field stays
				// absent; ShouldSerializeassociated_color is how an unset colour is told apart
				// from a stored 0.
				if (associated_color == value)
				{
					return;
				}
				_associated_color = value;
				IsChanged = true;
				OnPropertyChanged("associated_color");
			}
		}
		public bool ShouldSerializeassociated_color() { return _associated_color.HasValue; }
		public void Resetassociated_color() { _associated_color = null; }


		private ResourceKey _club_seed;
		[ProtoMember(12)]
		public ResourceKey club_seed
		{
			get => _club_seed;
			set
			{
				if (object.Equals(_club_seed, value))
				{
					return;
				}
				_club_seed = value;
				IsChanged = true;
				OnPropertyChanged("club_seed");
			}
		}

		private uint? _associated_style;
		[ProtoMember(14)]
		public uint associated_style
		{
			get => _associated_style.GetValueOrDefault();
			set
			{
				if (associated_style == value)
				{
					return;
				}
				_associated_style = value;
				IsChanged = true;
				OnPropertyChanged("associated_style");
			}
		}
		public bool ShouldSerializeassociated_style() { return _associated_style.HasValue; }
		public void Resetassociated_style() { _associated_style = null; }


		private MannequinSimData _club_uniform_adult_male;
		[ProtoMember(15)]
		public MannequinSimData club_uniform_adult_male
		{
			get => _club_uniform_adult_male;
			set
			{
				if (object.Equals(_club_uniform_adult_male, value))
				{
					return;
				}
				_club_uniform_adult_male = value;
				IsChanged = true;
				OnPropertyChanged("club_uniform_adult_male");
			}
		}

		private MannequinSimData _club_uniform_child_male;
		[ProtoMember(16)]
		public MannequinSimData club_uniform_child_male
		{
			get => _club_uniform_child_male;
			set
			{
				if (object.Equals(_club_uniform_child_male, value))
				{
					return;
				}
				_club_uniform_child_male = value;
				IsChanged = true;
				OnPropertyChanged("club_uniform_child_male");
			}
		}

		private MannequinSimData _club_uniform_adult_female;
		[ProtoMember(17)]
		public MannequinSimData club_uniform_adult_female
		{
			get => _club_uniform_adult_female;
			set
			{
				if (object.Equals(_club_uniform_adult_female, value))
				{
					return;
				}
				_club_uniform_adult_female = value;
				IsChanged = true;
				OnPropertyChanged("club_uniform_adult_female");
			}
		}

		private MannequinSimData _club_uniform_child_female;
		[ProtoMember(18)]
		public MannequinSimData club_uniform_child_female
		{
			get => _club_uniform_child_female;
			set
			{
				if (object.Equals(_club_uniform_child_female, value))
				{
					return;
				}
				_club_uniform_child_female = value;
				IsChanged = true;
				OnPropertyChanged("club_uniform_child_female");
			}
		}

		private ClubOutfitSetting? _outfit_setting;
		/// <summary>
		/// An unset field reads as NO_OUTFIT (0), which is also the declared DefaultValue. Setting
		/// NO_OUTFIT on a club that never had a setting therefore changes nothing and writes
		/// nothing.
		/// </summary>
		[ProtoMember(19), DefaultValue(ClubOutfitSetting.NO_OUTFIT)]
		public ClubOutfitSetting outfit_setting
		{
			get => _outfit_setting.GetValueOrDefault();
			set
			{
				if (outfit_setting == value)
				{
					return;
				}
				_outfit_setting = value;
				IsChanged = true;
				OnPropertyChanged("outfit_setting");
			}
		}
		public bool ShouldSerializeoutfit_setting() { return _outfit_setting.HasValue; }
		public void Resetoutfit_setting() { _outfit_setting = null; }


		private uint? _member_cap;
		[ProtoMember(20)]
		public uint member_cap
		{
			get => _member_cap.GetValueOrDefault();
			set
			{
				if (member_cap == value)
				{
					return;
				}
				// A stored 0 differs from an unset cap only through ShouldSerializemember_cap;
				// both read as 0 through the getter.
				_member_cap = value;
				IsChanged = true;
				OnPropertyChanged("member_cap");
			}
		}
		public bool ShouldSerializemember_cap() { return _member_cap.HasValue; }
		public void Resetmember_cap() { _member_cap = null; }


		private ulong[] _recent_members;
		/// <summary>
		/// Like members, this is written as fixed64 values, each id taking 8 bytes whatever its
		/// size.
		/// </summary>
		[ProtoMember(21, DataFormat = ProtoBuf.DataFormat.FixedSize)]
		public ulong[] recent_members
		{
			get => _recent_members;
			set
			{
				if (object.Equals(_recent_members, value))
				{
					return;
				}
				_recent_members = value;
				IsChanged = true;
				OnPropertyChanged("recent_members");
			}
		}

		private ClubHangoutSetting? _hangout_setting;
		[ProtoMember(22), DefaultValue(ClubHangoutSetting.NO_HANGOUT)]
		public ClubHangoutSetting hangout_setting
		{
			get => _hangout_setting.GetValueOrDefault();
			set
			{
				if (hangout_setting == value)
				{
					return;
				}
				_hangout_setting = value;
				IsChanged = true;
				OnPropertyChanged("hangout_setting");
			}
		}
		public bool ShouldSerializehangout_setting() { return _hangout_setting.HasValue; }
		public void Resethangout_setting() { _hangout_setting = null; }


		private ulong? _hangout_zone_id;
		/// <summary>
		/// FixedSize applies here as well: an unset zone id is omitted, but any stored id, 0
		/// included, is written as 8 bytes.
		/// </summary>
		[ProtoMember(23, DataFormat = ProtoBuf.DataFormat.FixedSize)]
		public ulong hangout_zone_id
		{
			get => _hangout_zone_id.GetValueOrDefault();
			set
			{
				if (hangout_zone_id == value)
				{
					return;
				}
				_hangout_zone_id = value;
				IsChanged = true;
				OnPropertyChanged("hangout_zone_id");
			}
		}
		public bool ShouldSerializehangout_zone_id() { return _hangout_zone_id.HasValue; }
		public void Resethangout_zone_id() { _hangout_zone_id = null; }

		/// <summary>
		/// These lists have no setter, so adding or removing entries does not set IsChanged or call
		/// OnPropertyChanged.
		/// </summary>
		[ProtoMember(9)]
		public List<ClubCriteria> membership_criteria { get; } = new List<ClubCriteria>();
		[ProtoMember(10)]
		public List<ClubConductRule> club_rules { get; } = new List<ClubConductRule>();
		[ProtoMember(13)]
		public List<BucksData> bucks_data { get; } = new List<BucksData>();

		/// <summary>
		/// Written as its integer value. NO_OUTFIT is 0, so it is what outfit_setting returns while
		/// unset.
		/// </summary>
		[ProtoContract()]
		public enum ClubOutfitSetting
		{
			NO_OUTFIT = 0,
			STYLE = 1,
			COLOR = 2,
			OUTFIT_OVERRIDE = 3,
		}

		/// <summary>
		/// NO_HANGOUT is 0, the value hangout_setting reads as before any value is stored.
		/// </summary>
		[ProtoContract()]
		public enum ClubHangoutSetting
		{
			NO_HANGOUT = 0,
			VENUE = 1,
			LOT = 2,
		}
	}
}
