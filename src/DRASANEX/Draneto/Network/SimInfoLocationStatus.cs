/*
 * Reports one sim's age, home status and zone as a protobuf-net message that also serves as a view
 * model; HouseholdLocationStatus keeps a list of them. Each field has nullable storage with
 * ShouldSerialize and Reset methods, so only stored fields are written. Setters store a value only
 * when it differs from the current reading.
 */
using SolneNia.ViewModels;
using ProtoBuf;

namespace DRASANEX.Draneto.Network
{
    [ProtoContract]
    public class SimInfoLocationStatus : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__sim_id;
        private uint? __pbn__age;
        private bool? __pbn__is_at_home;
        private ulong? __pbn__zone_id;

        /// <summary>
        /// This is a fixed64 field that always takes eight bytes, so a small id such as 7 costs the
        /// same as a large one.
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
        public uint age
        {
            get => __pbn__age.GetValueOrDefault();
            set
            {
                // The age is sent as a varint, so 30 takes one byte. Assigning 0 to an unset age
                // leaves it unset and omitted.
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

        [ProtoMember(3)]
        public bool is_at_home
        {
            get => __pbn__is_at_home.GetValueOrDefault();
            set
            {
                // Reads false when unset, so setting false on a fresh object records nothing.
                if (!(is_at_home == value))
                {
                    __pbn__is_at_home = value;
                    IsChanged = true;
                    OnPropertyChanged("is_at_home");
                }
            }
        }

        public bool ShouldSerializeis_at_home() => __pbn__is_at_home.HasValue;
        public void Resetis_at_home() => __pbn__is_at_home = null;

        [ProtoMember(4, DataFormat = DataFormat.FixedSize)]
        public ulong zone_id
        {
            get => __pbn__zone_id.GetValueOrDefault();
            set
            {
                // This is fixed64 like sim_id. Resetzone_id drops it from the output even after a
                // value was stored.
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
        /// Keeps unread tags so re-serializing this object does not lose them.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    }
}
