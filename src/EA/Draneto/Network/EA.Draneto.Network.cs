/*
 * Defines protobuf-net message classes for relationship data. A RelationshipUpdate holds actor and
 * target identifiers, arrays of ids, an optional CompatibilityUpdate, and lists of
 * RelationshipTrack and RelationshipBitUpdate entries. Every class derives from ViewModelBase.
 * Each property setter stores a value only when it differs from the current one, then sets
 * IsChanged and calls OnPropertyChanged with the property name. Optional scalars use nullable
 * backing fields so an unset value can be told apart from its default, and the ShouldSerialize and
 * Reset methods expose that state to the serializer.
 */
using System.Collections.Generic;
using SolneNia.ViewModels;
using ProtoBuf;

#pragma warning disable CS1591, CS0612
namespace EA.Draneto.Network
{
	/// <summary>
	/// One entry of RelationshipUpdate.tracks. Tags 1 to 4 are required scalars in plain fields.
	/// Tags 5 and 7 to 11 are optional and live in nullable fields, so they can be skipped when
	/// never assigned. Tags 12 and 13 are nested LocalizedString messages that stay null until set.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class RelationshipTrack : ViewModelBase, global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds wire fields whose tags match no member, for example a field sent with tag 6, which
		/// no member of this class declares. It stays null until protobuf-net asks for it with
		/// createIfMissing set.
		/// </summary>
		private global::ProtoBuf.IExtension __pbn__extensionData;
		/// <summary>
		/// This is an explicit interface implementation, so the store is reachable only through an
		/// IExtensible reference. Extensible.GetExtensionObject reads or fills the field through
		/// the ref argument, which lets unknown fields survive a read followed by a write.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private float _track_score;
		/// <summary>
		/// A plain float has no unset state: a fresh instance reads 0, and IsRequired makes
		/// protobuf-net write tag 1 even when the value is 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public float track_score
		{
			get => _track_score;
			set
			{
				// The inequality guard stops a repeated assignment of the same value from setting
				// IsChanged or calling OnPropertyChanged. Float NaN compares unequal to itself, so
				// assigning NaN over NaN still passes the guard and counts as a change.
				if (_track_score != value)
				{
					_track_score = value;
					IsChanged = true;
					OnPropertyChanged(nameof(track_score));
				}
			}
		}

		private uint _track_bit_id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public uint track_bit_id
		{
			get => _track_bit_id;
			set
			{
				if (_track_bit_id != value)
				{
					_track_bit_id = value;
					IsChanged = true;
					OnPropertyChanged(nameof(track_bit_id));
				}
			}
		}

		private ulong _track_id;
		/// <summary>
		/// FixedSize writes this id as an eight-byte fixed64 field rather than a varint. Changing
		/// DataFormat changes the wire type of tag 3, so writer and reader must agree on it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong track_id
		{
			get => _track_id;
			set
			{
				if (_track_id != value)
				{
					_track_id = value;
					IsChanged = true;
					OnPropertyChanged(nameof(track_id));
				}
			}
		}

		private uint _track_popup_priority;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public uint track_popup_priority
		{
			get => _track_popup_priority;
			set
			{
				if (_track_popup_priority != value)
				{
					_track_popup_priority = value;
					IsChanged = true;
					OnPropertyChanged(nameof(track_popup_priority));
				}
			}
		}

		/// <summary>
		/// Null means the value was never assigned or was cleared with Resetchange_rate. That is
		/// separate from holding 0, and it is the state ShouldSerializechange_rate reports.
		/// </summary>
		private float? __pbn__change_rate;
		[global::ProtoBuf.ProtoMember(5)]
		public float change_rate
		{
			get => __pbn__change_rate ?? default(float);
			set
			{
				// The guard compares against the getter, not the backing field, so assigning the
				// default to an unset field does nothing. With the field null, change_rate = 0
				// compares 0 with 0, stores nothing, and the field stays unserialized. Assigning
				// 0.5 and then 0 stores 0 explicitly.
				if (change_rate != value)
				{
					__pbn__change_rate = value;
					IsChanged = true;
					OnPropertyChanged(nameof(change_rate));
				}
			}
		}
		/// <summary>
		/// protobuf-net calls ShouldSerialize plus the member name by convention. Returning false
		/// leaves tag 5 out of the output entirely.
		/// </summary>
		public bool ShouldSerializechange_rate() => __pbn__change_rate != null;
		/// <summary>
		/// Reset clears the value without setting IsChanged or calling OnPropertyChanged, so
		/// listeners are not told that the getter now returns the default.
		/// </summary>
		public void Resetchange_rate() => __pbn__change_rate = null;

