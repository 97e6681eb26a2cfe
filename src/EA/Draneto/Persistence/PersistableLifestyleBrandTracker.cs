/*
 * Stores a lifestyle brand's product, target market, logo key, name and active day count as a
 * protobuf-net message, attached to PersistenceMaster.PersistableData under extension field 21049.
 * Optional scalars and the name sit in nullable backing fields, so an unset value reads as 0 or an
 * empty string yet is left out of the output. Each ShouldSerialize and Reset pair reports or
 * clears that unset state. Every setter returns early on an equal value, and otherwise stores it,
 * sets IsChanged and raises OnPropertyChanged with the property's name.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
    [ProtoContract()]
    public class PersistableLifestyleBrandTracker : ViewModelBase, IExtensible
    {
        private uint? __pbn__product;
        [ProtoBuf.ProtoMember(1)]
        public uint product
        {
            get { return __pbn__product.GetValueOrDefault(); }
            // The comparison goes through the getter, so assigning 0 to an unset product does
            // nothing and the field stays unserialized.
            set { if (product == value) return; __pbn__product = value; IsChanged = true; OnPropertyChanged("product"); }
        }
        public bool ShouldSerializeproduct() => __pbn__product != null;
        public void Resetproduct() => __pbn__product = null;

        private uint? __pbn__target_market;
        [ProtoBuf.ProtoMember(2)]
        public uint target_market
        {
            get { return __pbn__target_market.GetValueOrDefault(); }
            set { if (target_market == value) return; __pbn__target_market = value; IsChanged = true; OnPropertyChanged("target_market"); }
        }
        public bool ShouldSerializetarget_market() => __pbn__target_market != null;
        public void Resettarget_market() => __pbn__target_market = null;

        private Network.ResourceKey __pbn__logo;
        [ProtoBuf.ProtoMember(3)]
        public Network.ResourceKey logo
        {
            get { return this.__pbn__logo; }
            // Object.Equals defers to ResourceKey's own Equals. Whether an equal but distinct key
            // counts as unchanged therefore depends on that type.
            set { if (Object.Equals(this.__pbn__logo, value)) return; this.__pbn__logo = value; IsChanged = true; OnPropertyChanged("logo"); }
        }

        private string __pbn__brand_name;
        [ProtoBuf.ProtoMember(4)]
        [System.ComponentModel.DefaultValue("")]
        public string brand_name
        {
            get { return __pbn__brand_name ?? ""; }
            // The check reads the raw field, not the getter. With brand_name unset, assigning ""
            // differs from null, so the setter stores "", marks a change and makes
            // ShouldSerializebrand_name return true.
            set { if (System.String.Equals(__pbn__brand_name, value, System.StringComparison.Ordinal)) return; __pbn__brand_name = value; IsChanged = true; OnPropertyChanged("brand_name"); }
        }
        public bool ShouldSerializebrand_name() => __pbn__brand_name != null;
        public void Resetbrand_name() => __pbn__brand_name = null;

        private ulong? __pbn__days_active;
        [ProtoBuf.ProtoMember(5)]
        public ulong days_active
        {
            get { return __pbn__days_active.GetValueOrDefault(); }
            set { if (days_active == value) return; __pbn__days_active = value; IsChanged = true; OnPropertyChanged("days_active"); }
        }
        public bool ShouldSerializedays_active() => __pbn__days_active != null;
        public void Resetdays_active() => __pbn__days_active = null;

        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// Keeps fields that this contract does not declare, so they can survive a read-then-write
        /// round trip.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        public static class Extensions
        {
            /// <summary>
            /// Returns null when the container is null. Otherwise it reads the embedded message at
            /// field 21049, the same number the setter appends under.
            /// </summary>
            public static PersistableLifestyleBrandTracker Getpersistable_data(PersistenceMaster.PersistableData obj)
                => obj == null ? default(PersistableLifestyleBrandTracker) : ProtoBuf.Extensible.GetValue<PersistableLifestyleBrandTracker>(obj, 21049);
            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableLifestyleBrandTracker value)
                => ProtoBuf.Extensible.AppendValue<PersistableLifestyleBrandTracker>(obj, 21049, value);
        }
    }
}
