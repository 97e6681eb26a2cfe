/*
 * Describes whether one sim can travel as a protobuf-net message that is also a view model. It
 * gives the sim's household, work status, zone, age and whether it starts selected. Every field
 * has nullable storage paired with ShouldSerialize and Reset methods, so protobuf-net writes only
 * stored values. Setters ignore values equal to the current reading and otherwise mark IsChanged
 * and notify.
 */
using SolneNia.ViewModels;
using ProtoBuf;

namespace DRASANEX.Draneto.Network
{
    [ProtoContract]
    public class SimTravelAvailability : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__sim_id;
        private bool? __pbn__is_active_household;
        private ulong? __pbn__household_id;
        private bool? __pbn__is_at_work;
        private ulong? __pbn__zone_id;
        private uint? __pbn__age;
        private bool? __pbn__selected_by_default;

        /// <summary>
        /// This is fixed64: eight bytes after the key byte 0x09, whatever the value.
        /// </summary>
        [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
        public ulong sim_id
        {
            get => __pbn__sim_id.GetValueOrDefault();
            set
            {
                if (!(sim_id == value))
                {
                    __pbn__sim_id = value;
                    IsChanged = true;
                    OnPropertyChanged("sim_id");
                }
            }
        }

        public bool ShouldSerializesim_id() => __pbn__sim_id.HasValue;
        public void Resetsim_id() => __pbn__sim_id = null;

        [ProtoMember(2)]
        public bool is_active_household
        {
            get => __pbn__is_active_household.GetValueOrDefault();
            set
            {
                // Reads false when unset, so assigning false to a fresh object neither stores nor
                // sends tag 2.
                if (!(is_active_household == value))
                {
                    __pbn__is_active_household = value;
                    IsChanged = true;
                    OnPropertyChanged("is_active_household");
                }
            }
        }

        public bool ShouldSerializeis_active_household() => __pbn__is_active_household.HasValue;
        public void Resetis_active_household() => __pbn__is_active_household = null;

        [ProtoMember(3, DataFormat = DataFormat.FixedSize)]
        public ulong household_id
        {
            get => __pbn__household_id.GetValueOrDefault();
            set
            {
                // The id is fixed64 under key 0x19 (tag 3, wire type 1). Assigning 0 while unset
                // is ignored.
                if (!(household_id == value))
                {
                    __pbn__household_id = value;
                    IsChanged = true;
                    OnPropertyChanged("household_id");
                }
            }
        }

        public bool ShouldSerializehousehold_id() => __pbn__household_id.HasValue;
        public void Resethousehold_id() => __pbn__household_id = null;

        [ProtoMember(4)]
        public bool is_at_work
        {
            get => __pbn__is_at_work.GetValueOrDefault();
            set
            {
                // To send an explicit false after a stored true, assign false; to drop the tag
                // entirely, call Resetis_at_work.
                if (!(is_at_work == value))
                {
                    __pbn__is_at_work = value;
                    IsChanged = true;
                    OnPropertyChanged("is_at_work");
                }
            }
        }

        public bool ShouldSerializeis_at_work() => __pbn__is_at_work.HasValue;
        public void Resetis_at_work() => __pbn__is_at_work = null;

        [ProtoMember(5, DataFormat = DataFormat.FixedSize)]
        public ulong zone_id
        {
            get => __pbn__zone_id.GetValueOrDefault();
            set
            {
                // This is fixed64 like the other ids; once any value is stored,
                // ShouldSerializezone_id stays true until Resetzone_id.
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

        [ProtoMember(6)]
        public uint age
        {
            get => __pbn__age.GetValueOrDefault();
            set
            {
                // The age is sent as a plain varint, so values up to 127 take one byte.
                if (!(age == value))
                {
                    __pbn__age = value;
                    IsChanged = true;
                    OnPropertyChanged("age");
                }
            }
        }

        public bool ShouldSerializeage() => __pbn__age.HasValue;
        public void Resetage() => __pbn__age = null;

        [ProtoMember(7)]
        public bool selected_by_default
        {
            get => __pbn__selected_by_default.GetValueOrDefault();
            set
            {
                // Unset reads as false. Assigning false after true stores and sends an explicit
                // false, while Reset removes the field from the output.
                if (!(selected_by_default == value))
                {
                    __pbn__selected_by_default = value;
                    IsChanged = true;
                    OnPropertyChanged("selected_by_default");
                }
            }
        }

        public bool ShouldSerializeselected_by_default() => __pbn__selected_by_default.HasValue;
        public void Resetselected_by_default() => __pbn__selected_by_default = null;

        /// <summary>
        /// Stores unknown tags read from the wire so they are written back on the next
        /// serialization.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    }
}
