/*
 * Records a sim's sickness history as a protobuf-net message: a list of earlier sickness ids plus
 * a nested SicknessData message for the current sickness. SicknessData holds the sickness id, the
 * ids of discovered symptoms, exams performed, treatments performed and treatments ruled out, and
 * a discovered flag. The tracker is stored on PersistenceMaster.PersistableData as extension field
 * 21044 through the Extensions helpers. Every setter at both levels returns on an equal value, and
 * otherwise stores it, sets IsChanged on its own instance and raises OnPropertyChanged.
 */
using System;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
    [ProtoContract()]
    public class PersistableSicknessTracker : ViewModelBase, IExtensible
    {
        private ulong[] __pbn__previous_sicknesses;
        [ProtoBuf.ProtoMember(1)]
        public ulong[] previous_sicknesses
        {
            get { return this.__pbn__previous_sicknesses; }
            // Arrays compare by reference here, so appending a sickness means assigning a new
            // array; editing the existing array raises nothing.
            set { if (Object.Equals(this.__pbn__previous_sicknesses, value)) return; this.__pbn__previous_sicknesses = value; IsChanged = true; OnPropertyChanged("previous_sicknesses"); }
        }

        private SicknessData __pbn__current_sickness;
        [ProtoBuf.ProtoMember(2)]
        public SicknessData current_sickness
        {
            get { return this.__pbn__current_sickness; }
            // Assigning null clears the current sickness. Assigning the instance already held does
            // nothing.
            set { if (Object.Equals(this.__pbn__current_sickness, value)) return; this.__pbn__current_sickness = value; IsChanged = true; OnPropertyChanged("current_sickness"); }
        }

        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Describes the sickness in progress. Its array fields follow the same reference-equality
        /// rule as previous_sicknesses.
        /// </summary>
        [ProtoContract()]
        public class SicknessData : ViewModelBase, IExtensible
        {
            private ulong __pbn__sickness;
            /// <summary>
            /// With IsRequired and a plain ulong backing field, the sickness id is always written,
            /// even when 0. It has no unset state and no ShouldSerialize or Reset pair.
            /// </summary>
            [ProtoBuf.ProtoMember(1, IsRequired = true)]
            public ulong sickness
            {
                get { return this.__pbn__sickness; }
                set { if (this.__pbn__sickness == value) return; this.__pbn__sickness = value; IsChanged = true; OnPropertyChanged("sickness"); }
            }

            private ulong[] __pbn__symptoms_discovered;
            [ProtoBuf.ProtoMember(2)]
            public ulong[] symptoms_discovered
            {
                get { return this.__pbn__symptoms_discovered; }
                // Replace the array rather than mutating it. Element edits never pass the
                // reference check, so they never set IsChanged.
                set { if (Object.Equals(this.__pbn__symptoms_discovered, value)) return; this.__pbn__symptoms_discovered = value; IsChanged = true; OnPropertyChanged("symptoms_discovered"); }
            }

            private ulong[] __pbn__exams_performed;
            [ProtoBuf.ProtoMember(3)]
            public ulong[] exams_performed
            {
                get { return this.__pbn__exams_performed; }
                set { if (Object.Equals(this.__pbn__exams_performed, value)) return; this.__pbn__exams_performed = value; IsChanged = true; OnPropertyChanged("exams_performed"); }
            }

            private ulong[] __pbn__treatments_performed;
            [ProtoBuf.ProtoMember(4)]
            public ulong[] treatments_performed
            {
                get { return this.__pbn__treatments_performed; }
                set { if (Object.Equals(this.__pbn__treatments_performed, value)) return; this.__pbn__treatments_performed = value; IsChanged = true; OnPropertyChanged("treatments_performed"); }
            }

            private ulong[] __pbn__treatments_ruled_out;
            [ProtoBuf.ProtoMember(5)]
            public ulong[] treatments_ruled_out
            {
                get { return this.__pbn__treatments_ruled_out; }
                set { if (Object.Equals(this.__pbn__treatments_ruled_out, value)) return; this.__pbn__treatments_ruled_out = value; IsChanged = true; OnPropertyChanged("treatments_ruled_out"); }
            }

            private bool __pbn__is_discovered;
            /// <summary>
            /// Required like sickness, so false is written explicitly rather than omitted.
            /// </summary>
            [ProtoBuf.ProtoMember(6, IsRequired = true)]
            public bool is_discovered
            {
                get { return this.__pbn__is_discovered; }
                set { if (this.__pbn__is_discovered == value) return; this.__pbn__is_discovered = value; IsChanged = true; OnPropertyChanged("is_discovered"); }
            }

            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
        public static class Extensions
        {
            /// <summary>
            /// Returns null when the container is null. Otherwise it reads field 21044, which the
            /// setter below must share.
            /// </summary>
            public static PersistableSicknessTracker Getpersistable_data(PersistenceMaster.PersistableData obj)
                => obj == null ? default(PersistableSicknessTracker) : ProtoBuf.Extensible.GetValue<PersistableSicknessTracker>(obj, 21044);
            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableSicknessTracker value)
                => ProtoBuf.Extensible.AppendValue<PersistableSicknessTracker>(obj, 21044, value);
        }
    }
}
