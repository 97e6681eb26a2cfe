/*
 * Saves a list of royalty entries as a protobuf-net message stored under extension tag 21032 on
 * PersistenceMaster.PersistableData. Each Royalty entry keeps its scalars in nullable backing
 * fields, so unset values read as 0 and are not written. Setters that change a value set IsChanged
 * and raise OnPropertyChanged. The tracker and each entry keep unknown fields in their own
 * extension slot.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class PersistableRoyaltyTracker : ViewModelBase, IExtensible
    {
        [ProtoContract]
        public class Royalty : ViewModelBase, IExtensible
        {
            [ProtoMember(1)]
            public uint royalty_type { get => __pbn__royalty_type.GetValueOrDefault(); set { if (!Equals(royalty_type, value)) { __pbn__royalty_type = value; IsChanged = true; OnPropertyChanged(nameof(royalty_type)); } } }
            public bool ShouldSerializeroyalty_type() => __pbn__royalty_type != null;
            public void Resetroyalty_type() => __pbn__royalty_type = null;

            /// <summary>
            /// This 64-bit value has no FixedSize format, unlike mannequin_id and zone_id, so it is
            /// written as a varint. An id with its top bit set takes ten bytes instead of eight.
            /// </summary>
            [ProtoMember(2)]
            public ulong royalty_guid64 { get => __pbn__royalty_guid64.GetValueOrDefault(); set { if (!Equals(royalty_guid64, value)) { __pbn__royalty_guid64 = value; IsChanged = true; OnPropertyChanged(nameof(royalty_guid64)); } } }
            public bool ShouldSerializeroyalty_guid64() => __pbn__royalty_guid64 != null;
            public void Resetroyalty_guid64() => __pbn__royalty_guid64 = null;

            [ProtoMember(3)]
            public Network.LocalizedString entry_name { get => __pbn__entry_name; set { if (!Equals(__pbn__entry_name, value)) { __pbn__entry_name = value; IsChanged = true; OnPropertyChanged(nameof(entry_name)); } } }

            /// <summary>
            /// Compared with != and has no DefaultValue. Assigning 0f while unset leaves the field
            /// unset because the getter already returns 0, and assigning NaN counts as a change
            /// every time.
            /// </summary>
            [ProtoMember(4)]
            public float multiplier { get => __pbn__multiplier.GetValueOrDefault(); set { if (multiplier != value) { __pbn__multiplier = value; IsChanged = true; OnPropertyChanged(nameof(multiplier)); } } }
            public bool ShouldSerializemultiplier() => __pbn__multiplier != null;
            public void Resetmultiplier() => __pbn__multiplier = null;

            [ProtoMember(5)]
            public uint current_payment { get => __pbn__current_payment.GetValueOrDefault(); set { if (!Equals(current_payment, value)) { __pbn__current_payment = value; IsChanged = true; OnPropertyChanged(nameof(current_payment)); } } }
            public bool ShouldSerializecurrent_payment() => __pbn__current_payment != null;
            public void Resetcurrent_payment() => __pbn__current_payment = null;

            private IExtension __pbn__extensionData;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            private uint? __pbn__royalty_type;
            private ulong? __pbn__royalty_guid64;
            private Network.LocalizedString __pbn__entry_name;
            private float? __pbn__multiplier;
            private uint? __pbn__current_payment;
        }

        /// <summary>
        /// Created once with no setter, so protobuf-net adds read entries to this instance. Adding
        /// or removing entries raises no property notification and sets no IsChanged here.
        /// </summary>
        [ProtoMember(1)]
        public List<Royalty> royalties { get; } = new List<Royalty>();

        /// <summary>
        /// Tag 21032 on PersistableData belongs to this tracker; Get returns null for a null holder
        /// or an absent tag, and Set appends under the tag.
        /// </summary>
        public static class Extensions
        {
            public static PersistableRoyaltyTracker Getpersistable_data(PersistenceMaster.PersistableData obj)
            {
                if (obj != null)
                    return Extensible.GetValue<PersistableRoyaltyTracker>(obj, 21032);
                return null;
            }
            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableRoyaltyTracker value)
            {
                Extensible.AppendValue(obj, 21032, value);
            }
        }

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
