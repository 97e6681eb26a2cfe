/*
 * Protobuf message with a repeated list of clan leaders and a numeric alliance state, tracked for
 * change through ViewModelBase. The list is created once and exposed get-only, so deserialization
 * fills it in place.
 */
using EA.Draneto.Persistence;
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class ClanUpdate : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private uint? __pbn__clan_alliance_state;

		/// <summary>
		/// Adding or removing leaders neither sets IsChanged nor raises a notification; only the
		/// alliance state setter does.
		/// </summary>
		[ProtoMember(1)]
		public List<ClanLeaderData> clan_leaders { get; } = new List<ClanLeaderData>();

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(2)]
		public uint clan_alliance_state
		{
			get
			{
				return __pbn__clan_alliance_state.GetValueOrDefault();
			}
			set
			{
				if (clan_alliance_state != value)
				{
					__pbn__clan_alliance_state = value;
					base.IsChanged = true;
					OnPropertyChanged("clan_alliance_state");
				}
			}
		}

		public bool ShouldSerializeclan_alliance_state()
		{
			return __pbn__clan_alliance_state.HasValue;
		}

		public void Resetclan_alliance_state()
		{
			__pbn__clan_alliance_state = null;
		}
	}
}
