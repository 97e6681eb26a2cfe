/*
 * Holds one ranked statistic as a protobuf-net message: a name hash, a float value, current and
 * highest rank levels, the time of the last value change, and two flags. Every field is optional
 * and kept in a nullable backing field. It reads as 0 or false while unset and is serialized only
 * once assigned, as its ShouldSerialize method reports; its Reset method returns it to unset
 * without marking a change. Setters return on an equal value, and otherwise store it, set
 * IsChanged and raise OnPropertyChanged.
 */
using SolneNia.ViewModels;
using System.Collections.Generic;

namespace EA.Draneto.Persistence
{
    [ProtoBuf.ProtoContract()]
    public class RankedStatistic : ViewModelBase, ProtoBuf.IExtensible
    {
        private ulong? __pbn__name_hash;
        [ProtoBuf.ProtoMember(1)]
        public ulong name_hash
        {
            get { return __pbn__name_hash.GetValueOrDefault(); }
            // The comparison goes through the getter, so writing 0 to an unset name_hash returns
            // early and the hash stays out of the output.
            set { if (name_hash == value) return; __pbn__name_hash = value; IsChanged = true; OnPropertyChanged("name_hash"); }
        }
        public bool ShouldSerializename_hash() => __pbn__name_hash != null;
        public void Resetname_hash() => __pbn__name_hash = null;

        private float? __pbn__value;
        [ProtoBuf.ProtoMember(2)]
        public float value
        {
            get { return __pbn__value.GetValueOrDefault(); }
            // this.value names the property, while the bare value is the setter's incoming
            // argument. Float == drives the check: assigning NaN never equals the stored value, so
            // it marks a change each time. Because 0.0 and -0.0 compare equal, assigning -0.0 over
            // 0.0 is dropped.
            set { if (this.value == value) return; __pbn__value = value; IsChanged = true; OnPropertyChanged("value"); }
        }
        public bool ShouldSerializevalue() => __pbn__value != null;
        public void Resetvalue() => __pbn__value = null;

        private ulong? __pbn__rank_level;
        [ProtoBuf.ProtoMember(3)]
        public ulong rank_level
        {
            get { return __pbn__rank_level.GetValueOrDefault(); }
            // Nothing here ties rank_level to highest_level; each setter stores whatever it is
            // given.
            set { if (rank_level == value) return; __pbn__rank_level = value; IsChanged = true; OnPropertyChanged("rank_level"); }
        }
        public bool ShouldSerializerank_level() => __pbn__rank_level != null;
        public void Resetrank_level() => __pbn__rank_level = null;

        private ulong? __pbn__highest_level;
        [ProtoBuf.ProtoMember(4)]
        public ulong highest_level
        {
            get { return __pbn__highest_level.GetValueOrDefault(); }
            set { if (highest_level == value) return; __pbn__highest_level = value; IsChanged = true; OnPropertyChanged("highest_level"); }
        }
        public bool ShouldSerializehighest_level() => __pbn__highest_level != null;
        public void Resethighest_level() => __pbn__highest_level = null;

        private ulong? __pbn__time_of_last_value_change;
        [ProtoBuf.ProtoMember(5)]
        public ulong time_of_last_value_change
        {
            get { return __pbn__time_of_last_value_change.GetValueOrDefault(); }
            // The setter stores the given time as is. It is not updated automatically when value
            // changes.
            set { if (time_of_last_value_change == value) return; __pbn__time_of_last_value_change = value; IsChanged = true; OnPropertyChanged("time_of_last_value_change"); }
        }
        public bool ShouldSerializetime_of_last_value_change() => __pbn__time_of_last_value_change != null;
        public void Resettime_of_last_value_change() => __pbn__time_of_last_value_change = null;

        private bool? __pbn__initial_loots_awarded;
        [ProtoBuf.ProtoMember(6)]
        public bool initial_loots_awarded
        {
            get { return __pbn__initial_loots_awarded.GetValueOrDefault(); }
            // Setting false on an unset flag does nothing, because the getter already yields
            // false. The flag is serialized only after it is set to true, or set to false after
            // having been true.
            set { if (initial_loots_awarded == value) return; __pbn__initial_loots_awarded = value; IsChanged = true; OnPropertyChanged("initial_loots_awarded"); }
        }
        public bool ShouldSerializeinitial_loots_awarded() => __pbn__initial_loots_awarded != null;
        public void Resetinitial_loots_awarded() => __pbn__initial_loots_awarded = null;

        private bool? __pbn__inclusive_rank_threshold;
        [ProtoBuf.ProtoMember(7)]
        public bool inclusive_rank_threshold
        {
            get { return __pbn__inclusive_rank_threshold.GetValueOrDefault(); }
            // Same flag rule: false assigned while unset stays unset. For example, true then false
            // stores false and makes ShouldSerializeinclusive_rank_threshold return true.
            set { if (inclusive_rank_threshold == value) return; __pbn__inclusive_rank_threshold = value; IsChanged = true; OnPropertyChanged("inclusive_rank_threshold"); }
        }
        public bool ShouldSerializeinclusive_rank_threshold() => __pbn__inclusive_rank_threshold != null;
        /// <summary>
        /// Reset neither sets IsChanged nor raises OnPropertyChanged.
        /// </summary>
        public void Resetinclusive_rank_threshold() => __pbn__inclusive_rank_threshold = null;

        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// Holds fields that this contract does not declare, so they can be kept across a
        /// read-then-write round trip.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
