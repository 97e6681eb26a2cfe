/*
 * Persists a list of situation ids as a protobuf-net message, attached to
 * PersistenceMaster.PersistableData as extension field 21048 through the nested Extensions
 * helpers. The setter skips an equal value, and otherwise stores it, sets IsChanged and raises
 * OnPropertyChanged.
 */
using System;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
    [ProtoContract()]
    public class PersistableSituationSchedulerComponent : ViewModelBase, IExtensible
    {
        private ulong[] __pbn__situation_ids;
        [ProtoBuf.ProtoMember(1)]
        public ulong[] situation_ids
        {
            get { return this.__pbn__situation_ids; }
            // Equality is by array reference. A null or a new array is recorded as a change, but
            // edits inside the current array are not.
            set { if (Object.Equals(this.__pbn__situation_ids, value)) return; this.__pbn__situation_ids = value; IsChanged = true; OnPropertyChanged("situation_ids"); }
        }

        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        public static class Extensions
        {
            /// <summary>
            /// Returns null for a null container, and otherwise reads field 21048, the same number
            /// the setter appends under.
            /// </summary>
            public static PersistableSituationSchedulerComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
                => obj == null ? default(PersistableSituationSchedulerComponent) : ProtoBuf.Extensible.GetValue<PersistableSituationSchedulerComponent>(obj, 21048);
            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableSituationSchedulerComponent value)
                => ProtoBuf.Extensible.AppendValue<PersistableSituationSchedulerComponent>(obj, 21048, value);
        }
    }
}
