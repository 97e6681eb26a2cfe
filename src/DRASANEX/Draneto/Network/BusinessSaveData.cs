/*
 * Stores the saved state of a single business as a protobuf-net message: scalar counters and
 * settings, several nested save records, and three repeated lists. Scalars sit in nullable backing
 * fields, so a field never assigned is left out on write and reads back as zero or false. Each
 * setter sets IsChanged and notifies only when the visible value differs, while the lists are
 * fixed instances filled in place. BusinessFundsCategoryEntry is a nested message used as the
 * element type of one list.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using SolneNia;
using SolneNia.ViewModels;
using EA.Draneto.Network;
#pragma warning disable CS1591

namespace DRASANEX.Draneto.Network
{
	[ProtoContract()]
	public class BusinessSaveData : ViewModelBase, IExtensible
	{
		/// <summary>
		/// protobuf-net calls this to keep fields whose tag numbers this class does not declare, so
		/// they survive a read and write round trip instead of being dropped.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		private IExtension __pbn__extensionData;

		/// <summary>
		/// Null means the field was absent on read or never assigned; the getter below turns that
		/// into false.
		/// </summary>
		private bool? __pbn__is_open;
		[ProtoMember(1)]
		public bool is_open
		{
			get => __pbn__is_open ?? default(bool);
			// Assigning true to a fresh object stores true and notifies; assigning false first
			// returns early because the getter already reads false, so the field stays null.
			set { if ((is_open == value)) return; __pbn__is_open = value; IsChanged = true; OnPropertyChanged(nameof(is_open)); }
		}
		/// <summary>
		/// protobuf-net looks up ShouldSerialize methods by name before writing a member; returning
		/// false here omits tag 1 entirely.
		/// </summary>
		public bool ShouldSerializeis_open() => __pbn__is_open != null;
		/// <summary>
		/// Returning the field to null makes it read false again and drops it from the next write,
		/// without setting IsChanged or raising a notification.
		/// </summary>
		public void Resetis_open() => __pbn__is_open = null;

		private int? __pbn__funds;
		/// <summary>
		/// int uses plain varint encoding, so a negative balance such as -1 is written as ten
		/// bytes.
		/// </summary>
		[ProtoMember(2)]
		public int funds
		{
			get => __pbn__funds ?? default(int);
			set { if ((funds == value)) return; __pbn__funds = value; IsChanged = true; OnPropertyChanged(nameof(funds)); }
		}
		public bool ShouldSerializefunds() => __pbn__funds != null;
		public void Resetfunds() => __pbn__funds = null;

		private float? __pbn__markup;
		[ProtoMember(3)]
		public float markup
		{
			get => __pbn__markup ?? default(float);
			// Float equality never holds for NaN, so assigning NaN always stores it and raises a
			// notification, even when NaN is already stored.
			set { if ((markup == value)) return; __pbn__markup = value; IsChanged = true; OnPropertyChanged(nameof(markup)); }
		}
		public bool ShouldSerializemarkup() => __pbn__markup != null;
		public void Resetmarkup() => __pbn__markup = null;

		private EmployeeBusinessData __pbn__employee_payroll;
		[ProtoMember(4)]
		public EmployeeBusinessData employee_payroll
		{
			get => __pbn__employee_payroll;
			// Replacing the nested record with the same instance is a no-op, and changes made
			// inside it do not set IsChanged on this object.
			set { if ((object.Equals(__pbn__employee_payroll, value))) return; __pbn__employee_payroll = value; IsChanged = true; OnPropertyChanged(nameof(employee_payroll)); }
		}

		/// <summary>
		/// Readonly and created up front, so protobuf-net appends decoded entries to this same
		/// instance; adding or removing entries bypasses IsChanged and OnPropertyChanged.
		/// </summary>
		private readonly List<BusinessFundsCategoryEntry> __pbn__funds_category_tracker_data = new List<BusinessFundsCategoryEntry>();
		/// <summary>
		/// Tag 7 is declared before tags 5 and 6; tag numbers, not declaration order, identify
		/// fields on the wire.
		/// </summary>
		[ProtoMember(7)]
		public List<BusinessFundsCategoryEntry> funds_category_tracker_data => __pbn__funds_category_tracker_data;

		/// <summary>
		/// Written as a varint, unlike the FixedSize ids in the other messages, so small values
		/// take few bytes.
		/// </summary>
		private ulong? __pbn__open_time;
		[global::ProtoBuf.ProtoMember(5)]
		public ulong open_time
		{
			get => __pbn__open_time ?? default(ulong);
			set { if ((open_time == value)) return; __pbn__open_time = value; IsChanged = true; OnPropertyChanged(nameof(open_time)); }
		}
		public bool ShouldSerializeopen_time() => __pbn__open_time != null;
		public void Resetopen_time() => __pbn__open_time = null;

		private bool? __pbn__grand_opening;
		[global::ProtoBuf.ProtoMember(6)]
		public bool grand_opening
		{
			get => __pbn__grand_opening ?? default(bool);
			set { if ((grand_opening == value)) return; __pbn__grand_opening = value; IsChanged = true; OnPropertyChanged(nameof(grand_opening)); }
		}
		public bool ShouldSerializegrand_opening() => __pbn__grand_opening != null;
		public void Resetgrand_opening() => __pbn__grand_opening = null;

		private int? __pbn__daily_revenue;
		[global::ProtoBuf.ProtoMember(8)]
		public int daily_revenue
		{
			get => __pbn__daily_revenue ?? default(int);
			set { if ((daily_revenue == value)) return; __pbn__daily_revenue = value; IsChanged = true; OnPropertyChanged(nameof(daily_revenue)); }
		}
		public bool ShouldSerializedaily_revenue() => __pbn__daily_revenue != null;
		public void Resetdaily_revenue() => __pbn__daily_revenue = null;

		private uint? __pbn__daily_items_sold;
		[global::ProtoBuf.ProtoMember(9)]
		public uint daily_items_sold
		{
			get => __pbn__daily_items_sold ?? default(uint);
			set { if ((daily_items_sold == value)) return; __pbn__daily_items_sold = value; IsChanged = true; OnPropertyChanged(nameof(daily_items_sold)); }
		}
		public bool ShouldSerializedaily_items_sold() => __pbn__daily_items_sold != null;
		public void Resetdaily_items_sold() => __pbn__daily_items_sold = null;

		/// <summary>
		/// The lifetime counter at tag 10 and the session counter at tag 15 are set independently,
		/// and nothing here keeps them in step.
		/// </summary>
		private uint? __pbn__lifetime_customers_served;
		[global::ProtoBuf.ProtoMember(10)]
		public uint lifetime_customers_served
		{
			get => __pbn__lifetime_customers_served ?? default(uint);
			set { if ((lifetime_customers_served == value)) return; __pbn__lifetime_customers_served = value; IsChanged = true; OnPropertyChanged(nameof(lifetime_customers_served)); }
		}
		public bool ShouldSerializelifetime_customers_served() => __pbn__lifetime_customers_served != null;
		public void Resetlifetime_customers_served() => __pbn__lifetime_customers_served = null;

		/// <summary>
		/// Nested records such as this have no ShouldSerialize method; a null reference is simply
		/// not written.
		/// </summary>
		private RestaurantSaveData __pbn__restaurant_save_data;
		[global::ProtoBuf.ProtoMember(11)]
		public RestaurantSaveData restaurant_save_data
		{
			get => __pbn__restaurant_save_data;
			set { if ((object.Equals(__pbn__restaurant_save_data, value))) return; __pbn__restaurant_save_data = value; IsChanged = true; OnPropertyChanged(nameof(restaurant_save_data)); }
		}

		private float? __pbn__star_rating_value;
		[global::ProtoBuf.ProtoMember(12)]
		public float star_rating_value
		{
			get => __pbn__star_rating_value ?? default(float);
			set { if ((star_rating_value == value)) return; __pbn__star_rating_value = value; IsChanged = true; OnPropertyChanged(nameof(star_rating_value)); }
		}
		public bool ShouldSerializestar_rating_value() => __pbn__star_rating_value != null;
		public void Resetstar_rating_value() => __pbn__star_rating_value = null;

		/// <summary>
		/// Each element is written as its own length-delimited record under tag 13, and an empty
		/// list writes nothing.
		/// </summary>
		private readonly List<BusinessBuffBucketTotal> __pbn__buff_bucket_totals = new List<BusinessBuffBucketTotal>();
		[global::ProtoBuf.ProtoMember(13)]
		public List<BusinessBuffBucketTotal> buff_bucket_totals => __pbn__buff_bucket_totals;

		/// <summary>
		/// The list reference never changes, so code observing customer_data gets no property
		/// notification when entries are added.
		/// </summary>
		private readonly List<CustomerBusinessData> __pbn__customer_data = new List<CustomerBusinessData>();
		[global::ProtoBuf.ProtoMember(14)]
		public List<CustomerBusinessData> customer_data => __pbn__customer_data;

		private uint? __pbn__session_customers_served;
		[global::ProtoBuf.ProtoMember(15)]
		public uint session_customers_served
		{
			get => __pbn__session_customers_served ?? default(uint);
			set { if ((session_customers_served == value)) return; __pbn__session_customers_served = value; IsChanged = true; OnPropertyChanged(nameof(session_customers_served)); }
		}
		public bool ShouldSerializesession_customers_served() => __pbn__session_customers_served != null;
		public void Resetsession_customers_served() => __pbn__session_customers_served = null;

		/// <summary>
		/// Tags go from 15 to 17; a tag 16 arriving on the wire is kept by the extension object
		/// rather than mapped to a property.
		/// </summary>
		private ulong? __pbn__last_off_lot_update;
		[global::ProtoBuf.ProtoMember(17)]
		public ulong last_off_lot_update
		{
			get => __pbn__last_off_lot_update ?? default(ulong);
			set { if ((last_off_lot_update == value)) return; __pbn__last_off_lot_update = value; IsChanged = true; OnPropertyChanged(nameof(last_off_lot_update)); }
		}
		public bool ShouldSerializelast_off_lot_update() => __pbn__last_off_lot_update != null;
		public void Resetlast_off_lot_update() => __pbn__last_off_lot_update = null;

		/// <summary>
		/// Held apart from the buff_bucket_totals list; nothing here ties this number to how many
		/// entries that list has.
		/// </summary>
		private uint? __pbn__buff_bucket_size;
		[global::ProtoBuf.ProtoMember(18)]
		public uint buff_bucket_size
		{
			get => __pbn__buff_bucket_size ?? default(uint);
			set { if ((buff_bucket_size == value)) return; __pbn__buff_bucket_size = value; IsChanged = true; OnPropertyChanged(nameof(buff_bucket_size)); }
		}
		public bool ShouldSerializebuff_bucket_size() => __pbn__buff_bucket_size != null;
		public void Resetbuff_bucket_size() => __pbn__buff_bucket_size = null;

		/// <summary>
		/// vet_clinic_save_data, rental_unit_save_data and restaurant_save_data are independent
		/// references, and the class allows several to be non-null at once.
		/// </summary>
		private VetClinicSaveData __pbn__vet_clinic_save_data;
		[global::ProtoBuf.ProtoMember(19)]
		public VetClinicSaveData vet_clinic_save_data
		{
			get => __pbn__vet_clinic_save_data;
			set { if ((object.Equals(__pbn__vet_clinic_save_data, value))) return; __pbn__vet_clinic_save_data = value; IsChanged = true; OnPropertyChanged(nameof(vet_clinic_save_data)); }
		}

		private RentalUnitSaveData __pbn__rental_unit_save_data;
		[global::ProtoBuf.ProtoMember(20)]
		public RentalUnitSaveData rental_unit_save_data
		{
			get => __pbn__rental_unit_save_data;
			set { if ((object.Equals(__pbn__rental_unit_save_data, value))) return; __pbn__rental_unit_save_data = value; IsChanged = true; OnPropertyChanged(nameof(rental_unit_save_data)); }
		}

		/// <summary>
		/// One element of funds_category_tracker_data, pairing a category number with a signed
		/// amount, with its own extension object and change tracking.
		/// </summary>
		[ProtoContract()]
		public class BusinessFundsCategoryEntry : ViewModelBase, IExtensible
		{
			IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
			private IExtension __pbn__extensionData;

			private uint? __pbn__funds_category;
			[ProtoMember(1)]
			public uint funds_category
			{
				get => __pbn__funds_category ?? default(uint);
				// Each entry raises its own notification; the owning BusinessSaveData is not told
				// when an entry's category or amount changes.
				set { if ((funds_category == value)) return; __pbn__funds_category = value; IsChanged = true; OnPropertyChanged(nameof(funds_category)); }
			}
			public bool ShouldSerializefunds_category() => __pbn__funds_category != null;
			public void Resetfunds_category() => __pbn__funds_category = null;

			private int? __pbn__amount;
			[ProtoMember(2)]
			public int amount
			{
				get => __pbn__amount ?? default(int);
				// Signed, so amounts below zero are allowed; -1 encodes as ten varint bytes, like
				// the outer funds field.
				set { if ((amount == value)) return; __pbn__amount = value; IsChanged = true; OnPropertyChanged(nameof(amount)); }
			}
			public bool ShouldSerializeamount() => __pbn__amount != null;
			public void Resetamount() => __pbn__amount = null;

		}
	}
}
