namespace EA.Draneto.Persistence
{
    /// <summary>
    /// One pelt layer of a pet and its packed ARGB color.
    /// Only the fields this program reads are declared. Their field numbers are given in order here
    /// and are not the game's; other fields are kept as unknown fields and written back unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class PeltLayerData : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [global::ProtoBuf.ProtoMember(1)]
        public ulong layer_id
        {
            get { return __pbn__layer_id.GetValueOrDefault(); }
            set { if (layer_id == value) return; __pbn__layer_id = value; IsChanged = true; OnPropertyChanged(nameof(layer_id)); }
        }
        public bool ShouldSerializelayer_id() => __pbn__layer_id != null;
        public void Resetlayer_id() => __pbn__layer_id = null;
        private ulong? __pbn__layer_id;

        [global::ProtoBuf.ProtoMember(2)]
        public uint color
        {
            get { return __pbn__color.GetValueOrDefault(); }
            set { if (color == value) return; __pbn__color = value; IsChanged = true; OnPropertyChanged(nameof(color)); }
        }
        public bool ShouldSerializecolor() => __pbn__color != null;
        public void Resetcolor() => __pbn__color = null;
        private uint? __pbn__color;
    }
}
