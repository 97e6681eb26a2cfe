/*
 * Holds the saved state of an open-streets record as a protobuf-net contract that also raises
 * change notifications for a view-model layer. Each scalar field keeps a nullable backing value,
 * so the serializer can tell an unset field from a stored zero. It does this through the
 * ShouldSerialize and Reset method pairs, which it finds by name. Setters skip equal values;
 * otherwise they store the value, set IsChanged and then raise OnPropertyChanged.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class OpenStreetsData : ViewModelBase, IExtensible
    {
        /// <summary>
        /// Keeps fields read from the stream that match no member, so they are written back on the
        /// next serialize instead of being dropped.
        /// </summary>
        private ProtoBuf.IExtension __pbn__extensionData;

        /// <summary>
        /// protobuf-net reaches the extension store through this; with createIfMissing true the
        /// store is created on first need.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong? __pbn__world_id;
        [ProtoMember(1)]
        public ulong world_id
        {
            get => __pbn__world_id.GetValueOrDefault();
            set
            {
                // The comparison goes through the getter, so assigning 0 to an unset world_id
                // returns here and leaves it unset. ShouldSerializeworld_id then stays false and
                // tag 1 is not written.
                if (world_id == value) return;
                __pbn__world_id = value;

                IsChanged = true;
                OnPropertyChanged(nameof(world_id));
            }
        }

        /// <summary>
        /// protobuf-net finds this by its name; returning false leaves tag 1 out of the output.
        /// </summary>
        public bool ShouldSerializeworld_id() => __pbn__world_id != null;
        /// <summary>
        /// Clears presence without setting IsChanged or raising a notification.
        /// </summary>
        public void Resetworld_id() => __pbn__world_id = null;

        private ulong? __pbn__nbh_id;
        [ProtoMember(2)]
        public ulong nbh_id
        {
            get => __pbn__nbh_id.GetValueOrDefault();
            set
            {
                if (nbh_id == value) return;
                __pbn__nbh_id = value;

                IsChanged = true;
                OnPropertyChanged(nameof(nbh_id));
            }
        }

        public bool ShouldSerializenbh_id() => __pbn__nbh_id != null;
        public void Resetnbh_id() => __pbn__nbh_id = null;

        private ObjectList __pbn__objects;
        [ProtoMember(4)]
        public ObjectList objects
        {
            get => __pbn__objects;
            set
            {
                // Static object.Equals tolerates null on either side, so setting to or from null
                // needs no extra check.
                if (Equals(__pbn__objects, value)) return;
                __pbn__objects = value;
                
                IsChanged = true;
                OnPropertyChanged(nameof(objects));
            }
        }

        /// <summary>
        /// This get-only list is filled in place by the deserializer; adding or removing items
        /// neither sets IsChanged nor raises a notification.
        /// </summary>
        [ProtoMember(5)]
        public List<SituationSeedData> situation_seeds { get; } = new List<SituationSeedData>();

        private ulong? __pbn__active_household_id_on_save;
        /// <summary>
        /// FixedSize writes the value as an 8-byte fixed64 instead of a varint, so large ids take a
        /// constant 8 bytes rather than up to 10.
        /// </summary>
        [ProtoMember(6, DataFormat = DataFormat.FixedSize)]
        public ulong active_household_id_on_save
        {
            get => __pbn__active_household_id_on_save.GetValueOrDefault();
            set
            {
                if (active_household_id_on_save == value) return;
                __pbn__active_household_id_on_save = value;

                IsChanged = true;
                OnPropertyChanged(nameof(active_household_id_on_save));
            }
        }

        public bool ShouldSerializeactive_household_id_on_save() => __pbn__active_household_id_on_save != null;
        public void Resetactive_household_id_on_save() => __pbn__active_household_id_on_save = null;

        private ulong? __pbn__active_zone_id_on_save;
        [ProtoMember(7, DataFormat = DataFormat.FixedSize)]
        public ulong active_zone_id_on_save
        {
            get => __pbn__active_zone_id_on_save.GetValueOrDefault();
            set
            {
                if (active_zone_id_on_save == value) return;
                __pbn__active_zone_id_on_save = value;

                IsChanged = true;
                OnPropertyChanged(nameof(active_zone_id_on_save));
            }
        }

        public bool ShouldSerializeactive_zone_id_on_save() => __pbn__active_zone_id_on_save != null;
        public void Resetactive_zone_id_on_save() => __pbn__active_zone_id_on_save = null;

        private ulong? __pbn__sim_time_on_save;
        [ProtoMember(8)]
        public ulong sim_time_on_save
        {
            get => __pbn__sim_time_on_save.GetValueOrDefault();
            set
            {
                if (sim_time_on_save == value) return;
                __pbn__sim_time_on_save = value;

                IsChanged = true;
                OnPropertyChanged(nameof(sim_time_on_save));
            }
        }

        public bool ShouldSerializesim_time_on_save() => __pbn__sim_time_on_save != null;
        public void Resetsim_time_on_save() => __pbn__sim_time_on_save = null;

        private OpenStreetDirectorData __pbn__open_street_director;
        [ProtoMember(9)]
        public OpenStreetDirectorData open_street_director
        {
            get => __pbn__open_street_director;
            set
            {
                if (Equals(__pbn__open_street_director, value)) return;
                __pbn__open_street_director = value;
                
                IsChanged = true;
                OnPropertyChanged(nameof(open_street_director));
            }
        }

        private ConditionalLayerServiceData __pbn__conditional_layer_service;
        [ProtoMember(10)]
        public ConditionalLayerServiceData conditional_layer_service
        {
            get => __pbn__conditional_layer_service;
            set
            {
                if (Equals(__pbn__conditional_layer_service, value)) return;
                __pbn__conditional_layer_service = value;
                
                IsChanged = true;
                OnPropertyChanged(nameof(conditional_layer_service));
            }
        }

        /// <summary>
        /// Tag 12 is declared before tag 11; the ProtoMember tags, not the order in the source,
        /// identify fields on the wire.
        /// </summary>
        [ProtoMember(12)]
        public List<SituationConditionalLayerData> situation_conditional_layers { get; } = new List<SituationConditionalLayerData>();

        private AmbientServiceData __pbn__ambient_service;
        [ProtoMember(11)]
        public AmbientServiceData ambient_service
        {
            get => __pbn__ambient_service;
            set
            {
                if (Equals(__pbn__ambient_service, value)) return;
                __pbn__ambient_service = value;
                
                IsChanged = true;
                OnPropertyChanged(nameof(ambient_service));
            }
        }
    }
}
