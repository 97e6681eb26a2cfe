namespace EA.Draneto.Persistence
{
    /// <summary>
    /// Message of the game's format that this program only carries. Its fields are not declared:
    /// protobuf-net keeps them as unknown fields and writes them back unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class PersistableStatisticsTracker : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
