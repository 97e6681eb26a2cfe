/*
 * Holds one delivery record as a protobuf-net message that is also a bindable view model. Each of
 * its three fields sits in a nullable backing field, so an unset field reads as 0 but is left out
 * when the object is written. Each setter compares through the getter and only on a real
 * difference stores the value, sets IsChanged and raises OnPropertyChanged. GetExtensionObject
 * keeps any field numbers the contract does not declare, so they survive a read followed by a
 * write.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Persistence
{

    [global::ProtoBuf.ProtoContract()]
    public class Delivery : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Storage that protobuf-net uses for field numbers read from the wire that no member of
        /// this class claims.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// FixedSize writes this id as an 8-byte fixed64 rather than a varint, whatever its
        /// magnitude.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong sim_id
        {
            get => __pbn__sim_id ?? default;
            set
            {
                // Compares through the getter, so on a fresh instance assigning 0 matches the
                // default: the backing field stays null and ShouldSerializesim_id stays false.
                if (sim_id != value)
                {
                    __pbn__sim_id = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }
        }
        private ulong? __pbn__sim_id;
        /// <summary>
        /// protobuf-net calls ShouldSerialize* to decide whether to write the field. Reset* returns
        /// it to unset without setting IsChanged or raising a change event.
        /// </summary>
        public bool ShouldSerializesim_id() => __pbn__sim_id != null;
        public void Resetsim_id() => __pbn__sim_id = null;

        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong delivery_tuning_guid
        {
            get => __pbn__delivery_tuning_guid ?? default;
            set
            {
                if (delivery_tuning_guid != value)
                {
                    __pbn__delivery_tuning_guid = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }
        }
        private ulong? __pbn__delivery_tuning_guid;
        public bool ShouldSerializedelivery_tuning_guid() => __pbn__delivery_tuning_guid != null;
        public void Resetdelivery_tuning_guid() => __pbn__delivery_tuning_guid = null;

        /// <summary>
        /// With no DataFormat this goes out as a varint, so small times take fewer bytes than the
        /// fixed 8 used by the two ids above.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3)]
        public ulong expected_arrival_time
        {
            get => __pbn__expected_arrival_time ?? default;
            set
            {
                if (expected_arrival_time != value)
                {
                    __pbn__expected_arrival_time = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }
        }
        private ulong? __pbn__expected_arrival_time;
        public bool ShouldSerializeexpected_arrival_time() => __pbn__expected_arrival_time != null;
        public void Resetexpected_arrival_time() => __pbn__expected_arrival_time = null;
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
