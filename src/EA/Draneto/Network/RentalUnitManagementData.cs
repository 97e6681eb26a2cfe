/*
 * Protobuf message for managing a rental unit. It holds a required fixed-width zone id, flags for
 * the application process and tenant view, a house description id, nested business-data and
 * potential-tenant messages, the remaining lease and an owner household id. Optional scalars use
 * nullable fields with ShouldSerialize and Reset, while the nested messages use null as unset.
 * Every setter marks IsChanged and notifies only when the value differs.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System;
using System.ComponentModel;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class RentalUnitManagementData : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong __pbn__zone_id;

		private bool? __pbn__is_application_process;

		private ulong? __pbn__house_description_id;

		private bool? __pbn__is_tenant_view;

		private RentalUnitBusinessDataUpdate __pbn__business_data_update;

		private PotentialTenantApplicationHouseholds __pbn__potential_tenants;

		private uint? __pbn__remaining_lease;

		private ulong? __pbn__npc_property_owner_household_id;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// A plain field with IsRequired, so zone_id is always written, 0 included, and cannot be
		/// reset to unset.
		/// </summary>
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.FixedSize)]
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

		/// <summary>
		/// DefaultValue(false) matches what the getter returns for an unset flag.
		/// </summary>
		[DefaultValue(false)]
		[ProtoMember(2)]
		public bool is_application_process
		{
			get
			{
				return __pbn__is_application_process.GetValueOrDefault();
			}
			set
			{
				// The comparison goes through the getter. On a fresh message, assigning false
				// stores nothing. Assigning true and then false leaves an explicit false that is
				// serialized.
				if (is_application_process != value)
				{
					__pbn__is_application_process = value;
					base.IsChanged = true;
					OnPropertyChanged("is_application_process");
				}
			}
		}

		public bool ShouldSerializeis_application_process()
		{
			return __pbn__is_application_process.HasValue;
		}

		public void Resetis_application_process()
		{
			__pbn__is_application_process = null;
		}

		/// <summary>
		/// Uses fixed eight-byte encoding like zone_id, while remaining_lease and
		/// npc_property_owner_household_id below use the default varint form.
		/// </summary>
		[ProtoMember(3, DataFormat = DataFormat.FixedSize)]
		public ulong house_description_id
		{
			get
			{
				return __pbn__house_description_id.GetValueOrDefault();
			}
			set
			{
				if (house_description_id != value)
				{
					__pbn__house_description_id = value;
					base.IsChanged = true;
					OnPropertyChanged("house_description_id");
				}
			}
		}

		public bool ShouldSerializehouse_description_id()
		{
			return __pbn__house_description_id.HasValue;
		}

		public void Resethouse_description_id()
		{
			__pbn__house_description_id = null;
		}

		[DefaultValue(false)]
		[ProtoMember(4)]
		public bool is_tenant_view
		{
			get
			{
				return __pbn__is_tenant_view.GetValueOrDefault();
			}
			set
			{
				if (is_tenant_view != value)
				{
					__pbn__is_tenant_view = value;
					base.IsChanged = true;
					OnPropertyChanged("is_tenant_view");
				}
			}
		}

		public bool ShouldSerializeis_tenant_view()
		{
			return __pbn__is_tenant_view.HasValue;
		}

		public void Resetis_tenant_view()
		{
			__pbn__is_tenant_view = null;
		}

		[ProtoMember(5)]
		public RentalUnitBusinessDataUpdate business_data_update
		{
			get
			{
				return __pbn__business_data_update;
			}
			set
			{
				// object.Equals calls the nested type's Equals when both values are non-null. If
				// that type keeps reference equality, a different instance with equal contents
				// still counts as a change. Edits made inside the current instance raise nothing
				// here.
				if (!object.Equals(__pbn__business_data_update, value))
				{
					__pbn__business_data_update = value;
					base.IsChanged = true;
					OnPropertyChanged("business_data_update");
				}
			}
		}

		[ProtoMember(6)]
		public PotentialTenantApplicationHouseholds potential_tenants
		{
			get
			{
				return __pbn__potential_tenants;
			}
			set
			{
				// Follows the same rule as business_data_update; assigning null clears the nested
				// message.
				if (!object.Equals(__pbn__potential_tenants, value))
				{
					__pbn__potential_tenants = value;
					base.IsChanged = true;
					OnPropertyChanged("potential_tenants");
				}
			}
		}

		[ProtoMember(7)]
		public uint remaining_lease
		{
			get
			{
				return __pbn__remaining_lease.GetValueOrDefault();
			}
			set
			{
				if (remaining_lease != value)
				{
					__pbn__remaining_lease = value;
					base.IsChanged = true;
					OnPropertyChanged("remaining_lease");
				}
			}
		}

		public bool ShouldSerializeremaining_lease()
		{
			return __pbn__remaining_lease.HasValue;
		}

		/// <summary>
		/// Reset bypasses IsChanged and notifications, so bound views are not told that the lease
		/// went back to 0.
		/// </summary>
		public void Resetremaining_lease()
		{
			__pbn__remaining_lease = null;
		}

		[ProtoMember(8)]
		public ulong npc_property_owner_household_id
		{
			get
			{
				return __pbn__npc_property_owner_household_id.GetValueOrDefault();
			}
			set
			{
				if (npc_property_owner_household_id != value)
				{
					__pbn__npc_property_owner_household_id = value;
					base.IsChanged = true;
					OnPropertyChanged("npc_property_owner_household_id");
				}
			}
		}

		public bool ShouldSerializenpc_property_owner_household_id()
		{
			return __pbn__npc_property_owner_household_id.HasValue;
		}

		public void Resetnpc_property_owner_household_id()
		{
			__pbn__npc_property_owner_household_id = null;
		}
	}
}
