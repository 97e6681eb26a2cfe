/*
 * Defines protobuf-net message types for persisted save data: a perk-unlock record, a club-service
 * record, and a retail record with nested payroll and funds-category entries. Each type is also a
 * view model that raises change notifications. Most scalar fields live in a nullable backing
 * field, so "never set" stays distinct from the default value. The getter reports the default,
 * ShouldSerialize lets protobuf-net write the field only once it holds a value, and Reset returns
 * it to unset. Setters compare through the getter, store the value, set IsChanged and raise
 * OnPropertyChanged with the field's name. Repeated fields are get-only lists filled in place, and
 * unknown wire fields are kept in a per-object extension store so they are written back on
 * re-serialization.
 */
using ProtoBuf;
using SolneNia.Core;
using System.Collections.Generic;
using System.ComponentModel;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
    /// <summary>
    /// Top-level record pairing a type code and amount with a list of perk entries; every nested
    /// object tracks its own IsChanged flag, so an edit to a perk does not mark this parent.
    /// </summary>
    [ProtoContract] public class BucksData : ViewModelBase, IExtensible
    {
        /// <summary>
        /// The number in ProtoMember is the field's identity on the wire; renumbering or reusing
        /// one makes existing saved data decode into the wrong property.
        /// </summary>
        [ProtoMember(1)]
        public uint bucks_type
        {
            // Returns 0 while the field has never been set or was reset, so callers cannot tell
            // unset from an explicit 0 through this property alone.
            get => __pbn__bucks_type.GetValueOrDefault();
            set
            {
                // Compares through the getter, not the backing field: on an unset field, assigning
                // 0 matches the reported 0 and returns early, so the field stays null and is still
                // omitted from output.
                if (bucks_type == value)
                    return;
                __pbn__bucks_type = value;
                // Nothing is flagged or announced when the value is unchanged, so repeated
                // identical assignments from a bound UI cause no spurious edits.
                IsChanged = true;
                // The string must match the property name exactly for bindings to refresh; a
                // rename must update it by hand.
                OnPropertyChanged("bucks_type");
            }
        }

        /// <summary>
        /// protobuf-net finds ShouldSerialize and Reset methods by this name pattern, so they must
        /// be renamed together with the property. Once a value is stored, even 0 is written:
        /// setting 5 and then 0 leaves HasValue true and emits 0.
        /// </summary>
        public bool ShouldSerializebucks_type() => __pbn__bucks_type.HasValue;
        /// <summary>
        /// Clearing to null bypasses the setter, so it neither sets IsChanged nor raises a
        /// notification.
        /// </summary>
        public void Resetbucks_type() => __pbn__bucks_type = new uint?();
        private uint? __pbn__bucks_type;
        [ProtoMember(2)]
        public uint amount
        {
            get => __pbn__amount.GetValueOrDefault();
            set
            {
                if (amount == value)
                    return;
                __pbn__amount = value;
                IsChanged = true;
                OnPropertyChanged("amount");
            }
        }

        public bool ShouldSerializeamount() => __pbn__amount.HasValue;
        public void Resetamount() => __pbn__amount = new uint?();
        private uint? __pbn__amount;
        /// <summary>
        /// Get-only and pre-created so the deserializer appends decoded items into it; adding or
        /// removing entries does not touch IsChanged or raise any notification.
        /// </summary>
        [ProtoMember(3)] public List<BucksData.UnlockedPerk> unlocked_perks { get; } = new List<BucksData.UnlockedPerk>();
        /// <summary>
        /// Holds fields read from the wire whose numbers no ProtoMember claims, so they are written
        /// out again on the next serialization.
        /// </summary>
        private IExtension? __pbn__extensionData;

        /// <summary>
        /// Explicit interface implementation used by protobuf-net; the store is created lazily,
        /// only when createIfMissing asks for it.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        /// <summary>
        /// One perk entry with its reason, timing values and an unlocked flag; it has its own
        /// extension store and change flag.
        /// </summary>
        [ProtoContract] public class UnlockedPerk : ViewModelBase, IExtensible
        {
            [ProtoMember(1)]
            public uint perk
            {
                get => __pbn__perk.GetValueOrDefault();
                set
                {
                    if (perk == value)
                        return;
                    __pbn__perk = value;
                    IsChanged = true;
                    OnPropertyChanged("perk");
                }
            }

            public bool ShouldSerializeperk() => __pbn__perk.HasValue;
            public void Resetperk() => __pbn__perk = new uint?();
            private uint? __pbn__perk;
            [ProtoMember(2)]
            public uint unlock_reason
            {
                get => __pbn__unlock_reason.GetValueOrDefault();
                set
                {
                    if (unlock_reason == value)
                        return;
                    __pbn__unlock_reason = value;
                    IsChanged = true;
                    OnPropertyChanged("unlock_reason");
                }
            }

            public bool ShouldSerializeunlock_reason() => __pbn__unlock_reason.HasValue;
            public void Resetunlock_reason() => __pbn__unlock_reason = new uint?();
            private uint? __pbn__unlock_reason;
            /// <summary>
            /// Unlike the uint fields above, this and timestamp are 64-bit, and both are plain
            /// varints rather than fixed-size.
            /// </summary>
            [ProtoMember(3)]
            public ulong time_left
            {
                get => __pbn__time_left.GetValueOrDefault();
                set
                {
                    if (time_left == value)
                        return;
                    __pbn__time_left = value;
                    IsChanged = true;
                    OnPropertyChanged("time_left");
                }
            }

            public bool ShouldSerializetime_left() => __pbn__time_left.HasValue;
            public void Resettime_left() => __pbn__time_left = new ulong?();
            private ulong? __pbn__time_left;
            [ProtoMember(4)]
            public ulong timestamp
            {
                get => __pbn__timestamp.GetValueOrDefault();
                set
                {
                    if (timestamp == value)
                        return;
                    __pbn__timestamp = value;
                    IsChanged = true;
                    OnPropertyChanged("timestamp");
                }
            }

            public bool ShouldSerializetimestamp() => __pbn__timestamp.HasValue;
            public void Resettimestamp() => __pbn__timestamp = new ulong?();
            private ulong? __pbn__timestamp;
            /// <summary>
            /// Tells protobuf-net and designers that true is the default, matching the getter,
            /// which reports true while nothing is stored.
            /// </summary>
            [DefaultValue(true)]
            [ProtoMember(5)]
            public bool currently_unlocked
            {
                // Unset reads as true, so a freshly created or decoded entry without field 5
                // counts as unlocked.
                get => __pbn__currently_unlocked ?? true;
                set
                {
                    // Example: on an unset entry, assigning true returns early and nothing is
                    // stored. Assigning false stores false and flags a change, and assigning true
                    // again then stores an explicit true that will be serialized.
                    if (currently_unlocked == value)
                        return;
                    __pbn__currently_unlocked = value;
                    IsChanged = true;
                    OnPropertyChanged("currently_unlocked");
                }
            }

            /// <summary>
            /// The field is written whenever a value is stored, including an explicit true that
            /// equals the declared default.
            /// </summary>
            public bool ShouldSerializecurrently_unlocked() => __pbn__currently_unlocked.HasValue;
            public void Resetcurrently_unlocked() => __pbn__currently_unlocked = new bool?();
            private bool? __pbn__currently_unlocked;
            private IExtension? __pbn__extensionData;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
                Extensible.GetExtensionObject(ref this.__pbn__extensionData,
                    createIfMissing);
        }
    }

    /// <summary>
    /// Persisted club state: a seeded flag, a stored count and the club list itself.
    /// </summary>
    [ProtoContract]
    public class PersistableClubService : ViewModelBase, IExtensible
    {
        [ProtoMember(1)]
        public bool has_seeded_clubs
        {
            get => __pbn__has_seeded_clubs.GetValueOrDefault();
            set
            {
                if (has_seeded_clubs == value)
                    return;
                __pbn__has_seeded_clubs = value;
                IsChanged = true;
                OnPropertyChanged("has_seeded_clubs");
            }
        }

        public bool ShouldSerializehas_seeded_clubs() => __pbn__has_seeded_clubs.HasValue;
        public void Resethas_seeded_clubs() => __pbn__has_seeded_clubs = new bool?();
        private bool? __pbn__has_seeded_clubs;
        /// <summary>
        /// The declared default 0 agrees with GetValueOrDefault, so unset and 0 read the same.
        /// </summary>
        [DefaultValue(0u)]
        [ProtoMember(2)]
        public uint club_count
        {
            get => __pbn__club_count.GetValueOrDefault();
            set
            {
                if (club_count == value)
                    return;
                __pbn__club_count = value;
                IsChanged = true;
                OnPropertyChanged("club_count");
            }
        }

        public bool ShouldSerializeclub_count() => __pbn__club_count.HasValue;
        public void Resetclub_count() => __pbn__club_count = new uint?();
        private uint? __pbn__club_count;
        /// <summary>
        /// Nothing in this class ties club_count to the number of entries here; the two are stored
        /// and read independently.
        /// </summary>
        [ProtoMember(3)] public List<Club> clubs { get; } = new List<Club>();
        private IExtension? __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Persisted state of one retail record: zone, staff, open status, pricing, money figures and
    /// nested payroll and funds-category data.
    /// </summary>
    [ProtoContract]
    public class RetailData : ViewModelBase, IExtensible
    {
        /// <summary>
        /// FixedSize encodes the id as a fixed 8-byte value instead of a varint, which is more
        /// compact for large 64-bit ids whose high bits are set.
        /// </summary>
        [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
        public ulong retail_zone_id
        {
            get => __pbn__retail_zone_id.GetValueOrDefault();
            set
            {
                if (retail_zone_id == value)
                    return;
                __pbn__retail_zone_id = value;
                IsChanged = true;
                OnPropertyChanged("retail_zone_id");
            }
        }

        public bool ShouldSerializeretail_zone_id() => __pbn__retail_zone_id.HasValue;
        public void Resetretail_zone_id() => __pbn__retail_zone_id = new ulong?();
        private ulong? __pbn__retail_zone_id;
        [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
        public ulong[] employee_ids
        {
            // Unlike the nullable-backed fields, the array is returned as stored, so it can be
            // null and there is no ShouldSerialize or Reset for it.
            get => this.employeeIds;
            set
            {
                // object.Equals on arrays compares references: assigning a new array with
                // identical contents still flags a change, while editing elements of the current
                // array in place flags nothing.
                if (object.Equals(this.employeeIds, value))
                    return;
                this.employeeIds = value;
                IsChanged = true;
                OnPropertyChanged("employee_ids");
            }
        }

        private ulong[] employeeIds;
        [ProtoMember(3)]
        public bool is_open
        {
            get => __pbn__is_open.GetValueOrDefault();
            set
            {
                if (is_open == value)
                    return;
                __pbn__is_open = value;
                IsChanged = true;
                OnPropertyChanged("is_open");
            }
        }

        public bool ShouldSerializeis_open() => __pbn__is_open.HasValue;
        public void Resetis_open() => __pbn__is_open = new bool?();
        private bool? __pbn__is_open;
        [ProtoMember(4)]
        public float markup
        {
            get => __pbn__markup.GetValueOrDefault();
            set
            {
                // Plain float equality: assigning NaN never matches, even NaN itself, so it always
                // counts as a change.
                if (markup == value)
                    return;
                __pbn__markup = value;
                IsChanged = true;
                OnPropertyChanged("markup");
            }
        }

        public bool ShouldSerializemarkup() => __pbn__markup.HasValue;
        public void Resetmarkup() => __pbn__markup = new float?();
        private float? __pbn__markup;
        /// <summary>
        /// Signed, unlike the unsigned counters elsewhere, so negative balances round-trip; on the
        /// wire a negative int32 takes ten varint bytes.
        /// </summary>
        [ProtoMember(5)]
        public int funds
        {
            get => __pbn__funds.GetValueOrDefault();
            set
            {
                if (funds == value)
                    return;
                __pbn__funds = value;
                IsChanged = true;
                OnPropertyChanged("funds");
            }
        }

        public bool ShouldSerializefunds() => __pbn__funds.HasValue;
        public void Resetfunds() => __pbn__funds = new int?();
        private int? __pbn__funds;
        [ProtoMember(6)]
        public MannequinSimData employee_uniform_data_male
        {
            get => this.employeeUniformDataMale;
            set
            {
                // object.Equals dispatches to the value's Equals, which is a reference comparison
                // unless that type overrides it; swapping in a different but equal-looking object
                // may therefore flag a change.
                if (object.Equals(this.employeeUniformDataMale, value))
                    return;
                this.employeeUniformDataMale = value;
                IsChanged = true;
                OnPropertyChanged("employee_uniform_data_male");
            }
        }

        private MannequinSimData employeeUniformDataMale;
        [ProtoMember(7)]
        public MannequinSimData employee_uniform_data_female
        {
            get => this.employeeUniformDataFemale;
            set
            {
                if (object.Equals(this.employeeUniformDataFemale, value))
                    return;
                this.employeeUniformDataFemale = value;
                IsChanged = true;
                OnPropertyChanged("employee_uniform_data_female");
            }
        }

        private MannequinSimData employeeUniformDataFemale;
        /// <summary>
        /// Payroll entries per employee; like the other lists it is filled in place and its edits
        /// are not tracked by IsChanged.
        /// </summary>
        [ProtoMember(8)]
        public List<RetailData.RetailDataPayroll> employee_payroll { get; } =
            new List<RetailData.RetailDataPayroll>();

        [ProtoMember(9)]
        public ulong open_time
        {
            get => __pbn__open_time.GetValueOrDefault();
            set
            {
                if (open_time == value)
                    return;
                __pbn__open_time = value;
                IsChanged = true;
                OnPropertyChanged("open_time");
            }
        }

        public bool ShouldSerializeopen_time() => __pbn__open_time.HasValue;
        public void Resetopen_time() => __pbn__open_time = new ulong?();
        private ulong? __pbn__open_time;
        [ProtoMember(10)]
        public bool grand_opening
        {
            get => __pbn__grand_opening.GetValueOrDefault();
            set
            {
                if (grand_opening == value)
                    return;
                __pbn__grand_opening = value;
                IsChanged = true;
                OnPropertyChanged("grand_opening");
            }
        }

        public bool ShouldSerializegrand_opening() => __pbn__grand_opening.HasValue;
        public void Resetgrand_opening() => __pbn__grand_opening = new bool?();
        private bool? __pbn__grand_opening;
        /// <summary>
        /// Per-category amounts, each a pair of category code and signed amount.
        /// </summary>
        [ProtoMember(11)] public List<RetailData.RetailFundsCategoryEntry> funds_category_tracker_data { get; } = new List<RetailData.RetailFundsCategoryEntry>();
        /// <summary>
        /// The daily_ figures are independent signed totals; nothing here derives them from the
        /// lists or from funds.
        /// </summary>
        [ProtoMember(12)]
        public int daily_revenue
        {
            get => __pbn__daily_revenue.GetValueOrDefault();
            set
            {
                if (daily_revenue == value)
                    return;
                __pbn__daily_revenue = value;
                IsChanged = true;
                OnPropertyChanged("daily_revenue");
            }
        }

        public bool ShouldSerializedaily_revenue() => __pbn__daily_revenue.HasValue;
        public void Resetdaily_revenue() => __pbn__daily_revenue = new int?();
        private int? __pbn__daily_revenue;
        [ProtoMember(13)]
        public int daily_items_sold
        {
            get => __pbn__daily_items_sold.GetValueOrDefault();
            set
            {
                if (daily_items_sold == value)
                    return;
                __pbn__daily_items_sold = value;
                IsChanged = true;
                OnPropertyChanged("daily_items_sold");
            }
        }

        public bool ShouldSerializedaily_items_sold() => __pbn__daily_items_sold.HasValue;
        public void Resetdaily_items_sold() => __pbn__daily_items_sold = new int?();
        private int? __pbn__daily_items_sold;
        [ProtoMember(14)]
        public int daily_employee_wages
        {
            get => __pbn__daily_employee_wages.GetValueOrDefault();
            set
            {
                if (daily_employee_wages == value)
                    return;
                __pbn__daily_employee_wages = value;
                IsChanged = true;
                OnPropertyChanged("daily_employee_wages");
            }
        }

        public bool ShouldSerializedaily_employee_wages() => __pbn__daily_employee_wages.HasValue;
        public void Resetdaily_employee_wages() => __pbn__daily_employee_wages = new int?();
        private int? __pbn__daily_employee_wages;
        /// <summary>
        /// Extension store for unknown fields of the retail record itself, separate from those of
        /// its nested entries.
        /// </summary>
        private IExtension? __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        /// <summary>
        /// One employee's payroll record: the id, a clock-in value and a list of per-career-level
        /// hours.
        /// </summary>
        [ProtoContract]
        public class RetailDataPayroll : ViewModelBase, IExtensible
        {
            /// <summary>
            /// Encoded fixed-size like retail_zone_id and employee_ids, whereas clock_in_time below
            /// is a plain varint.
            /// </summary>
            [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
            public ulong sim_id
            {
                get => __pbn__sim_id.GetValueOrDefault();
                set
                {
                    if (sim_id == value)
                        return;
                    __pbn__sim_id = value;
                    IsChanged = true;
                    OnPropertyChanged("sim_id");
                }
            }

            public bool ShouldSerializesim_id() => __pbn__sim_id.HasValue;
            public void Resetsim_id() => __pbn__sim_id = new ulong?();
            private ulong? __pbn__sim_id;
            [ProtoMember(2)]
            public ulong clock_in_time
            {
                get => __pbn__clock_in_time.GetValueOrDefault();
                set
                {
                    if (clock_in_time == value)
                        return;
                    __pbn__clock_in_time = value;
                    IsChanged = true;
                    OnPropertyChanged("clock_in_time");
                }
            }

            public bool ShouldSerializeclock_in_time() => __pbn__clock_in_time.HasValue;
            public void Resetclock_in_time() => __pbn__clock_in_time = new ulong?();
            private ulong? __pbn__clock_in_time;
            /// <summary>
            /// Each entry pairs a career-level id with hours worked, so one employee can carry
            /// hours at more than one level.
            /// </summary>
            [ProtoMember(3)] public List<RetailDataPayroll.RetailDataPayrollEntry> payroll_data { get; } = new List<RetailDataPayroll.RetailDataPayrollEntry>();
            
            private IExtension? __pbn__extensionData;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
                Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

            /// <summary>
            /// Leaf payroll entry; protobuf-net writes its fields only once they are stored, like
            /// the other types.
            /// </summary>
            [ProtoContract]
            public class RetailDataPayrollEntry : ViewModelBase, IExtensible
            {
                /// <summary>
                /// Fixed-size 64-bit id, matching the other id fields that use FixedSize.
                /// </summary>
                [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
                public ulong career_level_guid
                {
                    get => __pbn__career_level_guid.GetValueOrDefault();
                    set
                    {
                        if (career_level_guid == value)
                            return;
                        __pbn__career_level_guid = value;
                        IsChanged = true;
                        OnPropertyChanged("career_level_guid");
                    }
                }

                public bool ShouldSerializecareer_level_guid() => __pbn__career_level_guid.HasValue;
                public void Resetcareer_level_guid() => __pbn__career_level_guid = new ulong?();
                private ulong? __pbn__career_level_guid;
                [ProtoMember(2)]
                public double hours_worked
                {
                    get => __pbn__hours_worked.GetValueOrDefault();
                    set
                    {
                        // Same exact comparison as markup: NaN always flags a change, and 0.1 +
                        // 0.2 differs from 0.3, so tiny arithmetic drift counts as an edit.
                        if (hours_worked == value)
                            return;
                        __pbn__hours_worked = value;
                        IsChanged = true;
                        OnPropertyChanged("hours_worked");
                    }
                }

                public bool ShouldSerializehours_worked() => __pbn__hours_worked.HasValue;
                public void Resethours_worked() => __pbn__hours_worked = new double?();
                private double? __pbn__hours_worked;
                private IExtension? __pbn__extensionData;

                IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
                    Extensible.GetExtensionObject(
                        ref this.__pbn__extensionData, createIfMissing);
            }
        }

        [ProtoContract]
        public class RetailFundsCategoryEntry : ViewModelBase, IExtensible
        {
            /// <summary>
            /// Category code stored as an unsigned integer; this class gives the codes no meaning.
            /// </summary>
            [ProtoMember(1)]
            public uint funds_category
            {
                get => __pbn__funds_category.GetValueOrDefault();
                set
                {
                    if (funds_category == value)
                        return;
                    __pbn__funds_category = value;
                    IsChanged = true;
                    OnPropertyChanged("funds_category");
                }
            }

            public bool ShouldSerializefunds_category() => __pbn__funds_category.HasValue;
            public void Resetfunds_category() => __pbn__funds_category = new uint?();
            private uint? __pbn__funds_category;
            /// <summary>
            /// Signed here, unlike BucksData.amount, which is uint, so a negative category amount
            /// is representable.
            /// </summary>
            [ProtoMember(2)]
            public int amount
            {
                get => __pbn__amount.GetValueOrDefault();
                set
                {
                    if (amount == value)
                        return;
                    __pbn__amount = value;
                    IsChanged = true;
                    OnPropertyChanged("amount");
                }
            }

            public bool ShouldSerializeamount() => __pbn__amount.HasValue;
            public void Resetamount() => __pbn__amount = new int?();
            private int? __pbn__amount;
            /// <summary>
            /// Each nested entry keeps its own unknown fields, so round-tripping a list entry
            /// preserves them per item.
            /// </summary>
            private IExtension? __pbn__extensionData;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
                Extensible.GetExtensionObject(ref this.__pbn__extensionData,
                    createIfMissing);
        }
    }
}
