/*
 * Defines protobuf-net message contracts for business state that also act as bindable view models
 * through ViewModelBase. SetBusinessData carries a full business record keyed by zone_id. The
 * smaller *Update classes each carry that key plus one to three changed values, and
 * BusinessSummaryDialog wraps a record together with its summary lines and employee rows. Every
 * property setter returns early when the value is unchanged; otherwise it stores the value, sets
 * IsChanged and raises OnPropertyChanged. Optional scalar fields sit in nullable backing fields,
 * so a null field means "absent on the wire", not merely zero.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using SolneNia.ViewModels;
namespace EA.Draneto.Network
{
    /// <summary>
    /// Full snapshot of one business. The ProtoMember numbers are the wire identity of each field,
    /// so renumbering or reusing one breaks compatibility with data already encoded under the
    /// current numbers.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class SetBusinessData : ViewModelBase, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds fields whose numbers this class does not declare, so they survive a
        /// read-then-write round trip; it is reached only through IExtensible.GetExtensionObject at
        /// the bottom of the class.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// FixedSize makes protobuf-net write this ulong as fixed64, always 8 bytes, rather than as
        /// a varint. The other side must decode the same field number as fixed64 too.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong zone_id
        {
            get => __pbn__zone_id.GetValueOrDefault();
            // The comparison uses the getter, which turns null into 0. On a fresh instance,
            // zone_id = 0 returns at once: the backing field stays null, IsChanged stays unset and
            // ShouldSerializezone_id stays false, so the 0 is never written. Every nullable scalar
            // setter in this document behaves the same way with its default value.
            set { if (zone_id == value) return; __pbn__zone_id = value; IsChanged = true; OnPropertyChanged("zone_id"); }
        }
        /// <summary>
        /// protobuf-net calls ShouldSerialize&lt;Name&gt; by naming convention to decide whether to
        /// write the field. Here presence means only "backing field not null", so an explicitly
        /// stored value is written even when it equals the default.
        /// </summary>
        public bool ShouldSerializezone_id() => __pbn__zone_id != null;
        /// <summary>
        /// Reset clears presence but does not set IsChanged or raise OnPropertyChanged, so views
        /// bound to zone_id keep showing the old value until something else notifies them.
        /// </summary>
        public void Resetzone_id() => __pbn__zone_id = null;
        private ulong? __pbn__zone_id;

        /// <summary>
        /// Strings are stored as a reference instead of a nullable wrapper; null marks the field as
        /// absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            // Reads never return null. An absent name and an empty name both read as "", so
            // ShouldSerializename is the only way to tell them apart.
            get => __pbn__name ?? "";
            // Compares the raw backing field, not the getter. On a fresh instance, name = "" is
            // therefore a real change: null differs from "", so "" is stored, IsChanged is set and
            // the empty string is serialized. name = null on a fresh instance returns early.
            set { if (string.Equals(__pbn__name, value, StringComparison.Ordinal)) return; __pbn__name = value; IsChanged = true; OnPropertyChanged("name"); }
        }
        public bool ShouldSerializename() => __pbn__name != null;
        public void Resetname() => __pbn__name = null;
        private string __pbn__name;

        [global::ProtoBuf.ProtoMember(3)]
        public bool is_open
        {
            get => __pbn__is_open.GetValueOrDefault();
            set { if (is_open == value) return; __pbn__is_open = value; IsChanged = true; OnPropertyChanged("is_open"); }
        }
        public bool ShouldSerializeis_open() => __pbn__is_open != null;
        public void Resetis_open() => __pbn__is_open = null;
        private bool? __pbn__is_open;

        /// <summary>
        /// Signed 32-bit, so funds can be negative; it uses a plain varint encoding rather than a
        /// zigzag one, so negative values take the full ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4)]
        public int funds
        {
            get => __pbn__funds.GetValueOrDefault();
            set { if (funds == value) return; __pbn__funds = value; IsChanged = true; OnPropertyChanged("funds"); }
        }
        public bool ShouldSerializefunds() => __pbn__funds != null;
        public void Resetfunds() => __pbn__funds = null;
        private int? __pbn__funds;

        /// <summary>
        /// Nested message fields have no ShouldSerialize/Reset pair. A null reference means absent,
        /// and assigning null is how the field is cleared.
        /// </summary>
        private ReviewDataUpdate __pbn__review_data;
        [global::ProtoBuf.ProtoMember(5)]
        public ReviewDataUpdate review_data
        {
            get => __pbn__review_data;
            // object.Equals falls back to reference equality unless ReviewDataUpdate overrides
            // Equals. In that case, replacing the object with a new instance holding equal
            // contents still counts as a change, while editing the existing instance in place
            // raises nothing here.
            set { if (object.Equals(__pbn__review_data, value)) return; __pbn__review_data = value; IsChanged = true; OnPropertyChanged("review_data"); }
        }
        [global::ProtoBuf.ProtoMember(6)]
        public int net_profit
        {
            get => __pbn__net_profit.GetValueOrDefault();
            set { if (net_profit == value) return; __pbn__net_profit = value; IsChanged = true; OnPropertyChanged("net_profit"); }
        }
        public bool ShouldSerializenet_profit() => __pbn__net_profit != null;
        public void Resetnet_profit() => __pbn__net_profit = null;
        private int? __pbn__net_profit;

        /// <summary>
        /// Nested key message for the business icon; it follows the same null-means-absent and
        /// object.Equals rules as review_data.
        /// </summary>
        private ResourceKey __pbn__icon;
        [global::ProtoBuf.ProtoMember(7)]
        public ResourceKey icon
        {
            get => __pbn__icon;
            set { if (object.Equals(__pbn__icon, value)) return; __pbn__icon = value; IsChanged = true; OnPropertyChanged("icon"); }
        }
        /// <summary>
        /// Field number 9 follows 7 in this class. Keep that gap as it is, because reusing it later
        /// would collide with anything already encoded under that number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9)]
        public float markup_chosen
        {
            get => __pbn__markup_chosen.GetValueOrDefault();
            // Float comparison with == means NaN never equals itself. Assigning NaN twice
            // therefore raises a change both times, and 0.0f on a fresh instance is swallowed as
            // "unchanged" like any other default.
            set { if (markup_chosen == value) return; __pbn__markup_chosen = value; IsChanged = true; OnPropertyChanged("markup_chosen"); }
        }
        public bool ShouldSerializemarkup_chosen() => __pbn__markup_chosen != null;
        public void Resetmarkup_chosen() => __pbn__markup_chosen = null;
        private float? __pbn__markup_chosen;

        /// <summary>
        /// time_opened (10) and open_time (14) are separate fields with separate backing values.
        /// Setting one never updates the other, so code that fills this record must set each one it
        /// needs.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10)]
        public ulong time_opened
        {
            get => __pbn__time_opened.GetValueOrDefault();
            set { if (time_opened == value) return; __pbn__time_opened = value; IsChanged = true; OnPropertyChanged("time_opened"); }
        }
        public bool ShouldSerializetime_opened() => __pbn__time_opened != null;
        public void Resettime_opened() => __pbn__time_opened = null;
        private ulong? __pbn__time_opened;

        /// <summary>
        /// The daily counters 11 to 13 are int here, but BusinessDailyItemsSoldUpdate and
        /// BusinessDailyCostsUpdate carry the same quantities as uint. Copying between them needs a
        /// cast, and a uint above 2147483647 does not fit these fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11)]
        public int daily_revenue
        {
            get => __pbn__daily_revenue.GetValueOrDefault();
            set { if (daily_revenue == value) return; __pbn__daily_revenue = value; IsChanged = true; OnPropertyChanged("daily_revenue"); }
        }
        public bool ShouldSerializedaily_revenue() => __pbn__daily_revenue != null;
        public void Resetdaily_revenue() => __pbn__daily_revenue = null;
        private int? __pbn__daily_revenue;

        [global::ProtoBuf.ProtoMember(12)]
        public int daily_items_sold
        {
            get => __pbn__daily_items_sold.GetValueOrDefault();
            set { if (daily_items_sold == value) return; __pbn__daily_items_sold = value; IsChanged = true; OnPropertyChanged("daily_items_sold"); }
        }
        public bool ShouldSerializedaily_items_sold() => __pbn__daily_items_sold != null;
        public void Resetdaily_items_sold() => __pbn__daily_items_sold = null;
        private int? __pbn__daily_items_sold;

        [global::ProtoBuf.ProtoMember(13)]
        public int daily_outgoing_costs
        {
            get => __pbn__daily_outgoing_costs.GetValueOrDefault();
            set { if (daily_outgoing_costs == value) return; __pbn__daily_outgoing_costs = value; IsChanged = true; OnPropertyChanged("daily_outgoing_costs"); }
        }
        public bool ShouldSerializedaily_outgoing_costs() => __pbn__daily_outgoing_costs != null;
        public void Resetdaily_outgoing_costs() => __pbn__daily_outgoing_costs = null;
        private int? __pbn__daily_outgoing_costs;

        [global::ProtoBuf.ProtoMember(14)]
        public ulong open_time
        {
            get => __pbn__open_time.GetValueOrDefault();
            set { if (open_time == value) return; __pbn__open_time = value; IsChanged = true; OnPropertyChanged("open_time"); }
        }
        public bool ShouldSerializeopen_time() => __pbn__open_time != null;
        public void Resetopen_time() => __pbn__open_time = null;
        private ulong? __pbn__open_time;

        /// <summary>
        /// restaurant_data, retail_data, vet_clinic_data and rental_unit_data are independent
        /// optional nested messages, not a protobuf oneof. Nothing in this class stops more than
        /// one of them from being set at the same time.
        /// </summary>
        private RestaurantBusinessDataUpdate __pbn__restaurant_data;
        [global::ProtoBuf.ProtoMember(15)]
        public RestaurantBusinessDataUpdate restaurant_data
        {
            get => __pbn__restaurant_data;
            set { if (object.Equals(__pbn__restaurant_data, value)) return; __pbn__restaurant_data = value; IsChanged = true; OnPropertyChanged("restaurant_data"); }
        }
        private RetailBusinessDataUpdate __pbn__retail_data;
        [global::ProtoBuf.ProtoMember(16)]
        public RetailBusinessDataUpdate retail_data
        {
            get => __pbn__retail_data;
            set { if (object.Equals(__pbn__retail_data, value)) return; __pbn__retail_data = value; IsChanged = true; OnPropertyChanged("retail_data"); }
        }
        /// <summary>
        /// Unsigned, unlike the other daily counters in this class; it matches the uint in
        /// BusinessDailyCustomersServedUpdate, so values can be copied across without a cast.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17)]
        public uint daily_customers_served
        {
            get => __pbn__daily_customers_served.GetValueOrDefault();
            set { if (daily_customers_served == value) return; __pbn__daily_customers_served = value; IsChanged = true; OnPropertyChanged("daily_customers_served"); }
        }
        public bool ShouldSerializedaily_customers_served() => __pbn__daily_customers_served != null;
        public void Resetdaily_customers_served() => __pbn__daily_customers_served = null;
        private uint? __pbn__daily_customers_served;

        [global::ProtoBuf.ProtoMember(18)]
        public bool minimum_employee_requirements_met
        {
            get => __pbn__minimum_employee_requirements_met.GetValueOrDefault();
            // As with every bool here, assigning false to an unset field leaves it absent, so a
            // receiver sees "missing" instead of an explicit false.
            set { if (minimum_employee_requirements_met == value) return; __pbn__minimum_employee_requirements_met = value; IsChanged = true; OnPropertyChanged("minimum_employee_requirements_met"); }
        }
        public bool ShouldSerializeminimum_employee_requirements_met() => __pbn__minimum_employee_requirements_met != null;
        public void Resetminimum_employee_requirements_met() => __pbn__minimum_employee_requirements_met = null;
        private bool? __pbn__minimum_employee_requirements_met;

        private VetClinicBusinessDataUpdate __pbn__vet_clinic_data;
        [global::ProtoBuf.ProtoMember(19)]
        public VetClinicBusinessDataUpdate vet_clinic_data
        {
            get => __pbn__vet_clinic_data;
            set { if (object.Equals(__pbn__vet_clinic_data, value)) return; __pbn__vet_clinic_data = value; IsChanged = true; OnPropertyChanged("vet_clinic_data"); }
        }
        private RentalUnitBusinessDataUpdate __pbn__rental_unit_data;
        [global::ProtoBuf.ProtoMember(20)]
        public RentalUnitBusinessDataUpdate rental_unit_data
        {
            get => __pbn__rental_unit_data;
            set { if (object.Equals(__pbn__rental_unit_data, value)) return; __pbn__rental_unit_data = value; IsChanged = true; OnPropertyChanged("rental_unit_data"); }
        }

        /// <summary>
        /// protobuf-net calls this to read or store unknown fields. With createIfMissing false it
        /// can return null when nothing was captured; with true it allocates the store in
        /// __pbn__extensionData by ref.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Carries only a markup change. Its markup_chosen is field 2, while the same value is field 9
    /// in SetBusinessData, so the two messages must not be decoded as each other.
    /// </summary>
    [ProtoContract()]
    public class BusinessMarkupUpdate : ViewModelBase, IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong zone_id
        {
            get => __pbn__zone_id.GetValueOrDefault();
            set { if (zone_id == value) return; __pbn__zone_id = value; IsChanged = true; OnPropertyChanged("zone_id"); }
        }
        public bool ShouldSerializezone_id() => __pbn__zone_id != null;
        public void Resetzone_id() => __pbn__zone_id = null;
        private ulong? __pbn__zone_id;

        [global::ProtoBuf.ProtoMember(2)]
        public float markup_chosen
        {
            get => __pbn__markup_chosen.GetValueOrDefault();
            // A markup of 0.0f assigned to a fresh instance is never stored, so the message goes
            // out with only zone_id. To send an explicit zero, the backing field would have to
            // become non-null some other way.
            set { if (markup_chosen == value) return; __pbn__markup_chosen = value; IsChanged = true; OnPropertyChanged("markup_chosen"); }
        }
        public bool ShouldSerializemarkup_chosen() => __pbn__markup_chosen != null;
        public void Resetmarkup_chosen() => __pbn__markup_chosen = null;
        private float? __pbn__markup_chosen;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
    /// <summary>
    /// Carries a selected advertisement for one business; advertisement_chosen is an unsigned id.
    /// </summary>
    [ProtoContract()]
    public class BusinessAdvertisementUpdate : ViewModelBase, IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong zone_id
        {
            get => __pbn__zone_id.GetValueOrDefault();
            set { if (zone_id == value) return; __pbn__zone_id = value; IsChanged = true; OnPropertyChanged("zone_id"); }
        }
        public bool ShouldSerializezone_id() => __pbn__zone_id != null;
        public void Resetzone_id() => __pbn__zone_id = null;
        private ulong? __pbn__zone_id;

        [global::ProtoBuf.ProtoMember(2)]
        public uint advertisement_chosen
        {
            // The getter cannot tell "advertisement 0 chosen" apart from "nothing sent", because
            // both read as 0; ShouldSerializeadvertisement_chosen is the only presence check.
            get => __pbn__advertisement_chosen.GetValueOrDefault();
            set { if (advertisement_chosen == value) return; __pbn__advertisement_chosen = value; IsChanged = true; OnPropertyChanged("advertisement_chosen"); }
        }
        public bool ShouldSerializeadvertisement_chosen() => __pbn__advertisement_chosen != null;
        public void Resetadvertisement_chosen() => __pbn__advertisement_chosen = null;
        private uint? __pbn__advertisement_chosen;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
    /// <summary>
    /// Carries only the daily customer count for one business. Field 2 here corresponds to field 17
    /// in SetBusinessData.
    /// </summary>
    [ProtoContract()]
    public class BusinessDailyCustomersServedUpdate : ViewModelBase, IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong zone_id
        {
            get => __pbn__zone_id.GetValueOrDefault();
            set { if (zone_id == value) return; __pbn__zone_id = value; IsChanged = true; OnPropertyChanged("zone_id"); }
        }
        /// <summary>
        /// Block-bodied, but it behaves exactly like the expression-bodied ShouldSerialize methods
        /// in the other classes.
        /// </summary>
        public bool ShouldSerializezone_id()
        {
            return __pbn__zone_id != null;
        }
        public void Resetzone_id()
        {
            __pbn__zone_id = null;
        }
        private ulong? __pbn__zone_id;

        [global::ProtoBuf.ProtoMember(2)]
        public uint daily_customers_served
        {
            get => __pbn__daily_customers_served.GetValueOrDefault();
            set { if (daily_customers_served == value) return; __pbn__daily_customers_served = value; IsChanged = true; OnPropertyChanged("daily_customers_served"); }
        }
        public bool ShouldSerializedaily_customers_served() => __pbn__daily_customers_served != null;
        public void Resetdaily_customers_served() => __pbn__daily_customers_served = null;
        private uint? __pbn__daily_customers_served;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
    /// <summary>
    /// Open/close notification. is_open and time_opened are fields 2 and 3 here but 3 and 10 in
    /// SetBusinessData.
    /// </summary>
    [ProtoContract()]
    public class BusinessIsOpenUpdate : ViewModelBase, IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong zone_id
        {
            get => __pbn__zone_id.GetValueOrDefault();
            set { if (zone_id == value) return; __pbn__zone_id = value; IsChanged = true; OnPropertyChanged("zone_id"); }
        }
        public bool ShouldSerializezone_id() => __pbn__zone_id != null;
        public void Resetzone_id() => __pbn__zone_id = null;
        private ulong? __pbn__zone_id;

        [global::ProtoBuf.ProtoMember(2)]
        public bool is_open
        {
            get => __pbn__is_open.GetValueOrDefault();
            // On a freshly constructed instance, is_open = false returns early and leaves the
            // field null. A "closed" message built that way carries only zone_id and time_opened,
            // and a receiver reading is_open still gets false through GetValueOrDefault.
            set { if (is_open == value) return; __pbn__is_open = value; IsChanged = true; OnPropertyChanged("is_open"); }
        }
        public bool ShouldSerializeis_open() => __pbn__is_open != null;
        public void Resetis_open() => __pbn__is_open = null;
        private bool? __pbn__is_open;

        [global::ProtoBuf.ProtoMember(3)]
        public ulong time_opened
        {
            get => __pbn__time_opened.GetValueOrDefault();
            // time_opened is independent of is_open; setting one neither sets nor clears the
            // other.
            set { if (time_opened == value) return; __pbn__time_opened = value; IsChanged = true; OnPropertyChanged("time_opened"); }
        }
        public bool ShouldSerializetime_opened() => __pbn__time_opened != null;
        public void Resettime_opened() => __pbn__time_opened = null;
        private ulong? __pbn__time_opened;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
    /// <summary>
    /// Carries a funds change for one business. available_funds corresponds to funds (field 4) in
    /// SetBusinessData.
    /// </summary>
    [ProtoContract()]
    public class BusinessFundsUpdate : ViewModelBase, IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong zone_id
        {
            get => __pbn__zone_id.GetValueOrDefault();
            set { if (zone_id == value) return; __pbn__zone_id = value; IsChanged = true; OnPropertyChanged("zone_id"); }
        }
        public bool ShouldSerializezone_id() => __pbn__zone_id != null;
        public void Resetzone_id() => __pbn__zone_id = null;
        private ulong? __pbn__zone_id;

        [global::ProtoBuf.ProtoMember(2)]
        public int available_funds
        {
            get => __pbn__available_funds.GetValueOrDefault();
            set { if (available_funds == value) return; __pbn__available_funds = value; IsChanged = true; OnPropertyChanged("available_funds"); }
        }
        public bool ShouldSerializeavailable_funds() => __pbn__available_funds != null;
        public void Resetavailable_funds() => __pbn__available_funds = null;
        private int? __pbn__available_funds;

        /// <summary>
        /// vfx_amount is a separate signed value with its own presence flag, so it can be sent with
        /// or without available_funds.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3)]
        public int vfx_amount
        {
            get => __pbn__vfx_amount.GetValueOrDefault();
            set { if (vfx_amount == value) return; __pbn__vfx_amount = value; IsChanged = true; OnPropertyChanged("vfx_amount"); }
        }
        public bool ShouldSerializevfx_amount() => __pbn__vfx_amount != null;
        public void Resetvfx_amount() => __pbn__vfx_amount = null;
        private int? __pbn__vfx_amount;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
    /// <summary>
    /// Carries only the net profit of one business. The value is signed, so a loss arrives as a
    /// negative number.
    /// </summary>
    [ProtoContract()]
    public class BusinessProfitUpdate : ViewModelBase, IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong zone_id
        {
            get => __pbn__zone_id.GetValueOrDefault();
            set { if (zone_id == value) return; __pbn__zone_id = value; IsChanged = true; OnPropertyChanged("zone_id"); }
        }
        public bool ShouldSerializezone_id() => __pbn__zone_id != null;
        public void Resetzone_id() => __pbn__zone_id = null;
        private ulong? __pbn__zone_id;
        [global::ProtoBuf.ProtoMember(2)]
        public int net_profit
        {
            get => __pbn__net_profit.GetValueOrDefault();
            set { if (net_profit == value) return; __pbn__net_profit = value; IsChanged = true; OnPropertyChanged("net_profit"); }
        }
        public bool ShouldSerializenet_profit() => __pbn__net_profit != null;
        public void Resetnet_profit() => __pbn__net_profit = null;
        private int? __pbn__net_profit;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
    /// <summary>
    /// Carries the daily items-sold count for one business.
    /// </summary>
    [ProtoContract()]
    public class BusinessDailyItemsSoldUpdate : ViewModelBase, IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong zone_id
        {
            get => __pbn__zone_id.GetValueOrDefault();
            set { if (zone_id == value) return; __pbn__zone_id = value; IsChanged = true; OnPropertyChanged("zone_id"); }
        }
        public bool ShouldSerializezone_id() => __pbn__zone_id != null;
        public void Resetzone_id() => __pbn__zone_id = null;
        private ulong? __pbn__zone_id;

        /// <summary>
        /// A plain uint with no nullable wrapper, so there is no ShouldSerialize or Reset and no
        /// way to mark the field absent.
        /// </summary>
        private uint __pbn__daily_items_sold;
        /// <summary>
        /// IsRequired makes protobuf-net always write field 2, even when the value is 0. A new
        /// instance therefore serializes daily_items_sold = 0 although the setter never ran.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public uint daily_items_sold
        {
            get => __pbn__daily_items_sold;
            set { if (__pbn__daily_items_sold == value) return; __pbn__daily_items_sold = value; IsChanged = true; OnPropertyChanged("daily_items_sold"); }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
    /// <summary>
    /// Carries the daily outgoing costs of one business. The cost is unsigned here but signed int
    /// in SetBusinessData.
    /// </summary>
    [ProtoContract()]
    public class BusinessDailyCostsUpdate : ViewModelBase, IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong zone_id
        {
            get => __pbn__zone_id.GetValueOrDefault();
            set { if (zone_id == value) return; __pbn__zone_id = value; IsChanged = true; OnPropertyChanged("zone_id"); }
        }
        public bool ShouldSerializezone_id() => __pbn__zone_id != null;
        public void Resetzone_id() => __pbn__zone_id = null;
        private ulong? __pbn__zone_id;

        /// <summary>
        /// Same shape as daily_items_sold above: a non-nullable backing field together with
        /// IsRequired, so 0 is always written and presence cannot be cleared.
        /// </summary>
        private uint __pbn__daily_outgoing_costs;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public uint daily_outgoing_costs
        {
            get => __pbn__daily_outgoing_costs;
            set { if (__pbn__daily_outgoing_costs == value) return; __pbn__daily_outgoing_costs = value; IsChanged = true; OnPropertyChanged("daily_outgoing_costs"); }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
    /// <summary>
    /// Bundles one full business record with its summary lines and employee rows for a single
    /// dialog message.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class BusinessSummaryDialog : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// Presence of the nested record is its non-null reference; assigning a different instance
        /// raises business_data, while edits inside the record raise events only on that record
        /// itself.
        /// </summary>
        private SetBusinessData __pbn__business_data;
        [global::ProtoBuf.ProtoMember(1)]
        public SetBusinessData business_data
        {
            get => __pbn__business_data;
            set { if (object.Equals(__pbn__business_data, value)) return; __pbn__business_data = value; IsChanged = true; OnPropertyChanged("business_data"); }
        }
        /// <summary>
        /// Getter-only and created up front, so it is never null. protobuf-net fills it by
        /// appending, so deserializing into an instance that already holds entries adds to them
        /// rather than replacing them. Adding or removing items sets no IsChanged and raises no
        /// property change here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public global::System.Collections.Generic.List<BusinessSummaryEntry> lines_entries { get; } = new global::System.Collections.Generic.List<BusinessSummaryEntry>();
        /// <summary>
        /// Same rules as lines_entries: never null, filled by appending on deserialize, and silent
        /// when its contents change.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3)]
        public global::System.Collections.Generic.List<ManageEmployeeRowData> employees { get; } = new global::System.Collections.Generic.List<ManageEmployeeRowData>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
    /// <summary>
    /// Unlike the other updates, keyed by sim_id instead of zone_id. It carries nothing else.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class BusinessCustomerUpdate : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// sim_id is also written as fixed64. On a fresh instance, sim_id = 0 leaves it absent, so
        /// the message encodes as empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong sim_id
        {
            get => __pbn__sim_id.GetValueOrDefault();
            set { if (sim_id == value) return; __pbn__sim_id = value; IsChanged = true; OnPropertyChanged("sim_id"); }
        }
        public bool ShouldSerializesim_id() => __pbn__sim_id != null;
        public void Resetsim_id() => __pbn__sim_id = null;
        private ulong? __pbn__sim_id;

        /// <summary>
        /// Same unknown-field store as the other classes; each instance keeps its own
        /// __pbn__extensionData.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
