/*
 * Defines protocol-buffer message types for whims, whim currency, traits and per-sim and household
 * settings; each type is also a view model. Every property setter works the same way: it compares
 * the new value with the current effective value and, only when they differ, stores it, sets
 * IsChanged and raises OnPropertyChanged with the property name. Optional scalars keep a nullable
 * backing field, so "never set" stays distinct from "set to zero", and protobuf-net reads that
 * state through the ShouldSerialize and Reset pairs. Required fields use plain backing fields, and
 * each class keeps an extension slot so that fields it does not declare survive a read followed by
 * a rewrite.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using SolneNia.ViewModels;

namespace EA.Draneto.Network {
	/// <summary>
	/// One whim entry with field numbers 1 through 17. Those numbers, not the property names,
	/// identify each value on the wire, so renumbering a ProtoMember breaks already encoded data
	/// while renaming a property does not.
	/// </summary>
	[ProtoContract()]
	public class WhimGoal : ViewModelBase, global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds fields read from the wire that match no declared ProtoMember. It stays null until
		/// protobuf-net asks for it with createIfMissing true, so a message with only known fields
		/// carries no extra object.
		/// </summary>
		private global::ProtoBuf.IExtension __pbn__extensionData;

		/// <summary>
		/// Explicit interface implementation, so this is reachable only through an IExtensible
		/// reference. Extensible.GetExtensionObject creates the store in the ref field on demand;
		/// otherwise it returns whatever the field already holds.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		/// <summary>
		/// Null means never assigned, which is not the same as assigned 0. The getter hides that
		/// difference and ShouldSerializewhim_guid64 exposes it.
		/// </summary>
		private ulong? __pbn__whim_guid64;
		[global::ProtoBuf.ProtoMember(1)]
		public ulong whim_guid64
		{
			get => __pbn__whim_guid64 ?? default;
			set
			{
				// Compares against the effective value, not the raw field. On a fresh instance the
				// getter returns 0, so assigning 0 fails this test: the field stays null, nothing
				// is flagged and field 1 is not serialized. Assigning 5 stores it, sets IsChanged
				// and notifies.
				if (this.whim_guid64 != value)
				{
					this.__pbn__whim_guid64 = value;
					// IsChanged is set before OnPropertyChanged, so event handlers already see it
					// as true.
					IsChanged = true;
					OnPropertyChanged(nameof(whim_guid64));
				}
			}
		}
		/// <summary>
		/// protobuf-net writes field 1 only when this returns true, which happens once a setter has
		/// stored a value that differed from the effective one.
		/// </summary>
		public bool ShouldSerializewhim_guid64() => __pbn__whim_guid64 != null;
		/// <summary>
		/// Clears presence without touching IsChanged and without raising OnPropertyChanged, even
		/// though the getter now returns 0 instead of the earlier value.
		/// </summary>
		public void Resetwhim_guid64() => __pbn__whim_guid64 = null;

		/// <summary>
		/// Reference-typed members have no separate presence flag. Null stands for absent, and
		/// protobuf-net skips a null member when writing.
		/// </summary>
		private LocalizedString _whim_name;
		[global::ProtoBuf.ProtoMember(2)]
		public LocalizedString whim_name
		{
			get => _whim_name;
			set
			{
				// object.Equals returns true when both sides are null and otherwise defers to
				// LocalizedString's own Equals, so whether an equal-content instance counts as a
				// change depends on that type.
				if (object.Equals(_whim_name, value))
					return;
				_whim_name = value;
				IsChanged = true;
				OnPropertyChanged(nameof(whim_name));
			}
		}

		private int? __pbn__whim_score;
		[global::ProtoBuf.ProtoMember(3)]
		public int whim_score
		{
			// Stored as given, including negatives. As a plain int member the score is written as
			// a varint, where any negative value takes ten bytes.
			get => __pbn__whim_score ?? default;
			set
			{
				if (this.whim_score != value)
				{
					this.__pbn__whim_score = value;
					IsChanged = true;
					OnPropertyChanged(nameof(whim_score));
				}
			}
		}
		public bool ShouldSerializewhim_score() => __pbn__whim_score != null;
		public void Resetwhim_score() => __pbn__whim_score = null;

		private bool? __pbn__whim_noncancel;
		[global::ProtoBuf.ProtoMember(4)]
		public bool whim_noncancel
		{
			get => __pbn__whim_noncancel ?? default;
			set
			{
				if (this.whim_noncancel != value)
				{
					this.__pbn__whim_noncancel = value;
					IsChanged = true;
					OnPropertyChanged(nameof(whim_noncancel));
				}
			}
		}
		public bool ShouldSerializewhim_noncancel() => __pbn__whim_noncancel != null;
		public void Resetwhim_noncancel() => __pbn__whim_noncancel = null;

		private ResourceKey _whim_icon_key;
		[global::ProtoBuf.ProtoMember(5)]
		public ResourceKey whim_icon_key
		{
			get => _whim_icon_key;
			set
			{
				if (object.Equals(_whim_icon_key, value))
					return;
				_whim_icon_key = value;
				IsChanged = true;
				OnPropertyChanged(nameof(whim_icon_key));
			}
		}

		private uint? __pbn__whim_goal_count;
		[global::ProtoBuf.ProtoMember(6)]
		public uint whim_goal_count
		{
			// The setter does not check whim_goal_count against whim_current_count. Either can be
			// set above the other, and each notifies only for itself.
			get => __pbn__whim_goal_count ?? default;
			set
			{
				if (this.whim_goal_count != value)
				{
					this.__pbn__whim_goal_count = value;
					IsChanged = true;
					OnPropertyChanged(nameof(whim_goal_count));
				}
			}
		}
		public bool ShouldSerializewhim_goal_count() => __pbn__whim_goal_count != null;
		public void Resetwhim_goal_count() => __pbn__whim_goal_count = null;

		private uint? __pbn__whim_current_count;
		[global::ProtoBuf.ProtoMember(7)]
		public uint whim_current_count
		{
			get => __pbn__whim_current_count ?? default;
			set
			{
				if (this.whim_current_count != value)
				{
					this.__pbn__whim_current_count = value;
					IsChanged = true;
					OnPropertyChanged(nameof(whim_current_count));
				}
			}
		}
		public bool ShouldSerializewhim_current_count() => __pbn__whim_current_count != null;
		public void Resetwhim_current_count() => __pbn__whim_current_count = null;

		private ulong? __pbn__whim_target_sim;
		/// <summary>
		/// FixedSize writes the ulong as exactly 8 bytes. A varint would take 1 byte for 5 but 10
		/// bytes for values at or above 2^63, so here the encoded size never depends on the value.
		/// DefaultValue mirrors the getter's fallback of 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong whim_target_sim
		{
			get => __pbn__whim_target_sim ?? default;
			set
			{
				if (this.whim_target_sim != value)
				{
					this.__pbn__whim_target_sim = value;
					IsChanged = true;
					OnPropertyChanged(nameof(whim_target_sim));
				}
			}
		}
		public bool ShouldSerializewhim_target_sim() => __pbn__whim_target_sim != null;
		public void Resetwhim_target_sim() => __pbn__whim_target_sim = null;

		private LocalizedString _whim_tooltip;
		[global::ProtoBuf.ProtoMember(9)]
		public LocalizedString whim_tooltip
		{
			get => _whim_tooltip;
			set
			{
				if (object.Equals(_whim_tooltip, value))
					return;
				_whim_tooltip = value;
				IsChanged = true;
				OnPropertyChanged(nameof(whim_tooltip));
			}
		}

		private bool? __pbn__whim_emotional;
		/// <summary>
		/// From the unset state, assigning false is seen as no change because the getter already
		/// returns false. A stored false is therefore only possible after the field has first held
		/// true, for example true then false leaves the field set to false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10), global::System.ComponentModel.DefaultValue(false)]
		public bool whim_emotional
		{
			get => __pbn__whim_emotional ?? false;
			set
			{
				if (this.whim_emotional != value)
				{
					this.__pbn__whim_emotional = value;
					IsChanged = true;
					OnPropertyChanged(nameof(whim_emotional));
				}
			}
		}
		public bool ShouldSerializewhim_emotional() => __pbn__whim_emotional != null;
		public void Resetwhim_emotional() => __pbn__whim_emotional = null;

		private LocalizedString _whim_tooltip_reason;
		[global::ProtoBuf.ProtoMember(11)]
		public LocalizedString whim_tooltip_reason
		{
			get => _whim_tooltip_reason;
			set
			{
				if (object.Equals(_whim_tooltip_reason, value))
					return;
				_whim_tooltip_reason = value;
				IsChanged = true;
				OnPropertyChanged(nameof(whim_tooltip_reason));
			}
		}

		private bool? __pbn__whim_locked;
		[global::ProtoBuf.ProtoMember(12)]
		public bool whim_locked
		{
			// whim_locked is independent of whim_can_lock; this setter does not consult it.
			get => __pbn__whim_locked ?? default;
			set
			{
				if (this.whim_locked != value)
				{
					this.__pbn__whim_locked = value;
					IsChanged = true;
					OnPropertyChanged(nameof(whim_locked));
				}
			}
		}
		public bool ShouldSerializewhim_locked() => __pbn__whim_locked != null;
		public void Resetwhim_locked() => __pbn__whim_locked = null;

		/// <summary>
		/// Wire values are the explicit numbers. UNDEFINED = 0 is what an unset field reads as, so
		/// from a fresh instance assigning UNDEFINED stores nothing.
		/// </summary>
		[global::ProtoBuf.ProtoContract()]
		public enum WhimType
		{
			UNDEFINED = 0,
			LONG_TERM = 1,
			SHORT_TERM = 2,
			REACTIONARY = 3,
			CONFRONTATION = 4,

		}
		private WhimType? __pbn__whim_type;
		[global::ProtoBuf.ProtoMember(13)]
		[global::System.ComponentModel.DefaultValue(WhimType.UNDEFINED)]
		public WhimType whim_type
		{
			get => __pbn__whim_type ?? WhimType.UNDEFINED;
			set
			{
				if (this.whim_type != value)
				{
					this.__pbn__whim_type = value;
					IsChanged = true;
					OnPropertyChanged(nameof(whim_type));
				}
			}
		}
		public bool ShouldSerializewhim_type() => __pbn__whim_type != null;
		public void Resetwhim_type() => __pbn__whim_type = null;

		private WhimType? __pbn__slot_whim_type;
		/// <summary>
		/// Same enum as whim_type but a separate field 14, with its own presence and its own
		/// notification.
		/// </summary>
		[global::ProtoBuf.ProtoMember(14)]
		[global::System.ComponentModel.DefaultValue(WhimType.UNDEFINED)]
		public WhimType slot_whim_type
		{
			get => __pbn__slot_whim_type ?? WhimType.UNDEFINED;
			set
			{
				if (this.slot_whim_type != value)
				{
					this.__pbn__slot_whim_type = value;
					IsChanged = true;
					OnPropertyChanged(nameof(slot_whim_type));
				}
			}
		}
		public bool ShouldSerializeslot_whim_type() => __pbn__slot_whim_type != null;
		public void Resetslot_whim_type() => __pbn__slot_whim_type = null;

		private LocalizedString _whim_fluff_text;
		[global::ProtoBuf.ProtoMember(15)]
		public LocalizedString whim_fluff_text
		{
			get => _whim_fluff_text;
			set
			{
				if (object.Equals(_whim_fluff_text, value))
					return;
				_whim_fluff_text = value;
				IsChanged = true;
				OnPropertyChanged(nameof(whim_fluff_text));
			}
		}

		private bool? __pbn__whim_can_lock;
		[global::ProtoBuf.ProtoMember(16)]
		public bool whim_can_lock
		{
			get => __pbn__whim_can_lock ?? default;
			set
			{
				if (this.whim_can_lock != value)
				{
					this.__pbn__whim_can_lock = value;
					IsChanged = true;
					OnPropertyChanged(nameof(whim_can_lock));
				}
			}
		}
		public bool ShouldSerializewhim_can_lock() => __pbn__whim_can_lock != null;
		public void Resetwhim_can_lock() => __pbn__whim_can_lock = null;

		private ResourceKey _whim_audio_sting_on_complete;
		/// <summary>
		/// Same null-as-absent rule as the other reference members; a new key replaces the old one
		/// only when object.Equals reports a difference.
		/// </summary>
		[global::ProtoBuf.ProtoMember(17)]
		public ResourceKey whim_audio_sting_on_complete
		{
			get => _whim_audio_sting_on_complete;
			set
			{
				if (object.Equals(_whim_audio_sting_on_complete, value))
					return;
				_whim_audio_sting_on_complete = value;
				IsChanged = true;
				OnPropertyChanged(nameof(whim_audio_sting_on_complete));
			}
		}
	}

	/// <summary>
	/// whim_goals has no setter, so its list instance is fixed for the object's lifetime and its
	/// contents change only through the list's own methods. Adding or removing goals neither sets
	/// IsChanged nor raises OnPropertyChanged, and edits inside a WhimGoal flag only that goal.
	/// </summary>
	[ProtoContract()]
	public class SetCurrentWhims : ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		/// <summary>Gets the whim_goals property</summary>
		[global::ProtoBuf.ProtoMember(1)]
		public List<WhimGoal> whim_goals { get; } = new List<WhimGoal>();

	}

	/// <summary>
	/// Carries only a whim id and follows the unset-versus-zero rule of WhimGoal's field 1. On a
	/// fresh instance, assigning id 0 stores nothing, so field 1 is not written.
	/// </summary>
	[ProtoContract()]
	public class SetWhimComplete : ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private ulong? __pbn__whim_guid64;
		[global::ProtoBuf.ProtoMember(1)]
		public ulong whim_guid64
		{
			get => __pbn__whim_guid64 ?? default;
			set
			{
				if (this.whim_guid64 != value)
				{
					this.__pbn__whim_guid64 = value;
					IsChanged = true;
					OnPropertyChanged(nameof(whim_guid64));
				}
			}
		}
		public bool ShouldSerializewhim_guid64() => __pbn__whim_guid64 != null;
		public void Resetwhim_guid64() => __pbn__whim_guid64 = null;

	}

	[ProtoContract()]
	public class SetWhimBucks : ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		/// <summary>
		/// The setter only replaces the amount; no arithmetic or range check happens here.
		/// </summary>
		private ulong? __pbn__whim_bucks;
		[global::ProtoBuf.ProtoMember(1)]
		public ulong whim_bucks
		{
			get => __pbn__whim_bucks ?? default;
			set
			{
				if (this.whim_bucks != value)
				{
					this.__pbn__whim_bucks = value;
					IsChanged = true;
					OnPropertyChanged(nameof(whim_bucks));
				}
			}
		}
		public bool ShouldSerializewhim_bucks() => __pbn__whim_bucks != null;
		public void Resetwhim_bucks() => __pbn__whim_bucks = null;

		/// <summary>
		/// LOAD = 0 is the value an unset reason reads as.
		/// </summary>
		[global::ProtoBuf.ProtoContract()]
		public enum WhimBuckReason
		{
			LOAD = 0,
			ASPIRATION = 1,
			WHIM = 2,
			COMMAND = 3,
			PURCHASED_REWARD = 4,

		}
		private WhimBuckReason? __pbn__reason;
		[global::ProtoBuf.ProtoMember(2)]
		[global::System.ComponentModel.DefaultValue(WhimBuckReason.LOAD)]
		public WhimBuckReason reason
		{
			get => __pbn__reason ?? WhimBuckReason.LOAD;
			set
			{
				// new SetWhimBucks { reason = WhimBuckReason.LOAD } leaves the field null because
				// the getter already returns LOAD, so field 2 is not written. Assigning WHIM
				// stores 2 and flags the change.
				if (this.reason != value)
				{
					this.__pbn__reason = value;
					IsChanged = true;
					OnPropertyChanged(nameof(reason));
				}
			}
		}
		public bool ShouldSerializereason() => __pbn__reason != null;
		public void Resetreason() => __pbn__reason = null;
	}

	/// <summary>
	/// Three independent id arrays. Nothing here relates trait_ids to traits_to_add or
	/// traits_to_remove, and the same id may appear in more than one of them.
	/// </summary>
	[ProtoContract()]
	public class SetTraits : ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private ulong[] _trait_ids;
		/// <summary>
		/// With no DataFormat each ulong is written as a varint, so small ids take fewer bytes than
		/// in the FixedSize arrays further down.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public ulong[] trait_ids
		{
			get => _trait_ids;
			set
			{
				// object.Equals on arrays compares references. A new array with identical contents
				// counts as a change and notifies, while editing an element of the current array
				// in place does neither.
				if (object.Equals(_trait_ids, value))
					return;
				_trait_ids = value;
				IsChanged = true;
				OnPropertyChanged(nameof(trait_ids));
			}
		}

		private ulong[] _traits_to_add;
		[global::ProtoBuf.ProtoMember(2)]
		public ulong[] traits_to_add
		{
			get => _traits_to_add;
			set
			{
				if (object.Equals(_traits_to_add, value))
					return;
				_traits_to_add = value;
				IsChanged = true;
				OnPropertyChanged(nameof(traits_to_add));
			}
		}

		private ulong[] _traits_to_remove;
		[global::ProtoBuf.ProtoMember(3)]
		public ulong[] traits_to_remove
		{
			get => _traits_to_remove;
			set
			{
				if (object.Equals(_traits_to_remove, value))
					return;
				_traits_to_remove = value;
				IsChanged = true;
				OnPropertyChanged(nameof(traits_to_remove));
			}
		}

	}

	[ProtoContract()]
	public class ChangeSimAge : ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private uint _age;
		/// <summary>
		/// IsRequired makes protobuf-net write field 1 even when age is 0, so unlike the optional
		/// fields above, a zero age is always sent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public uint age
		{
			get => _age;
			set
			{
				// Plain equality on a non-nullable field: a new instance already holds 0, so
				// assigning 0 raises nothing, yet that 0 is still written because the field is
				// required.
				if (_age == value)
					return;
				_age = value;
				IsChanged = true;
				OnPropertyChanged(nameof(age));
			}
		}

	}

	[ProtoContract()]
	public class SetAccountId : ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private ulong _account_id;
		/// <summary>
		/// Fixed size plus required means field 1 always takes a tag and eight bytes, even when
		/// account_id is 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize, IsRequired = true)]
		public ulong account_id
		{
			get => _account_id;
			set
			{
				if (_account_id == value)
					return;
				_account_id = value;
				IsChanged = true;
				OnPropertyChanged(nameof(account_id));
			}
		}

	}

	[ProtoContract()]
	public class SetIsNpc : ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private bool _is_npc;
		/// <summary>
		/// Required bool: false on a new instance is written as-is, and assigning false there
		/// triggers no notification.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public bool is_npc
		{
			get => _is_npc;
			set
			{
				if (_is_npc == value)
					return;
				_is_npc = value;
				IsChanged = true;
				OnPropertyChanged(nameof(is_npc));
			}
		}

	}

	[ProtoContract()]
	public class SetPlayerProtectedStatus : ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private bool _is_player_protected;
		/// <summary>
		/// Same required-bool rule as is_npc; the flag is always present on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public bool is_player_protected
		{
			get => _is_player_protected;
			set
			{
				if (_is_player_protected == value)
					return;
				_is_player_protected = value;
				IsChanged = true;
				OnPropertyChanged(nameof(is_player_protected));
			}
		}

	}

	[ProtoContract()]
	public class SetPlayedStatus : ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private bool _is_played;
		/// <summary>
		/// Same required-bool rule; setting true and then false again notifies twice and leaves
		/// IsChanged true.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public bool is_played
		{
			get => _is_played;
			set
			{
				if (_is_played == value)
					return;
				_is_played = value;
				IsChanged = true;
				OnPropertyChanged(nameof(is_played));
			}
		}

	}

	[ProtoContract()]
	public class SetHouseholdName : ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private string _name;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public string name
		{
			get => _name;
			set
			{
				// Ordinal comparison, so "Abc" to "abc" counts as a change while null to null does
				// not. Assigning null after a name stores null.
				if (string.Equals(_name, value, StringComparison.Ordinal))
					return;
				_name = value;
				IsChanged = true;
				OnPropertyChanged(nameof(name));
			}
		}

	}

	[ProtoContract()]
	public class SetHouseholdDescription : ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private string _description;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public string description
		{
			get => _description;
			set
			{
				// Same ordinal rule as SetHouseholdName.name; whitespace or case differences count
				// as changes.
				if (string.Equals(_description, value, StringComparison.Ordinal))
					return;
				_description = value;
				IsChanged = true;
				OnPropertyChanged(nameof(description));
			}
		}

	}

	[ProtoContract()]
	public class SetHouseholdHidden : ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private bool _hidden;
		/// <summary>
		/// Required bool, so both true and false are always written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public bool hidden
		{
			get => _hidden;
			set
			{
				if (_hidden == value)
					return;
				_hidden = value;
				IsChanged = true;
				OnPropertyChanged(nameof(hidden));
			}
		}

	}

	[ProtoContract()]
	public class SetHouseholdHomeZoneId : ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private ulong _home_zone_id;
		/// <summary>
		/// Required and fixed size: an id of 0 still costs a tag plus eight bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize, IsRequired = true)]
		public ulong home_zone_id
		{
			get => _home_zone_id;
			set
			{
				if (_home_zone_id == value)
					return;
				_home_zone_id = value;
				IsChanged = true;
				OnPropertyChanged(nameof(home_zone_id));
			}
		}

	}

	[ProtoContract()]
	public class SetHouseholdSims : ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private ulong[] _sim_ids;
		/// <summary>
		/// Each id takes eight bytes, so an array of 3 ids carries 24 value bytes before tags.
		/// Reference comparison applies as in SetTraits.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong[] sim_ids
		{
			get => _sim_ids;
			set
			{
				if (object.Equals(_sim_ids, value))
					return;
				_sim_ids = value;
				IsChanged = true;
				OnPropertyChanged(nameof(sim_ids));
			}
		}

	}

	[ProtoContract()]
	public class SetRelatedObjects : ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private ulong[] _related_object_ids;
		/// <summary>
		/// Fixed-size array with the same reference-equality rule as SetTraits: in-place edits go
		/// unnoticed.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong[] related_object_ids
		{
			get => _related_object_ids;
			set
			{
				if (object.Equals(_related_object_ids, value))
					return;
				_related_object_ids = value;
				IsChanged = true;
				OnPropertyChanged(nameof(related_object_ids));
			}
		}

		private ulong? __pbn__target_sim_id;
		[global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong target_sim_id
		{
			// Optional fixed-size id. An unset value reads as 0, and assigning 0 from that state
			// leaves field 2 unwritten.
			get => __pbn__target_sim_id ?? default;
			set
			{
				if (this.target_sim_id != value)
				{
					this.__pbn__target_sim_id = value;
					IsChanged = true;
					OnPropertyChanged(nameof(target_sim_id));
				}
			}
		}
		public bool ShouldSerializetarget_sim_id() => __pbn__target_sim_id != null;
		public void Resettarget_sim_id() => __pbn__target_sim_id = null;

	}

	/// <summary>
	/// outfits is a fixed list like whim_goals. Its contents change without setting IsChanged or
	/// raising OnPropertyChanged.
	/// </summary>
	[ProtoContract()]
	public class PreloadSimOutfit : ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[global::ProtoBuf.ProtoMember(1)]
		public List<OutfitTypeAndIndex> outfits { get; } = new List<OutfitTypeAndIndex>();
	}
}
