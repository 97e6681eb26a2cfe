/*
 * Protobuf-net record that flags whether a situation entry is new, with the same early-return
 * setters and change notification as the other persistence types.
 */
namespace EA.Draneto.Persistence
{
    [ProtoBuf.ProtoContract()]
    public class SituationNewEntry : SolneNia.ViewModels.ViewModelBase, ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        ulong? __pbn__situation_id;
        [ProtoBuf.ProtoMember(1, DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public ulong situation_id { get => __pbn__situation_id.GetValueOrDefault(); set { if (situation_id == value) return; __pbn__situation_id = value; IsChanged = true; OnPropertyChanged(nameof(situation_id)); } }
        public bool ShouldSerializesituation_id() => __pbn__situation_id != null;
        public void Resetsituation_id() => __pbn__situation_id = null;

        bool? __pbn__new_entry;
        /// <summary>
        /// new_entry reads true while unset, so the tag stays absent until false is assigned.
        /// Assigning true to a fresh entry changes nothing, and Reset restores the true default
        /// without a notification.
        /// </summary>
        [ProtoBuf.ProtoMember(2), global::System.ComponentModel.DefaultValue(true)]
        public bool new_entry { get => __pbn__new_entry ?? true; set { if (new_entry == value) return; __pbn__new_entry = value; IsChanged = true; OnPropertyChanged(nameof(new_entry)); } }
        public bool ShouldSerializenew_entry() => __pbn__new_entry != null;
        public void Resetnew_entry() => __pbn__new_entry = null;
    }
}
