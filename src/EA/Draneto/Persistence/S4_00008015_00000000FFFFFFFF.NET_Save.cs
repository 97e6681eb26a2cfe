/*
 * A protobuf-net message holding one optional owner id; the setter marks the object changed and
 * notifies listeners, while fields with unknown tags read from a save are kept in the extension
 * store.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
    [ProtoContractAttribute()]
    public class PersistableMultiUnitOwnershipService : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong? __pbn__npc_property_owner_id;
        public bool ShouldSerializenpc_property_owner_id() { return __pbn__npc_property_owner_id.HasValue; }
        public void Resetnpc_property_owner_id() { __pbn__npc_property_owner_id = null; }
        
        /// <summary>
        /// FixedSize writes the id as 8 raw bytes (fixed64) rather than a varint, so any reader
        /// must use the same wire format for tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"npc_property_owner_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong npc_property_owner_id
        {
            get => __pbn__npc_property_owner_id.GetValueOrDefault();
            // The check compares with the getter, so assigning 0 to an unset id does nothing: the
            // field stays null, IsChanged is not set and tag 1 is not written.
            set { if (npc_property_owner_id != value) { __pbn__npc_property_owner_id = value; IsChanged = true; OnPropertyChanged(nameof(npc_property_owner_id)); } }
        }
    
    }

}
