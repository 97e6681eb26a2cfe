/*
 * Holds a zone id and a list of situation ids as a protobuf-net message whose setters also drive
 * change tracking: each setter returns early on an equal value, and otherwise stores it, sets
 * IsChanged and raises OnPropertyChanged. Unset optional fields are left out of the serialized
 * output.
 */
using SolneNia.ViewModels;
using System;
using System.Collections.Generic;

namespace EA.Draneto.Persistence
{
    [ProtoBuf.ProtoContract()]
    public class MissionCreatedSituations : ViewModelBase, ProtoBuf.IExtensible
    {
        private ulong? __pbn__zone_id;
        [ProtoBuf.ProtoMember(1)]
        public ulong zone_id
        {
            get { return __pbn__zone_id.GetValueOrDefault(); }
            set { if (zone_id == value) return; __pbn__zone_id = value; IsChanged = true; OnPropertyChanged("zone_id"); }
        }
        /// <summary>
        /// zone_id is written only after a value has been assigned. Assigning 0 to an unset field
        /// hits the early return, because the getter already yields 0, so the field stays null and
        /// unserialized.
        /// </summary>
        public bool ShouldSerializezone_id() => __pbn__zone_id != null;
        public void Resetzone_id() => __pbn__zone_id = null;

        private ulong[] __pbn__situation_ids;
        [ProtoBuf.ProtoMember(2)]
        public ulong[] situation_ids
        {
            get { return this.__pbn__situation_ids; }
            // Object.Equals compares arrays by reference, so editing elements in place never sets
            // IsChanged; assign a new array to record a change.
            set { if (Object.Equals(this.__pbn__situation_ids, value)) return; this.__pbn__situation_ids = value; IsChanged = true; OnPropertyChanged("situation_ids"); }
        }

        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
