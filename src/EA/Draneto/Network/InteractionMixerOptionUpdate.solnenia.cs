/*
 * Carries a change to an existing mixer option as a protobuf-net message and bindable view model,
 * with fewer fields than InteractionMixerOptionAdd and its own member numbers. mixer_id and state
 * are required and always written. The four other members sit in nullable fields, so an unset
 * value is left off the wire, and their ShouldSerialize and Reset methods are found by name. Each
 * setter records a value only if it differs from the current getter result, then sets IsChanged
 * and raises a notification.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class InteractionMixerOptionUpdate : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private uint _MixerId;

		private MixerStateTypes _State;

		private ulong? __pbn__interaction_id;

		private ulong? __pbn__mixer_target;

		private bool? __pbn__target_is_social_group;

		private float? __pbn__success_chance;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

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

		[ProtoMember(3)]
		public ulong interaction_id
		{
			get
			{
				return __pbn__interaction_id.GetValueOrDefault();
			}
			set
			{
				// Compares against the getter, which gives 0 for an unset field, so setting 0 on a
				// fresh update leaves the field null and it is not sent.
				if (interaction_id != value)
				{
					__pbn__interaction_id = value;
					IsChanged = true;
					OnPropertyChanged("interaction_id");
				}
			}
		}

		public bool ShouldSerializeinteraction_id()
		{
			return __pbn__interaction_id.HasValue;
		}

		/// <summary>
		/// Returns the member to unset silently: IsChanged keeps its value and no notification is
		/// raised.
		/// </summary>
		public void Resetinteraction_id()
		{
			__pbn__interaction_id = null;
		}

		[ProtoMember(6)]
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

		[ProtoMember(7)]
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

		/// <summary>
		/// The success chance is member 8 here but member 16 in InteractionMixerOptionAdd; each
		/// message keeps its own numbering.
		/// </summary>
		[ProtoMember(8)]
		public float success_chance
		{
			get
			{
				return __pbn__success_chance.GetValueOrDefault();
			}
			set
			{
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
	}
}
