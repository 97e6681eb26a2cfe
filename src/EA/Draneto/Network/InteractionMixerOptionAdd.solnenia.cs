/*
 * Describes one mixer option as a protobuf-net message that is also a bindable view model. Members
 * 1 to 3 are required and always written. The rest are optional and kept in nullable backing
 * fields, so the serializer can tell an unset field from one set to zero. Each setter stores a
 * value only when it differs from what the getter returns, then sets IsChanged and raises a
 * property notification, while the Reset methods clear a field silently. Lists of this type appear
 * in InteractionMixerOptionCommands and InteractionMixerOptionsAdd.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class InteractionMixerOptionAdd : ViewModelBase, IExtensible
	{
		/// <summary>
		/// Holds wire fields this contract does not declare, so protobuf-net can keep them between
		/// a read and a later write.
		/// </summary>
		private IExtension __pbn__extensionData;

		private uint _MixerId;

		private IconInfo _Icon;

		private MixerStateTypes _State;

		/// <summary>
		/// Null means never set or reset. The getter then reports 0 and
		/// ShouldSerializeinteraction_id returns false, so the member is left off the wire.
		/// </summary>
		private ulong? __pbn__interaction_id;

		private ulong? __pbn__autonomy_pick;

		private ulong? __pbn__skill_id;

		private ulong? __pbn__mixer_target;

		private bool? __pbn__target_is_social_group;

		private uint? __pbn__insert_after_id;

		private float? __pbn__success_chance;

		private ulong? __pbn__affordance_id;

		private LocalizedString _AlternateName;

		private bool? __pbn__target_is_group;

		/// <summary>
		/// Explicit interface member through which protobuf-net reaches the extension slot; with
		/// createIfMissing false it may return null when nothing has been stored.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// IsRequired makes protobuf-net write this member even when its value is zero.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public uint mixer_id
		{
			get
			{
				return _MixerId;
			}
			set
			{
				if (_MixerId != value)
				{
					_MixerId = value;
					IsChanged = true;
					OnPropertyChanged("mixer_id");
				}
			}
		}

		[ProtoMember(2, IsRequired = true)]
		public IconInfo icon_info
		{
			get
			{
				return _Icon;
			}
			set
			{
				// object.Equals treats the same reference, or two nulls, as equal and otherwise
				// defers to the value's own Equals, so reassigning the current instance raises
				// nothing.
				if (!object.Equals(_Icon, value))
				{
					_Icon = value;
					IsChanged = true;
					OnPropertyChanged("icon_info");
				}
			}
		}

		[ProtoMember(3, IsRequired = true)]
		public MixerStateTypes state
		{
			get
			{
				return _State;
			}
			set
			{
				if (_State != value)
				{
					_State = value;
					IsChanged = true;
					OnPropertyChanged("state");
				}
			}
		}

		[ProtoMember(4)]
		public ulong interaction_id
		{
			get
			{
				return __pbn__interaction_id.GetValueOrDefault();
			}
			set
			{
				// The check uses the getter, not the nullable field. While unset the getter gives
				// 0, so assigning 0 counts as no change: the field stays null and is still not
				// serialized. Assigning 5 stores 5 and makes ShouldSerializeinteraction_id true.
				if (interaction_id != value)
				{
					__pbn__interaction_id = value;
					IsChanged = true;
					OnPropertyChanged("interaction_id");
				}
			}
		}

		/// <summary>
		/// protobuf-net finds this by naming convention and calls it to decide whether member 4 is
		/// written; each optional member below repeats the pattern.
		/// </summary>
		public bool ShouldSerializeinteraction_id()
		{
			return __pbn__interaction_id.HasValue;
		}

		/// <summary>
		/// Returns the member to unset without touching IsChanged or raising a notification, so
		/// bound views are not told of the change.
		/// </summary>
		public void Resetinteraction_id()
		{
			__pbn__interaction_id = null;
		}

		[ProtoMember(5)]
		public ulong autonomy_pick
		{
			get
			{
				return __pbn__autonomy_pick.GetValueOrDefault();
			}
			set
			{
				if (autonomy_pick != value)
				{
					__pbn__autonomy_pick = value;
					IsChanged = true;
					OnPropertyChanged("autonomy_pick");
				}
			}
		}

		public bool ShouldSerializeautonomy_pick()
		{
			return __pbn__autonomy_pick.HasValue;
		}

		public void Resetautonomy_pick()
		{
			__pbn__autonomy_pick = null;
		}

		[ProtoMember(6)]
		public ulong skill_id
		{
			get
			{
				return __pbn__skill_id.GetValueOrDefault();
			}
			set
			{
				if (skill_id != value)
				{
					__pbn__skill_id = value;
					IsChanged = true;
					OnPropertyChanged("skill_id");
				}
			}
		}

		public bool ShouldSerializeskill_id()
		{
			return __pbn__skill_id.HasValue;
		}

		public void Resetskill_id()
		{
			__pbn__skill_id = null;
		}

		[ProtoMember(12)]
		public ulong mixer_target
		{
			get
			{
				return __pbn__mixer_target.GetValueOrDefault();
			}
			set
			{
				if (mixer_target != value)
				{
					__pbn__mixer_target = value;
					IsChanged = true;
					OnPropertyChanged("mixer_target");
				}
			}
		}

		public bool ShouldSerializemixer_target()
		{
			return __pbn__mixer_target.HasValue;
		}

		public void Resetmixer_target()
		{
			__pbn__mixer_target = null;
		}

		[ProtoMember(13)]
		public bool target_is_social_group
		{
			get
			{
				return __pbn__target_is_social_group.GetValueOrDefault();
			}
			set
			{
				if (target_is_social_group != value)
				{
					__pbn__target_is_social_group = value;
					IsChanged = true;
					OnPropertyChanged("target_is_social_group");
				}
			}
		}

		public bool ShouldSerializetarget_is_social_group()
		{
			return __pbn__target_is_social_group.HasValue;
		}

		public void Resettarget_is_social_group()
		{
			__pbn__target_is_social_group = null;
		}

		[ProtoMember(14)]
		public uint insert_after_id
		{
			get
			{
				return __pbn__insert_after_id.GetValueOrDefault();
			}
			set
			{
				if (insert_after_id != value)
				{
					__pbn__insert_after_id = value;
					IsChanged = true;
					OnPropertyChanged("insert_after_id");
				}
			}
		}

		public bool ShouldSerializeinsert_after_id()
		{
			return __pbn__insert_after_id.HasValue;
		}

		public void Resetinsert_after_id()
		{
			__pbn__insert_after_id = null;
		}

		[ProtoMember(16)]
		public float success_chance
		{
			get
			{
				return __pbn__success_chance.GetValueOrDefault();
			}
			set
			{
				// NaN never equals itself, so assigning NaN always passes this check and raises a
				// notification, even when NaN is already stored.
				if (success_chance != value)
				{
					__pbn__success_chance = value;
					IsChanged = true;
					OnPropertyChanged("success_chance");
				}
			}
		}

		public bool ShouldSerializesuccess_chance()
		{
			return __pbn__success_chance.HasValue;
		}

		public void Resetsuccess_chance()
		{
			__pbn__success_chance = null;
		}

		[ProtoMember(18)]
		public ulong affordance_id
		{
			get
			{
				return __pbn__affordance_id.GetValueOrDefault();
			}
			set
			{
				if (affordance_id != value)
				{
					__pbn__affordance_id = value;
					IsChanged = true;
					OnPropertyChanged("affordance_id");
				}
			}
		}

		public bool ShouldSerializeaffordance_id()
		{
			return __pbn__affordance_id.HasValue;
		}

		public void Resetaffordance_id()
		{
			__pbn__affordance_id = null;
		}

		/// <summary>
		/// Unlike the nullable members, this reference member has no ShouldSerialize method; a null
		/// value is simply not written.
		/// </summary>
		[ProtoMember(19)]
		public LocalizedString display_name_multi_target
		{
			get
			{
				return _AlternateName;
			}
			set
			{
				if (!object.Equals(_AlternateName, value))
				{
					_AlternateName = value;
					IsChanged = true;
					OnPropertyChanged("display_name_multi_target");
				}
			}
		}

		[ProtoMember(20)]
		public bool target_is_group
		{
			get
			{
				return __pbn__target_is_group.GetValueOrDefault();
			}
			set
			{
				if (target_is_group != value)
				{
					__pbn__target_is_group = value;
					IsChanged = true;
					OnPropertyChanged("target_is_group");
				}
			}
		}

		public bool ShouldSerializetarget_is_group()
		{
			return __pbn__target_is_group.HasValue;
		}

		public void Resettarget_is_group()
		{
			__pbn__target_is_group = null;
		}
	}
}
