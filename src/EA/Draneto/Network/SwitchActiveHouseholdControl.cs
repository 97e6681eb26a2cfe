/*
 * Protobuf message naming a sim, a zone and a household, plus an optional household name, with
 * change tracking. The three ids are required plain fields, so they are always serialized and have
 * no Reset. Only the name can be left unset.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System;
using System.ComponentModel;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class SwitchActiveHouseholdControl : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong __pbn__sim_id;

		private ulong __pbn__zone_id;

		private ulong __pbn__household_id;

		private string __pbn__household_name;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1, IsRequired = true)]
		public ulong sim_id
		{
			get
			{
				return __pbn__sim_id;
			}
			set
			{
				if (__pbn__sim_id != value)
				{
					__pbn__sim_id = value;
					base.IsChanged = true;
					OnPropertyChanged("sim_id");
				}
			}
		}

		/// <summary>
		/// Only zone_id uses FixedSize; sim_id and household_id go out as varints.
		/// </summary>
		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public ulong zone_id
		{
			get
			{
				return __pbn__zone_id;
			}
			set
			{
				if (__pbn__zone_id != value)
				{
					__pbn__zone_id = value;
					base.IsChanged = true;
					OnPropertyChanged("zone_id");
				}
			}
		}

		[ProtoMember(3, IsRequired = true)]
		public ulong household_id
		{
			get
			{
				return __pbn__household_id;
			}
			set
			{
				if (__pbn__household_id != value)
				{
					__pbn__household_id = value;
					base.IsChanged = true;
					OnPropertyChanged("household_id");
				}
			}
		}

		[DefaultValue("")]
		[ProtoMember(4)]
		public string household_name
		{
			get
			{
				return __pbn__household_name ?? "";
			}
			set
			{
				// An ordinal check on the raw field. Assigning "" to an unset name stores it and
				// turns ShouldSerializehousehold_name true, though the getter reads "" either way.
				if (!string.Equals(__pbn__household_name, value, StringComparison.Ordinal))
				{
					__pbn__household_name = value;
					base.IsChanged = true;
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
	}
}
