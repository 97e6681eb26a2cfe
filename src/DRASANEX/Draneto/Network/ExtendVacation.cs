/*
 * Holds one message's fields as a protobuf-net contract that is also a bindable view model. Each
 * scalar has a nullable backing field, so the class can tell a field that was never set from one
 * set to its default. Getters substitute the default, ShouldSerialize methods let protobuf-net
 * skip unset fields, and Reset methods return a field to unset. Each setter that changes a value
 * marks IsChanged and raises a notification named after the wire field.
 */
using System;
using System.ComponentModel;
using SolneNia.ViewModels;
using ProtoBuf;

namespace DRASANEX.Draneto.Network
{
    [ProtoContract]
    public class ExtendVacation : ViewModelBase, IExtensible
    {
        /// <summary>
        /// Holds fields read from the wire that match no tag here, so they are written back out
        /// when this object is serialized again.
        /// </summary>
        private IExtension __pbn__extensionData;
        private ulong? __pbn__travel_group_id;
        private ulong? __pbn__zone_id;
        private ulong[] simIds;
        private float? __pbn__days_remaining;
        private ulong? __pbn__household_description_id;
        private string __pbn__lot_name;
        private uint? __pbn__lot_daily_cost;

        /// <summary>
        /// FixedSize makes this a fixed64 field, which always takes eight bytes after the key byte
        /// 0x09. An id of 5 therefore costs nine bytes, where a varint would cost two.
        /// </summary>
        [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
        public ulong travel_group_id
        {
            get => __pbn__travel_group_id.GetValueOrDefault();
            set
            {
                // The setter compares against the getter, which reports 0 when the field is unset.
                // Assigning 0 to an unset id therefore does nothing: the field stays null,
                // ShouldSerializetravel_group_id stays false and no notification fires.
                if (!(travel_group_id == value))
                {
                    __pbn__travel_group_id = value;
                    IsChanged = true;
                    OnPropertyChanged("travel_group_id");
                }
            }
        }

        public bool ShouldSerializetravel_group_id() => __pbn__travel_group_id.HasValue;
        public void Resettravel_group_id() => __pbn__travel_group_id = null;

        [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
        public ulong zone_id
        {
            get => __pbn__zone_id.GetValueOrDefault();
            set
            {
                if (!(zone_id == value))
                {
                    __pbn__zone_id = value;
                    IsChanged = true;
                    OnPropertyChanged("zone_id");
                }
            }
        }

        public bool ShouldSerializezone_id() => __pbn__zone_id.HasValue;
        public void Resetzone_id() => __pbn__zone_id = null;

        /// <summary>
        /// This array has no ShouldSerialize method, and a null array writes nothing. Equals
        /// compares array instances, so writing into the current array neither sets IsChanged nor
        /// notifies; assign a new array to record a change.
        /// </summary>
        [ProtoMember(3, DataFormat = DataFormat.FixedSize)]
        public ulong[] sim_ids
        {
            get => simIds;
            set
            {
                if (!Equals(simIds, value))
                {
                    simIds = value;
                    IsChanged = true;
                    OnPropertyChanged("sim_ids");
                }
            }
        }

        /// <summary>
        /// With no DataFormat the float is sent as a fixed 32-bit value under key 0x25, so 2.5 days
        /// takes five bytes.
        /// </summary>
        [ProtoMember(4)]
        public float days_remaining
        {
            get => __pbn__days_remaining.GetValueOrDefault();
            set
            {
                if (!(days_remaining == value))
                {
                    __pbn__days_remaining = value;
                    IsChanged = true;
                    OnPropertyChanged("days_remaining");
                }
            }
        }

        public bool ShouldSerializedays_remaining() => __pbn__days_remaining.HasValue;
        public void Resetdays_remaining() => __pbn__days_remaining = null;

        [ProtoMember(5, DataFormat = DataFormat.FixedSize)]
        public ulong household_description_id
        {
            get => __pbn__household_description_id.GetValueOrDefault();
            set
            {
                if (!(household_description_id == value))
                {
                    __pbn__household_description_id = value;
                    IsChanged = true;
                    OnPropertyChanged("household_description_id");
                }
            }
        }

        public bool ShouldSerializehousehold_description_id() => __pbn__household_description_id.HasValue;
        public void Resethousehold_description_id() => __pbn__household_description_id = null;

        [ProtoMember(6)]
        [DefaultValue("")]
        public string lot_name
        {
            get => __pbn__lot_name ?? ("");
            set
            {
                // Unlike the numeric setters, this compares the stored field rather than the
                // getter. Assigning "" to an unset name therefore stores it, makes
                // ShouldSerializelot_name true and raises a notification.
                if (!string.Equals(__pbn__lot_name, value, StringComparison.Ordinal))
                {
                    __pbn__lot_name = value;
                    IsChanged = true;
                    OnPropertyChanged("lot_name");
                }
            }
        }

        public bool ShouldSerializelot_name() => __pbn__lot_name != null;
        public void Resetlot_name() => __pbn__lot_name = null;

        /// <summary>
        /// A plain uint is sent as a varint, so a cost of 300 takes two bytes (0xAC 0x02) after its
        /// key.
        /// </summary>
        [ProtoMember(7)]
        public uint lot_daily_cost
        {
            get => __pbn__lot_daily_cost.GetValueOrDefault();
            set
            {
                if (!(lot_daily_cost == value))
                {
                    __pbn__lot_daily_cost = value;
                    IsChanged = true;
                    OnPropertyChanged("lot_daily_cost");
                }
            }
        }

        public bool ShouldSerializelot_daily_cost() => __pbn__lot_daily_cost.HasValue;
        public void Resetlot_daily_cost() => __pbn__lot_daily_cost = null;

        /// <summary>
        /// protobuf-net calls this to reach the unknown-field store, or to create it when
        /// createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    }
}
