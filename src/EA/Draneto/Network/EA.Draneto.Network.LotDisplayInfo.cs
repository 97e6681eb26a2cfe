/*
 * Display data for a lot as a protobuf message: two optional names, plus lists of icon infos and
 * localized lot challenges. Unset names read as empty strings. The lists are created once and
 * exposed get-only, so deserialization and callers fill them in place. Changing their contents
 * neither sets IsChanged nor raises a property change.
 */
using System.Collections.Generic;
using System.ComponentModel;
using SolneNia.ViewModels;
using ProtoBuf;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class LotDisplayInfo : ViewModelBase, IExtensible
	{
		private string __pbn__lot_name;

		private string __pbn__household_name;

		[ProtoMember(1)]
		[DefaultValue("")]
		public string lot_name
		{
			get
			{
				return __pbn__lot_name ?? "";
			}
			set
			{
				// Compares the raw field, not the getter, so assigning "" to an unset name stores
				// "", raises a change and makes ShouldSerializelot_name true.
				if (!string.Equals(__pbn__lot_name, value, System.StringComparison.Ordinal))
				{
					__pbn__lot_name = value;
    				IsChanged = true;
					OnPropertyChanged("lot_name");
				}
			}
		}

		public bool ShouldSerializelot_name()
		{
			return __pbn__lot_name != null;
		}

		public void Resetlot_name()
		{
			__pbn__lot_name = null;
		}

		[ProtoMember(2)]
		[DefaultValue("")]
		public string household_name
		{
			get
			{
				return __pbn__household_name ?? "";
			}
			set
			{
				if (!string.Equals(__pbn__household_name, value, System.StringComparison.Ordinal))
				{
					__pbn__household_name = value;
    				IsChanged = true;
					OnPropertyChanged("household_name");
				}
			}
		}

		public bool ShouldSerializehousehold_name()
		{
			return __pbn__household_name != null;
		}

		public void Resethousehold_name()
		{
			__pbn__household_name = null;
		}

		[ProtoMember(3)]
		public List<IconInfo> icon_infos { get; } = new List<IconInfo>();

		[ProtoMember(4)]
		public List<LocalizedString> lot_challenges { get; } = new List<LocalizedString>();
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}
}
