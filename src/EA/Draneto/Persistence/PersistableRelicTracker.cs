/*
 * Persists the list of known relic ids as a protobuf-net message. The nested helpers read it from,
 * or append it to, PersistenceMaster.PersistableData under extension field 21045. The setter
 * follows the shared pattern: it skips equal values, and otherwise stores the value, sets
 * IsChanged and notifies.
 */
using System;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
    [ProtoContract()]
    public class PersistableRelicTracker : ViewModelBase, IExtensible
    {
        private ulong[] __pbn__known_relics;
        [ProtoBuf.ProtoMember(1)]
        public ulong[] known_relics
        {
            get { return this.__pbn__known_relics; }
            // The equality check compares array references, so element edits made in place go
            // unnoticed by IsChanged; a replacement array records the change.
            set { if (Object.Equals(this.__pbn__known_relics, value)) return; this.__pbn__known_relics = value; IsChanged = true; OnPropertyChanged("known_relics"); }
        }

        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        public static class Extensions
        {
            public static PersistableRelicTracker Getpersistable_data(PersistenceMaster.PersistableData obj)
                => obj == null ? default(PersistableRelicTracker) : ProtoBuf.Extensible.GetValue<PersistableRelicTracker>(obj, 21045);
            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableRelicTracker value)
                => ProtoBuf.Extensible.AppendValue<PersistableRelicTracker>(obj, 21045, value);
        }
    }
}
