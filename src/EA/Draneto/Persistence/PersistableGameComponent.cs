/*
 * Persists a high score and the sim ids tied to it as a protobuf-net message. The nested
 * Extensions helpers attach it to PersistenceMaster.PersistableData as extension field 21043.
 * Setters skip unchanged values and otherwise set IsChanged and raise OnPropertyChanged, so every
 * stored edit reaches the view model layer.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
    [ProtoContract()]
    public class PersistableGameComponent : ViewModelBase, IExtensible
    {
        private ulong[] __pbn__high_score_sim_ids;
        [ProtoBuf.ProtoMember(1)]
        public ulong[] high_score_sim_ids
        {
            get { return this.__pbn__high_score_sim_ids; }
            // Array equality is by reference. A new array with identical ids still counts as a
            // change, while editing elements of the current array does not.
            set { if (Object.Equals(this.__pbn__high_score_sim_ids, value)) return; this.__pbn__high_score_sim_ids = value; IsChanged = true; OnPropertyChanged("high_score_sim_ids"); }
        }

        private float? __pbn__high_score;
        [ProtoBuf.ProtoMember(2)]
        public float high_score
        {
            get { return __pbn__high_score.GetValueOrDefault(); }
            // This is float equality. Assigning NaN never matches the stored value, so it marks a
            // change every time.
            set { if (high_score == value) return; __pbn__high_score = value; IsChanged = true; OnPropertyChanged("high_score"); }
        }
        public bool ShouldSerializehigh_score() => __pbn__high_score != null;
        /// <summary>
        /// Returns high_score to unset without touching IsChanged or raising a notification.
        /// </summary>
        public void Resethigh_score() => __pbn__high_score = null;

        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        public static class Extensions
        {
            /// <summary>
            /// Returns null for a null container. The getter and setter must share field number
            /// 21043, or values written by one would not be found by the other.
            /// </summary>
            public static PersistableGameComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
                => obj == null ? default(PersistableGameComponent) : ProtoBuf.Extensible.GetValue<PersistableGameComponent>(obj, 21043);
            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableGameComponent value)
                => ProtoBuf.Extensible.AppendValue<PersistableGameComponent>(obj, 21043, value);
        }
    }
}
