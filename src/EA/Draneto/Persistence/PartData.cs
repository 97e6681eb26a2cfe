namespace EA.Draneto.Persistence
{
    /// <summary>
    /// One part and the body type it is worn on.
    /// Only the fields this program reads are declared. Their field numbers are given in order here
    /// and are not the game's; other fields are kept as unknown fields and written back unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class PartData : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [global::ProtoBuf.ProtoMember(1)]
        public ulong id
        {
            get { return __pbn__id.GetValueOrDefault(); }
            set { if (id == value) return; __pbn__id = value; IsChanged = true; OnPropertyChanged(nameof(id)); }
        }
        public bool ShouldSerializeid() => __pbn__id != null;
        public void Resetid() => __pbn__id = null;
        private ulong? __pbn__id;

        [global::ProtoBuf.ProtoMember(2)]
        public uint body_type
        {
            get { return __pbn__body_type.GetValueOrDefault(); }
            set { if (body_type == value) return; __pbn__body_type = value; IsChanged = true; OnPropertyChanged(nameof(body_type)); }
        }
        public bool ShouldSerializebody_type() => __pbn__body_type != null;
        public void Resetbody_type() => __pbn__body_type = null;
        private uint? __pbn__body_type;
    }
}
