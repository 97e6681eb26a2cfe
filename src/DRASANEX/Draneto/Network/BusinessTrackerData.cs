/*
 * Tracks one household's business of a given type as a protobuf-net message, holding its manager
 * records, slot records and a few tuning values. Ids are fixed eight-byte fields, counts and
 * multipliers are optional scalars that read as zero when unset, and the two lists are fixed
 * instances that the serializer fills.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using SolneNia;
using SolneNia.ViewModels;
#pragma warning disable CS1591

namespace DRASANEX.Draneto.Network
{
	[ProtoContract()]
	public class BusinessTrackerData : ViewModelBase, IExtensible
	{
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		private IExtension __pbn__extensionData;

		private ulong? __pbn__household_id;
		[ProtoMember(1, DataFormat = DataFormat.FixedSize)]
		public ulong household_id
		{
			get => __pbn__household_id ?? default(ulong);
			set { if ((household_id == value)) return; __pbn__household_id = value; IsChanged = true; OnPropertyChanged(nameof(household_id)); }
		}
		public bool ShouldSerializehousehold_id() => __pbn__household_id != null;
		public void Resethousehold_id() => __pbn__household_id = null;

		private ulong? __pbn__business_type;
		/// <summary>
		/// Both ids use FixedSize, so each costs eight bytes when present, whatever its value.
		/// </summary>
		[ProtoMember(2, DataFormat = DataFormat.FixedSize)]
		public ulong business_type
		{
			get => __pbn__business_type ?? default(ulong);
			set { if ((business_type == value)) return; __pbn__business_type = value; IsChanged = true; OnPropertyChanged(nameof(business_type)); }
		}
		public bool ShouldSerializebusiness_type() => __pbn__business_type != null;
		public void Resetbusiness_type() => __pbn__business_type = null;

		private readonly List<BusinessManagerData> __pbn__business_manager_data = new List<BusinessManagerData>();
		/// <summary>
		/// Holds BusinessManagerData entries, each keyed by its zone_id; the list itself does not
		/// reject two entries for the same zone.
		/// </summary>
		[ProtoMember(3)]
		public List<BusinessManagerData> business_manager_data => __pbn__business_manager_data;

		private float? __pbn__additional_markup_multiplier;
		/// <summary>
		/// An unset multiplier reads as 0 rather than 1;
		/// ShouldSerializeadditional_markup_multiplier distinguishes unset from an explicit 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4)]
		public float additional_markup_multiplier
		{
			get => __pbn__additional_markup_multiplier ?? default(float);
			set { if ((additional_markup_multiplier == value)) return; __pbn__additional_markup_multiplier = value; IsChanged = true; OnPropertyChanged(nameof(additional_markup_multiplier)); }
		}
		public bool ShouldSerializeadditional_markup_multiplier() => __pbn__additional_markup_multiplier != null;
		public void Resetadditional_markup_multiplier() => __pbn__additional_markup_multiplier = null;

		private float? __pbn__additional_customer_count;
		/// <summary>
		/// A count stored as a float, so it can hold fractions such as 0.5; the setter compares
		/// floats exactly.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5)]
		public float additional_customer_count
		{
			get => __pbn__additional_customer_count ?? default(float);
			set { if ((additional_customer_count == value)) return; __pbn__additional_customer_count = value; IsChanged = true; OnPropertyChanged(nameof(additional_customer_count)); }
		}
		public bool ShouldSerializeadditional_customer_count() => __pbn__additional_customer_count != null;
		public void Resetadditional_customer_count() => __pbn__additional_customer_count = null;

		private readonly List<AdditionalEmployeeSlotData> __pbn__additional_employee_slot_data = new List<AdditionalEmployeeSlotData>();
		/// <summary>
		/// Entries are AdditionalEmployeeSlotData messages, each pairing an employee type with a
		/// slot count; duplicate types are kept as written.
		/// </summary>
		[ProtoMember(6)]
		public List<AdditionalEmployeeSlotData> additional_employee_slot_data => __pbn__additional_employee_slot_data;

		private uint? __pbn__rental_unit_payout_cache;
		[global::ProtoBuf.ProtoMember(7)]
		public uint rental_unit_payout_cache
		{
			get => __pbn__rental_unit_payout_cache ?? default(uint);
			// Going from 5 back to 0 stores 0 and keeps the field on the wire; only
			// Resetrental_unit_payout_cache removes it.
			set { if ((rental_unit_payout_cache == value)) return; __pbn__rental_unit_payout_cache = value; IsChanged = true; OnPropertyChanged(nameof(rental_unit_payout_cache)); }
		}
		public bool ShouldSerializerental_unit_payout_cache() => __pbn__rental_unit_payout_cache != null;
		public void Resetrental_unit_payout_cache() => __pbn__rental_unit_payout_cache = null;

	}
}
