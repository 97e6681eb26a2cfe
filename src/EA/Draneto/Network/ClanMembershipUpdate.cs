/*
 * Protobuf message giving a clan id and whether membership is added or removed, with change
 * tracking through ViewModelBase. Each field keeps a nullable backing value, so an unset field can
 * be told from zero. Setters flag IsChanged and notify only on a real change. The ShouldSerialize
 * and Reset pairs let protobuf-net skip or clear unset fields.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.ComponentModel;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class ClanMembershipUpdate : ViewModelBase, IExtensible
	{
		[ProtoContract]
		public enum ClanMembershipUpdateType
		{
			ADD = 0,
			REMOVE = 1
		}

		private IExtension __pbn__extensionData;

		private ulong? __pbn__clan_id;

		private ClanMembershipUpdateType? __pbn__update_type;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public ulong clan_id
		{
			get
			{
				return __pbn__clan_id.GetValueOrDefault();
			}
			set
			{
				// The setter compares with the getter, which maps unset to 0. Assigning 0 to a
				// fresh message therefore leaves the field null and unserialized.
				if (clan_id != value)
				{
					__pbn__clan_id = value;
					base.IsChanged = true;
					OnPropertyChanged("clan_id");
				}
			}
		}

		public bool ShouldSerializeclan_id()
		{
			return __pbn__clan_id.HasValue;
		}

		public void Resetclan_id()
		{
			__pbn__clan_id = null;
		}

		[DefaultValue(ClanMembershipUpdateType.ADD)]
		[ProtoMember(2)]
		public ClanMembershipUpdateType update_type
		{
			get
			{
				// Unset reads as ADD, value 0, so assigning ADD to a fresh message stores nothing.
				return __pbn__update_type.GetValueOrDefault();
			}
			set
			{
				if (update_type != value)
				{
					__pbn__update_type = value;
					base.IsChanged = true;
					OnPropertyChanged("update_type");
				}
			}
		}

		public bool ShouldSerializeupdate_type()
		{
			return __pbn__update_type.HasValue;
		}

		public void Resetupdate_type()
		{
			__pbn__update_type = null;
		}
	}
}
