/*
 * Stores a rental unit's rent state as a protobuf-net message. It holds overdue, maximum, due, and
 * paid-but-not-yet-transferred amounts, the rent_overdue_time value, a tenant alert flag, and two
 * flags for whether the tenant has ever paid or been billed. All eight members are optional value
 * types backed by nullable fields. An explicit zero or false can therefore be told apart from an
 * unset member only through its ShouldSerialize method. The class itself relates no amount to any
 * other.
 */
namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
    public class RentalUnitSaveData : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private uint? __pbn__overdue_rent;

        [global::ProtoBuf.ProtoMember(1)]
        public uint overdue_rent
        {
            get => __pbn__overdue_rent ?? default;
            set
            {
                // A fresh instance reads 0 here, so setting 0 returns early and the field stays
                // null. Setting 5 and then 0 stores 0, and the member stays set and is serialized.
                if (overdue_rent == value)
                    return;

                __pbn__overdue_rent = value;
                IsChanged = true;
                OnPropertyChanged("overdue_rent");
            }
        }
        public bool ShouldSerializeoverdue_rent() => __pbn__overdue_rent != null;
        /// <summary>
        /// Reset clears the member without setting IsChanged or raising OnPropertyChanged, so
        /// listeners are not told that the value now reads 0.
        /// </summary>
        public void Resetoverdue_rent() => __pbn__overdue_rent = null;

        private uint? __pbn__max_rent;
        [global::ProtoBuf.ProtoMember(2)]
        public uint max_rent
        {
            get => __pbn__max_rent ?? default;
            set
            {
                // No cap is applied: due_rent and overdue_rent may exceed max_rent, because none
                // of these setters compares against it.
                if (max_rent == value)
                    return;

                __pbn__max_rent = value;
                IsChanged = true;
                OnPropertyChanged("max_rent");
            }
        }
        public bool ShouldSerializemax_rent() => __pbn__max_rent != null;
        public void Resetmax_rent() => __pbn__max_rent = null;

        private bool? __pbn__tenant_alert_visible;
        [global::ProtoBuf.ProtoMember(3)]
        public bool tenant_alert_visible
        {
            get => __pbn__tenant_alert_visible ?? default;
            set
            {
                // Bool members read false when absent, so assigning false to an unset flag does
                // nothing and ShouldSerializetenant_alert_visible stays false.
                if (tenant_alert_visible == value)
                    return;

                __pbn__tenant_alert_visible = value;
                IsChanged = true;
                OnPropertyChanged("tenant_alert_visible");
            }
        }
        public bool ShouldSerializetenant_alert_visible() => __pbn__tenant_alert_visible != null;
        public void Resettenant_alert_visible() => __pbn__tenant_alert_visible = null;

        private ulong? __pbn__rent_overdue_time;
        /// <summary>
        /// Unsigned 64-bit, unlike the 32-bit amounts, and encoded as a varint because no
        /// DataFormat is given.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4)]
        public ulong rent_overdue_time
        {
            get => __pbn__rent_overdue_time ?? default;
            set
            {
                if (rent_overdue_time == value)
                    return;

                __pbn__rent_overdue_time = value;
                IsChanged = true;
                OnPropertyChanged("rent_overdue_time");
            }
        }
        public bool ShouldSerializerent_overdue_time() => __pbn__rent_overdue_time != null;
        public void Resetrent_overdue_time() => __pbn__rent_overdue_time = null;

        private uint? __pbn__due_rent;
        [global::ProtoBuf.ProtoMember(5)]
        public uint due_rent
        {
            get => __pbn__due_rent ?? default;
            set
            {
                if (due_rent == value)
                    return;

                __pbn__due_rent = value;
                IsChanged = true;
                OnPropertyChanged("due_rent");
            }
        }
        public bool ShouldSerializedue_rent() => __pbn__due_rent != null;
        public void Resetdue_rent() => __pbn__due_rent = null;

        private uint? __pbn__paid_rent_awaiting_transfer;
        /// <summary>
        /// Tags 1 to 8 follow declaration order in this class, so 9 is the next unused number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6)]
        public uint paid_rent_awaiting_transfer
        {
            get => __pbn__paid_rent_awaiting_transfer ?? default;
            set
            {
                if (paid_rent_awaiting_transfer == value)
                    return;

                __pbn__paid_rent_awaiting_transfer = value;
                IsChanged = true;
                OnPropertyChanged("paid_rent_awaiting_transfer");
            }
        }
        public bool ShouldSerializepaid_rent_awaiting_transfer() => __pbn__paid_rent_awaiting_transfer != null;
        public void Resetpaid_rent_awaiting_transfer() => __pbn__paid_rent_awaiting_transfer = null;

        private bool? __pbn__has_tenant_ever_paid_rent;
        [global::ProtoBuf.ProtoMember(7)]
        public bool has_tenant_ever_paid_rent
        {
            get => __pbn__has_tenant_ever_paid_rent ?? default;
            set
            {
                // Nothing keeps this flag true once it is set: a later false assignment stores
                // false, and the member still counts as set.
                if (has_tenant_ever_paid_rent == value)
                    return;

                __pbn__has_tenant_ever_paid_rent = value;
                IsChanged = true;
                OnPropertyChanged("has_tenant_ever_paid_rent");
            }
        }
        public bool ShouldSerializehas_tenant_ever_paid_rent() => __pbn__has_tenant_ever_paid_rent != null;
        public void Resethas_tenant_ever_paid_rent() => __pbn__has_tenant_ever_paid_rent = null;

        private bool? __pbn__has_tenant_ever_received_rent_bill;
        [global::ProtoBuf.ProtoMember(8)]
        public bool has_tenant_ever_received_rent_bill
        {
            get => __pbn__has_tenant_ever_received_rent_bill ?? default;
            set
            {
                if (has_tenant_ever_received_rent_bill == value)
                    return;

                __pbn__has_tenant_ever_received_rent_bill = value;
                IsChanged = true;
                OnPropertyChanged("has_tenant_ever_received_rent_bill");
            }
        }
        public bool ShouldSerializehas_tenant_ever_received_rent_bill() => __pbn__has_tenant_ever_received_rent_bill != null;
        public void Resethas_tenant_ever_received_rent_bill() => __pbn__has_tenant_ever_received_rent_bill = null;

        /// <summary>
        /// Unrecognised fields read from the wire are held here and written back, so reading,
        /// changing and re-serializing a message keeps them.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
