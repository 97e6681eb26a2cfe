namespace EA.Draneto.Persistence
{
    /// <summary>
    /// A list of ids.
    /// Only the fields this program reads are declared. Their field numbers are given in order here
    /// and are not the game's; other fields are kept as unknown fields and written back unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class IdList : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [global::ProtoBuf.ProtoMember(1)]
        public ulong[] ids
        {
            get { return __pbn__ids; }
            set { if (Equals(__pbn__ids, value)) return; __pbn__ids = value; IsChanged = true; OnPropertyChanged(nameof(ids)); }
        }
        private ulong[] __pbn__ids;
    }
}
