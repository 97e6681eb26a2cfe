/*
 * Defines save-data records for several per-object and per-sim components. Each record is
 * serialized with protobuf-net and tracks edits through ViewModelBase. The top-level components
 * each have a nested Extensions class that reads or appends the component as an extension field on
 * PersistenceMaster.PersistableData under that component's own tag. AllowUtilityUsageData and
 * TraitStatistic are saved only as list items inside PersistableUtilitiesComponent and
 * PersistableTraitStatisticTracker. Scalar fields keep a nullable backing value so that "never
 * set" can be told apart from zero, and each setter that stores a new value sets IsChanged and
 * calls OnPropertyChanged with the property name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using SolneNia.ViewModels;
namespace EA.Draneto.Persistence
{
    /// <summary>
    /// Holds one array of 64-bit ids under tag 1 and is saved on PersistableData under extension
    /// tag 21058.
    /// </summary>
    [ProtoContract()]
    public class PersistableFixupTracker : ViewModelBase, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// There is no ShouldSerialize method here, unlike the scalar fields in this file: presence
        /// is simply whether the array is null, and a null array is not written.
        /// </summary>
        [ProtoMember(1)]
        public ulong[] pending_fixups
        {
            get
            {
                return this.__pbn__pending_fixups;
            }
            set
            {
                // object.Equals on arrays compares references. Assigning a new array with
                // identical contents still counts as a change, while editing elements of the
                // current array in place never sets IsChanged or notifies.
                if (object.Equals(this.pending_fixups, value)) return; __pbn__pending_fixups = value;
                this.IsChanged = true;
                OnPropertyChanged("pending_fixups");
            }
        }

        /// <summary>
        /// Holds fields that the contract does not know about when a message is read, so they are
        /// written back out on save instead of being dropped; every class in this file keeps its
        /// own instance of this.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        ulong[] __pbn__pending_fixups;

        public static class Extensions
        {
            /// <summary>
            /// Returns null when obj is null; otherwise it asks protobuf-net for the value stored
            /// under extension tag 21058 on obj. That tag must match the one Setpersistable_data
            /// writes, or the data will not be found.
            /// </summary>
            public static PersistableFixupTracker Getpersistable_data(PersistenceMaster.PersistableData obj)
            {
                if (obj != null)
                    return global::ProtoBuf.Extensible.GetValue<PersistableFixupTracker>(obj, 21058);
                return null;
            }
            /// <summary>
            /// AppendValue adds an occurrence of the field rather than replacing one, so calling
            /// this twice on the same obj writes tag 21058 twice.
            /// </summary>
            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableFixupTracker value)
            {
                global::ProtoBuf.Extensible.AppendValue<PersistableFixupTracker>(obj, 21058, value);
            }
        }
    }

    /// <summary>
    /// One entry of PersistableUtilitiesComponent.allow_utility_usage_list, pairing a utility
    /// number with a flag; it has no Extensions class of its own.
    /// </summary>
    [ProtoContract()]
    public class AllowUtilityUsageData : ViewModelBase, global::ProtoBuf.IExtensible
    {
        [ProtoMember(1)]
        public uint utility_enum
        {
            get
            {
                // Returns 0 both when the field was never set and after a reset;
                // ShouldSerializeutility_enum tells that apart from a stored 0.
                return this.__pbn__utility_enum.GetValueOrDefault();
            }
            set
            {
                // The comparison is against the getter, which reports 0 for an unset field. On a
                // fresh object, setting 0 returns early: the backing field stays null, IsChanged
                // stays false, and the field is not serialized. Setting 5 stores 5, and setting 5
                // again does nothing. Every nullable scalar setter in this file behaves this way.
                if (object.Equals(this.utility_enum, value)) return; __pbn__utility_enum = value;
                this.IsChanged = true;
                OnPropertyChanged("utility_enum");
            }
        }
        /// <summary>
        /// protobuf-net calls this by naming convention to decide whether to write tag 1; it is
        /// true only once the backing field actually holds a value.
        /// </summary>
        public bool ShouldSerializeutility_enum()
        {
            return this.__pbn__utility_enum != null;
        }
        /// <summary>
        /// Clears presence without setting IsChanged or calling OnPropertyChanged, so listeners are
        /// not told and the getter falls back to 0.
        /// </summary>
        public void Resetutility_enum()
        {
            this.__pbn__utility_enum = null;
        }
        [ProtoMember(2)]
        public bool allow_usage
        {
            get
            {
                return this.__pbn__allow_usage.GetValueOrDefault();
            }
            set
            {
                // Same default rule for the flag: assigning false to an unset flag leaves it
                // absent. A saved false exists only if the flag was set to true and then back to
                // false.
                if (object.Equals(this.allow_usage, value)) return; __pbn__allow_usage = value;
                this.IsChanged = true;
                OnPropertyChanged("allow_usage");
            }
        }
        public bool ShouldSerializeallow_usage()
        {
            return this.__pbn__allow_usage != null;
        }
        public void Resetallow_usage()
        {
            this.__pbn__allow_usage = null;
        }

        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Null means absent on the wire; any non-null value is written, even 0.
        /// </summary>
        uint? __pbn__utility_enum;

        bool? __pbn__allow_usage;
    }

    /// <summary>
    /// Wraps the list of per-utility allowances and is saved under extension tag 21059.
    /// </summary>
    [ProtoContract()]
    public class PersistableUtilitiesComponent : ViewModelBase, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is get-only and created at construction, so it is never null and cannot be
        /// swapped, and deserialization adds items into this same list. Adding or removing items
        /// bypasses the setter path, so list edits do not set IsChanged.
        /// </summary>
        [ProtoMember(1)]
        public List<AllowUtilityUsageData> allow_utility_usage_list { get; } = new List<AllowUtilityUsageData>();

        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        public static class Extensions
        {
            /// <summary>
            /// Same null check and lookup as the other components, here under tag 21059; the paired
            /// setter appends under the same tag.
            /// </summary>
            public static PersistableUtilitiesComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
            {
                if (obj != null) return global::ProtoBuf.Extensible.GetValue<PersistableUtilitiesComponent>(obj, 21059);
                return null;
            }
            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableUtilitiesComponent value)
            {
                global::ProtoBuf.Extensible.AppendValue<PersistableUtilitiesComponent>(obj, 21059, value);
            }
        }
    }

    /// <summary>
    /// Carries a byte array under tag 1 that nothing here interprets, and is saved under extension
    /// tag 21060.
    /// </summary>
    [ProtoContract()]
    public class PersistableStoredInfoComponent : ViewModelBase, global::ProtoBuf.IExtensible
    {
        [ProtoMember(1)]
        public byte[] custom_data
        {
            get
            {
                return this.__pbn__custom_data;
            }
            set
            {
                // Equality is by reference, as with the other arrays, so a copied buffer with the
                // same bytes is still treated as a change.
                if (object.Equals(this.custom_data, value)) return; __pbn__custom_data = value;
                this.IsChanged = true;
                OnPropertyChanged("custom_data");
            }
        }
        /// <summary>
        /// Presence is only the null check, so an empty array counts as set and is written, while
        /// null is not.
        /// </summary>
        public bool ShouldSerializecustom_data()
        {
            return this.__pbn__custom_data != null;
        }
        public void Resetcustom_data()
        {
            this.__pbn__custom_data = null;
        }

        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        byte[] __pbn__custom_data;

        public static class Extensions
        {
            public static PersistableStoredInfoComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
            {
                if (obj != null) return global::ProtoBuf.Extensible.GetValue<PersistableStoredInfoComponent>(obj, 21060);
                return null;
            }
            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableStoredInfoComponent value)
            {
                global::ProtoBuf.Extensible.AppendValue<PersistableStoredInfoComponent>(obj, 21060, value);
            }
        }
    }

    /// <summary>
    /// Records a sale listing (a price, a seller id, a buyer name and three timer values) saved
    /// under extension tag 21061.
    /// </summary>
    [ProtoContract()]
    public class PersistableObjectMarketplaceComponent : ViewModelBase, global::ProtoBuf.IExtensible
    {
        [ProtoMember(1)]
        public uint sale_price
        {
            get
            {
                return this.__pbn__sale_price.GetValueOrDefault();
            }
            set
            {
                if (object.Equals(this.sale_price, value)) return; __pbn__sale_price = value;
                this.IsChanged = true;
                OnPropertyChanged("sale_price");
            }
        }
        public bool ShouldSerializesale_price()
        {
            return this.__pbn__sale_price != null;
        }
        public void Resetsale_price()
        {
            this.__pbn__sale_price = null;
        }
        /// <summary>
        /// 0 from the getter means either unset or a stored 0; ShouldSerializeseller_sim_id tells
        /// which.
        /// </summary>
        [ProtoMember(2)]
        public ulong seller_sim_id
        {
            get
            {
                return this.__pbn__seller_sim_id.GetValueOrDefault();
            }
            set
            {
                if (object.Equals(this.seller_sim_id, value)) return; __pbn__seller_sim_id = value;
                this.IsChanged = true;
                OnPropertyChanged("seller_sim_id");
            }
        }
        public bool ShouldSerializeseller_sim_id()
        {
            return this.__pbn__seller_sim_id != null;
        }
        public void Resetseller_sim_id()
        {
            this.__pbn__seller_sim_id = null;
        }
        /// <summary>
        /// Unlike the numeric fields, the getter maps null to an empty string, and DefaultValue
        /// marks "" as the default value.
        /// </summary>
        [ProtoMember(3)]
        [DefaultValue("")]
        public string buyer_name
        {
            get
            {
                return this.__pbn__buyer_name ?? "";
            }
            set
            {
                // This compares against the backing field, not the getter, using ordinal rules. On
                // a fresh object, setting "" does store "" because null and "" differ, sets
                // IsChanged and makes ShouldSerializebuyer_name true, whereas setting 0 on a
                // numeric field here would not. Setting null afterwards clears presence and still
                // notifies.
                if (string.Equals(this.__pbn__buyer_name, value, StringComparison.Ordinal)) return; __pbn__buyer_name = value;
                this.IsChanged = true;
                OnPropertyChanged("buyer_name");
            }
        }
        public bool ShouldSerializebuyer_name()
        {
            return this.__pbn__buyer_name != null;
        }
        public void Resetbuyer_name()
        {
            this.__pbn__buyer_name = null;
        }
        /// <summary>
        /// expiration_timer_time, sale_timer_time and delivery_timer_time are independent 64-bit
        /// values with the same presence rules as sale_price: reading an unset one gives 0.
        /// </summary>
        [ProtoMember(4)]
        public ulong expiration_timer_time
        {
            get
            {
                return this.__pbn__expiration_timer_time.GetValueOrDefault();
            }
            set
            {
                if (object.Equals(this.expiration_timer_time, value)) return; __pbn__expiration_timer_time = value;
                this.IsChanged = true;
                OnPropertyChanged("expiration_timer_time");
            }
        }
        public bool ShouldSerializeexpiration_timer_time()
        {
            return this.__pbn__expiration_timer_time != null;
        }
        public void Resetexpiration_timer_time()
        {
            this.__pbn__expiration_timer_time = null;
        }
        [ProtoMember(5)]
        public ulong sale_timer_time
        {
            get
            {
                return this.__pbn__sale_timer_time.GetValueOrDefault();
            }
            set
            {
                if (object.Equals(this.sale_timer_time, value)) return; __pbn__sale_timer_time = value;
                this.IsChanged = true;
                OnPropertyChanged("sale_timer_time");
            }
        }
        public bool ShouldSerializesale_timer_time()
        {
            return this.__pbn__sale_timer_time != null;
        }
        public void Resetsale_timer_time()
        {
            this.__pbn__sale_timer_time = null;
        }
        [ProtoMember(6)]
        public ulong delivery_timer_time
        {
            get
            {
                return this.__pbn__delivery_timer_time.GetValueOrDefault();
            }
            set
            {
                if (object.Equals(this.delivery_timer_time, value)) return; __pbn__delivery_timer_time = value;
                this.IsChanged = true;
                OnPropertyChanged("delivery_timer_time");
            }
        }
        public bool ShouldSerializedelivery_timer_time()
        {
            return this.__pbn__delivery_timer_time != null;
        }
        public void Resetdelivery_timer_time()
        {
            this.__pbn__delivery_timer_time = null;
        }

        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// The buyer name's backing string uses null for absent; the other five fields use nullable
        /// value types with the same meaning.
        /// </summary>
        uint? __pbn__sale_price;

        ulong? __pbn__seller_sim_id;

        string __pbn__buyer_name;

        ulong? __pbn__expiration_timer_time;

        ulong? __pbn__sale_timer_time;

        ulong? __pbn__delivery_timer_time;

        /// <summary>
        /// Extension accessors for tag 21061: get returns null for a null obj, and set appends
        /// rather than replaces.
        /// </summary>
        public static class Extensions
        {
            public static PersistableObjectMarketplaceComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
            {
                if (obj != null) return global::ProtoBuf.Extensible.GetValue<PersistableObjectMarketplaceComponent>(obj, 21061);
                return null;
            }
            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableObjectMarketplaceComponent value)
            {
                global::ProtoBuf.Extensible.AppendValue<PersistableObjectMarketplaceComponent>(obj, 21061, value);
            }
        }
    }

    /// <summary>
    /// Holds a list of TraitStatistic entries and one timer value, saved under extension tag 21062.
    /// </summary>
    [ProtoContract()]
    public class PersistableTraitStatisticTracker : ViewModelBase, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This member is declared before tag 1, but tag numbers, not member order, identify fields
        /// on the wire, so reordering members does not change the format.
        /// </summary>
        [ProtoMember(2)]
        public ulong time_to_next_periodic_test
        {
            get
            {
                return this.__pbn__time_to_next_periodic_test.GetValueOrDefault();
            }
            set
            {
                if (object.Equals(this.time_to_next_periodic_test, value)) return; __pbn__time_to_next_periodic_test = value;
                this.IsChanged = true;
                OnPropertyChanged("time_to_next_periodic_test");
            }
        }
        public bool ShouldSerializetime_to_next_periodic_test()
        {
            return this.__pbn__time_to_next_periodic_test != null;
        }
        public void Resettime_to_next_periodic_test()
        {
            this.__pbn__time_to_next_periodic_test = null;
        }
        /// <summary>
        /// Same get-only list rules as allow_utility_usage_list: never null, filled in place on
        /// load, and edits do not set IsChanged.
        /// </summary>
        [ProtoMember(1)]
        public List<TraitStatistic> trait_statistics { get; } = new List<TraitStatistic>();

        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        ulong? __pbn__time_to_next_periodic_test;

        public static class Extensions
        {
            public static PersistableTraitStatisticTracker Getpersistable_data(PersistenceMaster.PersistableData obj)
            {
                if (obj != null) return global::ProtoBuf.Extensible.GetValue<PersistableTraitStatisticTracker>(obj, 21062);
                return null;
            }
            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableTraitStatisticTracker value)
            {
                global::ProtoBuf.Extensible.AppendValue<PersistableTraitStatisticTracker>(obj, 21062, value);
            }
        }
    }

    /// <summary>
    /// One entry in PersistableTraitStatisticTracker.trait_statistics; it has no Extensions class
    /// and is saved only through that list.
    /// </summary>
    [ProtoContract()]
    public class TraitStatistic : ViewModelBase, global::ProtoBuf.IExtensible
    {
        [ProtoMember(1)]
        public ulong trait_statistic_id
        {
            get
            {
                return this.__pbn__trait_statistic_id.GetValueOrDefault();
            }
            set
            {
                if (object.Equals(this.trait_statistic_id, value)) return; __pbn__trait_statistic_id = value;
                this.IsChanged = true;
                OnPropertyChanged("trait_statistic_id");
            }
        }
        public bool ShouldSerializetrait_statistic_id()
        {
            return this.__pbn__trait_statistic_id != null;
        }
        public void Resettrait_statistic_id()
        {
            this.__pbn__trait_statistic_id = null;
        }
        /// <summary>
        /// The property is named value, so inside its setter the bare name means the incoming
        /// argument, and the stored property must be read as this.value.
        /// </summary>
        [ProtoMember(2)]
        public float value
        {
            get
            {
                return this.__pbn__value.GetValueOrDefault();
            }
            set
            {
                // Float setters compare with == rather than object.Equals. NaN never equals itself
                // under ==, so assigning NaN always stores it, sets IsChanged and notifies, even
                // when NaN is already stored. 0.0 and -0.0 compare equal, so replacing one with
                // the other is ignored. As elsewhere, assigning 0 to an unset field leaves it
                // absent.
                if (this.value == value) return; __pbn__value = value;
                this.IsChanged = true;
                OnPropertyChanged("value");
            }
        }
        public bool ShouldSerializevalue()
        {
            return this.__pbn__value != null;
        }
        public void Resetvalue()
        {
            this.__pbn__value = null;
        }
        /// <summary>
        /// state and neglect_buff_index are plain unsigned numbers; the code gives them no range
        /// and applies no check.
        /// </summary>
        [ProtoMember(3)]
        public uint state
        {
            get
            {
                return this.__pbn__state.GetValueOrDefault();
            }
            set
            {
                if (object.Equals(this.state, value)) return; __pbn__state = value;
                this.IsChanged = true;
                OnPropertyChanged("state");
            }
        }
        public bool ShouldSerializestate()
        {
            return this.__pbn__state != null;
        }
        public void Resetstate()
        {
            this.__pbn__state = null;
        }
        [ProtoMember(4)]
        public uint neglect_buff_index
        {
            get
            {
                return this.__pbn__neglect_buff_index.GetValueOrDefault();
            }
            set
            {
                if (object.Equals(this.neglect_buff_index, value)) return; __pbn__neglect_buff_index = value;
                this.IsChanged = true;
                OnPropertyChanged("neglect_buff_index");
            }
        }
        public bool ShouldSerializeneglect_buff_index()
        {
            return this.__pbn__neglect_buff_index != null;
        }
        public void Resetneglect_buff_index()
        {
            this.__pbn__neglect_buff_index = null;
        }
        /// <summary>
        /// Same rule as allow_usage: assigning false to an unset field leaves it absent.
        /// </summary>
        [ProtoMember(5)]
        public bool value_added
        {
            get
            {
                return this.__pbn__value_added.GetValueOrDefault();
            }
            set
            {
                if (object.Equals(this.value_added, value)) return; __pbn__value_added = value;
                this.IsChanged = true;
                OnPropertyChanged("value_added");
            }
        }
        public bool ShouldSerializevalue_added()
        {
            return this.__pbn__value_added != null;
        }
        public void Resetvalue_added()
        {
            this.__pbn__value_added = null;
        }
        /// <summary>
        /// max_daily_cap and min_daily_cap are stored independently; nothing here relates one to
        /// the other.
        /// </summary>
        [ProtoMember(6)]
        public float max_daily_cap
        {
            get
            {
                return this.__pbn__max_daily_cap.GetValueOrDefault();
            }
            set
            {
                // Uses the same == comparison as value, with the same NaN and signed-zero
                // behavior.
                if (this.max_daily_cap == value) return; __pbn__max_daily_cap = value;
                this.IsChanged = true;
                OnPropertyChanged("max_daily_cap");
            }
        }
        public bool ShouldSerializemax_daily_cap()
        {
            return this.__pbn__max_daily_cap != null;
        }
        public void Resetmax_daily_cap()
        {
            this.__pbn__max_daily_cap = null;
        }
        [ProtoMember(7)]
        public float min_daily_cap
        {
            get
            {
                return this.__pbn__min_daily_cap.GetValueOrDefault();
            }
            set
            {
                if (this.min_daily_cap == value) return; __pbn__min_daily_cap = value;
                this.IsChanged = true;
                OnPropertyChanged("min_daily_cap");
            }
        }
        public bool ShouldSerializemin_daily_cap()
        {
            return this.__pbn__min_daily_cap != null;
        }
        public void Resetmin_daily_cap()
        {
            this.__pbn__min_daily_cap = null;
        }

        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Each nullable backing field below stays null until a setter stores a value that differs
        /// from the getter's current result, and returns to null when its Reset method runs.
        /// </summary>
        ulong? __pbn__trait_statistic_id;

        float? __pbn__value;

        uint? __pbn__state;

        uint? __pbn__neglect_buff_index;

        bool? __pbn__value_added;

        float? __pbn__max_daily_cap;

        float? __pbn__min_daily_cap;
    }
}