		private float? __pbn__delta;
		/// <summary>
		/// Tags jump from 5 to 7. Fields are matched on the wire by tag, not by declaration order,
		/// so renumbering a member breaks data written with the old number.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7), global::System.ComponentModel.DefaultValue(default(float))]
		public float delta
		{
			get => __pbn__delta ?? default(float);
			set
			{
				if (delta != value)
				{
					__pbn__delta = value;
					IsChanged = true;
					OnPropertyChanged(nameof(delta));
				}
			}
		}
		public bool ShouldSerializedelta() => __pbn__delta != null;
		public void Resetdelta() => __pbn__delta = null;

		private bool? __pbn__visible_in_relationship_panel;
		[global::ProtoBuf.ProtoMember(8), global::System.ComponentModel.DefaultValue(true)]
		public bool visible_in_relationship_panel
		{
			// The fallback is true, matching the DefaultValue attribute, so an unset instance
			// reads as visible. Setting true while unset leaves the field null. Only setting false
			// stores a value, and after that setting true stores true explicitly.
			get => __pbn__visible_in_relationship_panel ?? true;
			set
			{
				if (visible_in_relationship_panel != value)
				{
					__pbn__visible_in_relationship_panel = value;
					IsChanged = true;
					OnPropertyChanged(nameof(visible_in_relationship_panel));
				}
			}
		}
		public bool ShouldSerializevisible_in_relationship_panel() => __pbn__visible_in_relationship_panel != null;
		public void Resetvisible_in_relationship_panel() => __pbn__visible_in_relationship_panel = null;

		private RelationshipTrackType? __pbn__track_type;
		[global::ProtoBuf.ProtoMember(9), global::System.ComponentModel.DefaultValue(RelationshipTrackType.TYPE_RELATIONSHIP)]
		public RelationshipTrackType track_type
		{
			// Unset reads as TYPE_RELATIONSHIP. Assigning TYPE_RELATIONSHIP while unset stores
			// nothing, the same rule as the other nullable fields.
			get => __pbn__track_type ?? RelationshipTrackType.TYPE_RELATIONSHIP;
			set
			{
				if (track_type != value)
				{
					__pbn__track_type = value;
					IsChanged = true;
					OnPropertyChanged(nameof(track_type));
				}
			}
		}
		public bool ShouldSerializetrack_type() => __pbn__track_type != null;
		public void Resettrack_type() => __pbn__track_type = null;

		private SentimentSignType? __pbn__sign_type;
		[global::ProtoBuf.ProtoMember(10), global::System.ComponentModel.DefaultValue(SentimentSignType.SIGN_INVALID)]
		public SentimentSignType sign_type
		{
			// Unset reads as SIGN_INVALID. Only ShouldSerializesign_type tells a sign that was
			// never sent from one explicitly set to SIGN_INVALID.
			get => __pbn__sign_type ?? SentimentSignType.SIGN_INVALID;
			set
			{
				if (sign_type != value)
				{
					__pbn__sign_type = value;
					IsChanged = true;
					OnPropertyChanged(nameof(sign_type));
				}
			}
		}
		public bool ShouldSerializesign_type() => __pbn__sign_type != null;
		public void Resetsign_type() => __pbn__sign_type = null;

		private SentimentDurationType? __pbn__duration_type;
		[global::ProtoBuf.ProtoMember(11), global::System.ComponentModel.DefaultValue(SentimentDurationType.DURATION_INVALID)]
		public SentimentDurationType duration_type
		{
			// Unset reads as DURATION_INVALID. Check ShouldSerializeduration_type to tell an
			// explicit DURATION_INVALID from no value.
			get => __pbn__duration_type ?? SentimentDurationType.DURATION_INVALID;
			set
			{
				if (duration_type != value)
				{
					__pbn__duration_type = value;
					IsChanged = true;
					OnPropertyChanged(nameof(duration_type));
				}
			}
		}
		public bool ShouldSerializeduration_type() => __pbn__duration_type != null;
		public void Resetduration_type() => __pbn__duration_type = null;

		private LocalizedString _archetype_name;
		[global::ProtoBuf.ProtoMember(12)]
		public LocalizedString archetype_name
		{
			get => _archetype_name;
			set
			{
				// Reference-type members compare with the static object.Equals. It treats two
				// nulls as equal and otherwise defers to the value's own Equals, so whether two
				// distinct LocalizedString instances match depends on that type.
				if (!Equals(_archetype_name, value))
				{
					_archetype_name = value;
					IsChanged = true;
					OnPropertyChanged(nameof(archetype_name));
				}
			}
		}

		private LocalizedString _track_name;
		[global::ProtoBuf.ProtoMember(13)]
		public LocalizedString track_name
		{
			get => _track_name;
			set
			{
				if (!Equals(_track_name, value))
				{
					_track_name = value;
					IsChanged = true;
					OnPropertyChanged(nameof(track_name));
				}
			}
		}
	}

	/// <summary>
	/// The top-level relationship message. Scalars and nested messages go through setters with
	/// change tracking. The lists tracks, bit_updates and known_confronted_secrets are get-only and
	/// filled in place, so changing their contents never sets IsChanged.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class RelationshipUpdate : ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private float? __pbn__score;
		[global::ProtoBuf.ProtoMember(1)]
		public float score
		{
			// An unset score reads as 0. For example, a message read without tag 1 gives score 0
			// and ShouldSerializescore false, so writing it back omits tag 1 instead of sending 0.
			get => __pbn__score ?? default(float);
			set
			{
				if (score != value)
				{
					__pbn__score = value;
					IsChanged = true;
					OnPropertyChanged(nameof(score));
				}
			}
		}
		public bool ShouldSerializescore() => __pbn__score != null;
		public void Resetscore() => __pbn__score = null;

		private ulong[] _bit_ids;
		[global::ProtoBuf.ProtoMember(2)]
		public ulong[] bit_ids
		{
			get => _bit_ids;
			set
			{
				// Arrays compare by reference here. Assigning a new array with identical contents
				// still counts as a change, while editing elements of the current array sets
				// nothing.
				if (!Equals(_bit_ids, value))
				{
					_bit_ids = value;
					IsChanged = true;
					OnPropertyChanged(nameof(bit_ids));
				}
			}
		}

		/// <summary>
		/// Declared before tag 5 but numbered 7. The initializer means the list is never null, and
		/// deserialization adds into it. Adding or removing tracks neither sets IsChanged nor calls
		/// OnPropertyChanged.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7)]
		public List<RelationshipTrack> tracks { get; } = new List<RelationshipTrack>();

		private ulong[] _track_bit_ids;
		[global::ProtoBuf.ProtoMember(5)]
		public ulong[] track_bit_ids
		{
			get => _track_bit_ids;
			set
			{
				if (!Equals(_track_bit_ids, value))
				{
					_track_bit_ids = value;
					IsChanged = true;
					OnPropertyChanged(nameof(track_bit_ids));
				}
			}
		}

		private ulong _actor_sim_id;
		/// <summary>
		/// This is the only required field of this class, so it is written even when 0. By
		/// contrast, target_sim_id below is written only after a non-default assignment.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public ulong actor_sim_id
		{
			get => _actor_sim_id;
			set
			{
				if (_actor_sim_id != value)
				{
					_actor_sim_id = value;
					IsChanged = true;
					OnPropertyChanged(nameof(actor_sim_id));
				}
			}
		}

		private ulong? __pbn__target_sim_id;
		[global::ProtoBuf.ProtoMember(4)]
		public ulong target_sim_id
		{
			get => __pbn__target_sim_id ?? default(ulong);
			set
			{
				if (target_sim_id != value)
				{
					__pbn__target_sim_id = value;
					IsChanged = true;
					OnPropertyChanged(nameof(target_sim_id));
				}
			}
		}
		public bool ShouldSerializetarget_sim_id() => __pbn__target_sim_id != null;
		public void Resettarget_sim_id() => __pbn__target_sim_id = null;

		private ulong[] _handshake_bit_ids;
		[global::ProtoBuf.ProtoMember(6)]
		public ulong[] handshake_bit_ids
		{
			get => _handshake_bit_ids;
			set
			{
				if (!Equals(_handshake_bit_ids, value))
				{
					_handshake_bit_ids = value;
					IsChanged = true;
					OnPropertyChanged(nameof(handshake_bit_ids));
				}
			}
		}

		private ulong[] _known_trait_ids;
		[global::ProtoBuf.ProtoMember(8)]
		public ulong[] known_trait_ids
		{
			get => _known_trait_ids;
			set
			{
				if (!Equals(_known_trait_ids, value))
				{
					_known_trait_ids = value;
					IsChanged = true;
					OnPropertyChanged(nameof(known_trait_ids));
				}
			}
		}

		/// <summary>
		/// target_id is a nested message stored independently of target_sim_id and
		/// target_instance_id. Setting one leaves the others unchanged.
		/// </summary>
		private ManagerObjectId _target_id;
		[global::ProtoBuf.ProtoMember(9)]
		public ManagerObjectId target_id
		{
			get => _target_id;
			set
			{
				if (!Equals(_target_id, value))
				{
					_target_id = value;
					IsChanged = true;
					OnPropertyChanged(nameof(target_id));
				}
			}
		}

		private ulong? __pbn__target_instance_id;
		[global::ProtoBuf.ProtoMember(10)]
		public ulong target_instance_id
		{
			get => __pbn__target_instance_id ?? default(ulong);
			set
			{
				if (target_instance_id != value)
				{
					__pbn__target_instance_id = value;
					IsChanged = true;
					OnPropertyChanged(nameof(target_instance_id));
				}
			}
		}
		public bool ShouldSerializetarget_instance_id() => __pbn__target_instance_id != null;
		public void Resettarget_instance_id() => __pbn__target_instance_id = null;

		private ulong? __pbn__target_sim_significant_other_id;
		/// <summary>
		/// Uses fixed 64-bit encoding, like track_id. After Resettarget_sim_significant_other_id
		/// the getter returns 0 and tag 11 is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong target_sim_significant_other_id
		{
			get => __pbn__target_sim_significant_other_id ?? default(ulong);
			set
			{
				if (target_sim_significant_other_id != value)
				{
					__pbn__target_sim_significant_other_id = value;
					IsChanged = true;
					OnPropertyChanged(nameof(target_sim_significant_other_id));
				}
			}
		}
		public bool ShouldSerializetarget_sim_significant_other_id() => __pbn__target_sim_significant_other_id != null;
		public void Resettarget_sim_significant_other_id() => __pbn__target_sim_significant_other_id = null;

		/// <summary>
		/// num_traits is stored on its own and is not derived from known_trait_ids. The setter does
		/// not check the two against each other.
		/// </summary>
		private uint? __pbn__num_traits;
		[global::ProtoBuf.ProtoMember(12)]
		public uint num_traits
		{
			get => __pbn__num_traits ?? default(uint);
			set
			{
				if (num_traits != value)
				{
					__pbn__num_traits = value;
					IsChanged = true;
					OnPropertyChanged(nameof(num_traits));
				}
			}
		}
		public bool ShouldSerializenum_traits() => __pbn__num_traits != null;
		public void Resetnum_traits() => __pbn__num_traits = null;

		private ulong[] _known_careertrack_ids;
		[global::ProtoBuf.ProtoMember(13)]
		public ulong[] known_careertrack_ids
		{
			get => _known_careertrack_ids;
			set
			{
				if (!Equals(_known_careertrack_ids, value))
				{
					_known_careertrack_ids = value;
					IsChanged = true;
					OnPropertyChanged(nameof(known_careertrack_ids));
				}
			}
		}

		private ulong? __pbn__last_update_time;
		[global::ProtoBuf.ProtoMember(14)]
		public ulong last_update_time
		{
			get => __pbn__last_update_time ?? default(ulong);
			set
			{
				if (last_update_time != value)
				{
					__pbn__last_update_time = value;
					IsChanged = true;
					OnPropertyChanged(nameof(last_update_time));
				}
			}
		}
		public bool ShouldSerializelast_update_time() => __pbn__last_update_time != null;
		public void Resetlast_update_time() => __pbn__last_update_time = null;

		private ulong[] _known_stat_ids;
		[global::ProtoBuf.ProtoMember(15)]
		public ulong[] known_stat_ids
		{
			get => _known_stat_ids;
			set
			{
				if (!Equals(_known_stat_ids, value))
				{
					_known_stat_ids = value;
					IsChanged = true;
					OnPropertyChanged(nameof(known_stat_ids));
				}
			}
		}

		/// <summary>
		/// This tag 17 list is declared ahead of tag 16 and follows the same in-place rules as
		/// tracks.
		/// </summary>
		[global::ProtoBuf.ProtoMember(17)]
		public List<RelationshipBitUpdate> bit_updates { get; } = new List<RelationshipBitUpdate>();

		private IconInfo _target_icon_override;
		[global::ProtoBuf.ProtoMember(16)]
		public IconInfo target_icon_override
		{
			get => _target_icon_override;
			set
			{
				if (!Equals(_target_icon_override, value))
				{
					_target_icon_override = value;
					IsChanged = true;
					OnPropertyChanged(nameof(target_icon_override));
				}
			}
		}

		private ulong? __pbn__known_major_id;
		[global::ProtoBuf.ProtoMember(18)]
		public ulong known_major_id
		{
			get => __pbn__known_major_id ?? default(ulong);
			set
			{
				if (known_major_id != value)
				{
					__pbn__known_major_id = value;
					IsChanged = true;
					OnPropertyChanged(nameof(known_major_id));
				}
			}
		}
		public bool ShouldSerializeknown_major_id() => __pbn__known_major_id != null;
		public void Resetknown_major_id() => __pbn__known_major_id = null;

		private bool? __pbn__is_load;
		[global::ProtoBuf.ProtoMember(19)]
		public bool is_load
		{
			// An unset is_load reads false. A caller that needs to know whether the flag was sent
			// at all must call ShouldSerializeis_load.
			get => __pbn__is_load ?? default(bool);
			set
			{
				if (is_load != value)
				{
					__pbn__is_load = value;
					IsChanged = true;
					OnPropertyChanged(nameof(is_load));
				}
			}
		}
		public bool ShouldSerializeis_load() => __pbn__is_load != null;
		public void Resetis_load() => __pbn__is_load = null;

		private ulong? __pbn__target_sim_fiance_id;
		/// <summary>
		/// Uses the same fixed-size encoding as target_sim_significant_other_id. Through the
		/// getter, an explicit 0 looks the same as unset.
		/// </summary>
		[global::ProtoBuf.ProtoMember(20, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong target_sim_fiance_id
		{
			get => __pbn__target_sim_fiance_id ?? default(ulong);
			set
			{
				if (target_sim_fiance_id != value)
				{
					__pbn__target_sim_fiance_id = value;
					IsChanged = true;
					OnPropertyChanged(nameof(target_sim_fiance_id));
				}
			}
		}
		public bool ShouldSerializetarget_sim_fiance_id() => __pbn__target_sim_fiance_id != null;
		public void Resettarget_sim_fiance_id() => __pbn__target_sim_fiance_id = null;

		private bool? __pbn__knows_romantic_preference;
		[global::ProtoBuf.ProtoMember(21)]
		public bool knows_romantic_preference
		{
			get => __pbn__knows_romantic_preference ?? default(bool);
			set
			{
				if (knows_romantic_preference != value)
				{
					__pbn__knows_romantic_preference = value;
					IsChanged = true;
					OnPropertyChanged(nameof(knows_romantic_preference));
				}
			}
		}
		public bool ShouldSerializeknows_romantic_preference() => __pbn__knows_romantic_preference != null;
		public void Resetknows_romantic_preference() => __pbn__knows_romantic_preference = null;

		private bool? __pbn__knows_woohoo_preference;
		[global::ProtoBuf.ProtoMember(22)]
		public bool knows_woohoo_preference
		{
			get => __pbn__knows_woohoo_preference ?? default(bool);
			set
			{
				if (knows_woohoo_preference != value)
				{
					__pbn__knows_woohoo_preference = value;
					IsChanged = true;
					OnPropertyChanged(nameof(knows_woohoo_preference));
				}
			}
		}
		public bool ShouldSerializeknows_woohoo_preference() => __pbn__knows_woohoo_preference != null;
		public void Resetknows_woohoo_preference() => __pbn__knows_woohoo_preference = null;

		/// <summary>
		/// These uint arrays follow the same reference-equality rule as the ulong id arrays above.
		/// </summary>
		private uint[] _known_romantic_genders;
		[global::ProtoBuf.ProtoMember(23)]
		public uint[] known_romantic_genders
		{
			get => _known_romantic_genders;
			set
			{
				if (!Equals(_known_romantic_genders, value))
				{
					_known_romantic_genders = value;
					IsChanged = true;
					OnPropertyChanged(nameof(known_romantic_genders));
				}
			}
		}

		private uint[] _known_woohoo_genders;
		[global::ProtoBuf.ProtoMember(24)]
		public uint[] known_woohoo_genders
		{
			get => _known_woohoo_genders;
			set
			{
				if (!Equals(_known_woohoo_genders, value))
				{
					_known_woohoo_genders = value;
					IsChanged = true;
					OnPropertyChanged(nameof(known_woohoo_genders));
				}
			}
		}

		private bool? __pbn__known_exploring_sexuality;
		[global::ProtoBuf.ProtoMember(25)]
		public bool known_exploring_sexuality
		{
			get => __pbn__known_exploring_sexuality ?? default(bool);
			set
			{
				if (known_exploring_sexuality != value)
				{
					__pbn__known_exploring_sexuality = value;
					IsChanged = true;
					OnPropertyChanged(nameof(known_exploring_sexuality));
				}
			}
		}
		public bool ShouldSerializeknown_exploring_sexuality() => __pbn__known_exploring_sexuality != null;
		public void Resetknown_exploring_sexuality() => __pbn__known_exploring_sexuality = null;

        /// <summary>
        /// Tag 28 is declared before tags 26 and 27, and its element type comes from the
        /// Persistence namespace. Like the other lists, it is filled in place without change
        /// tracking.
        /// </summary>
        [global::ProtoBuf.ProtoMember(28)]
        public List<EA.Draneto.Persistence.ConfrontedSimSecret> known_confronted_secrets { get; } = new List<EA.Draneto.Persistence.ConfrontedSimSecret>();

		private CompatibilityUpdate _compatibility;
		[global::ProtoBuf.ProtoMember(26)]
		public CompatibilityUpdate compatibility
		{
			get => _compatibility;
			set
			{
				if (!Equals(_compatibility, value))
				{
					_compatibility = value;
					IsChanged = true;
					OnPropertyChanged(nameof(compatibility));
				}
			}
		}

		private ulong? __pbn__unconfronted_secret_id;
		[global::ProtoBuf.ProtoMember(27)]
		public ulong unconfronted_secret_id
		{
			get => __pbn__unconfronted_secret_id ?? default(ulong);
			set
			{
				if (unconfronted_secret_id != value)
				{
					__pbn__unconfronted_secret_id = value;
					IsChanged = true;
					OnPropertyChanged(nameof(unconfronted_secret_id));
				}
			}
		}
		public bool ShouldSerializeunconfronted_secret_id() => __pbn__unconfronted_secret_id != null;
		public void Resetunconfronted_secret_id() => __pbn__unconfronted_secret_id = null;

		private RelationshipLabelDataUpdate _relationship_label_data;
		[global::ProtoBuf.ProtoMember(29)]
		public RelationshipLabelDataUpdate relationship_label_data
		{
			get => _relationship_label_data;
			set
			{
				if (!Equals(_relationship_label_data, value))
				{
					_relationship_label_data = value;
					IsChanged = true;
					OnPropertyChanged(nameof(relationship_label_data));
				}
			}
		}

		private ulong[] _known_rel_track_ids;
		[global::ProtoBuf.ProtoMember(30)]
		public ulong[] known_rel_track_ids
		{
			get => _known_rel_track_ids;
			set
			{
				if (!Equals(_known_rel_track_ids, value))
				{
					_known_rel_track_ids = value;
					IsChanged = true;
					OnPropertyChanged(nameof(known_rel_track_ids));
				}
			}
		}

		private uint[] _known_relationship_expectations_ids;
		[global::ProtoBuf.ProtoMember(31)]
		public uint[] known_relationship_expectations_ids
		{
			get => _known_relationship_expectations_ids;
			set
			{
				if (!Equals(_known_relationship_expectations_ids, value))
				{
					_known_relationship_expectations_ids = value;
					IsChanged = true;
					OnPropertyChanged(nameof(known_relationship_expectations_ids));
				}
			}
		}

		/// <summary>
		/// hidden reads false when unset. Assigning false to an unset instance leaves it
		/// unserialized, as with every nullable-backed property here.
		/// </summary>
		private bool? __pbn__hidden;
		[global::ProtoBuf.ProtoMember(32)]
		public bool hidden
		{
			get => __pbn__hidden ?? default(bool);
			set
			{
				if (hidden != value)
				{
					__pbn__hidden = value;
					IsChanged = true;
					OnPropertyChanged(nameof(hidden));
				}
			}
		}
		public bool ShouldSerializehidden() => __pbn__hidden != null;
		/// <summary>
		/// After Resethidden, ShouldSerializehidden returns false and tag 32 is left out of the
		/// output.
		/// </summary>
		public void Resethidden() => __pbn__hidden = null;
	}

	/// <summary>
	/// The nested message held in RelationshipUpdate.compatibility. It has an optional level, two
	/// ResourceKey icons and two LocalizedString texts, each null until assigned.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class CompatibilityUpdate : ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private ulong? __pbn__level;
		[global::ProtoBuf.ProtoMember(1)]
		public ulong level
		{
			// level reads 0 when unset. It is unsigned, so its range runs from 0 to
			// ulong.MaxValue.
			get => __pbn__level ?? default(ulong);
			set
			{
				if (level != value)
				{
					__pbn__level = value;
					IsChanged = true;
					OnPropertyChanged(nameof(level));
				}
			}
		}
		public bool ShouldSerializelevel() => __pbn__level != null;
		public void Resetlevel() => __pbn__level = null;

		private ResourceKey _icon;
		[global::ProtoBuf.ProtoMember(2)]
		public ResourceKey icon
		{
			get => _icon;
			set
			{
				if (!Equals(_icon, value))
				{
					_icon = value;
					IsChanged = true;
					OnPropertyChanged(nameof(icon));
				}
			}
		}

		private ResourceKey _small_icon;
		[global::ProtoBuf.ProtoMember(3)]
		public ResourceKey small_icon
		{
			get => _small_icon;
			set
			{
				if (!Equals(_small_icon, value))
				{
					_small_icon = value;
					IsChanged = true;
					OnPropertyChanged(nameof(small_icon));
				}
			}
		}

		private LocalizedString _name;
		[global::ProtoBuf.ProtoMember(4)]
		public LocalizedString name
		{
			get => _name;
			set
			{
				if (!Equals(_name, value))
				{
					_name = value;
					IsChanged = true;
					OnPropertyChanged(nameof(name));
				}
			}
		}

		private LocalizedString _desc;
		[global::ProtoBuf.ProtoMember(5)]
		public LocalizedString desc
		{
			get => _desc;
			set
			{
				if (!Equals(_desc, value))
				{
					_desc = value;
					IsChanged = true;
					OnPropertyChanged(nameof(desc));
				}
			}
		}
	}

	/// <summary>
	/// One entry of RelationshipUpdate.bit_updates, pairing a required fixed-size bit id with an
	/// optional end time.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class RelationshipBitUpdate : ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private ulong _bit_id;
		/// <summary>
		/// Required and fixed-size, so every entry writes tag 1 as eight bytes, including when
		/// bit_id is 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong bit_id
		{
			get => _bit_id;
			set
			{
				if (_bit_id != value)
				{
					_bit_id = value;
					IsChanged = true;
					OnPropertyChanged(nameof(bit_id));
				}
			}
		}

		private ulong? __pbn__end_time;
		[global::ProtoBuf.ProtoMember(2)]
		public ulong end_time
		{
			// Unset reads as 0, the same as an explicit 0. Only ShouldSerializeend_time separates
			// the two cases.
			get => __pbn__end_time ?? default(ulong);
			set
			{
				if (end_time != value)
				{
					__pbn__end_time = value;
					IsChanged = true;
					OnPropertyChanged(nameof(end_time));
				}
			}
		}
		public bool ShouldSerializeend_time() => __pbn__end_time != null;
		public void Resetend_time() => __pbn__end_time = null;
	}

}
#pragma warning restore CS1591, CS0612
