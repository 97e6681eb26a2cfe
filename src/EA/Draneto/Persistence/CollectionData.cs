/*
 * Persistence record for one collectible entry, serialized with protobuf-net and exposed as a view
 * model. Each setter returns early on an equal value; otherwise it stores the value, sets
 * IsChanged and raises a change notification. Tags 1 and 2 use plain fields, while tags 3 and 4
 * use nullable backing fields, so an unset value is not written.
 */
namespace EA.Draneto.Persistence
{
    [ProtoBuf.ProtoContract()]
    public class CollectionData : SolneNia.ViewModels.ViewModelBase, ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds tags that this contract doesn't declare, so protobuf-net can write them back out
        /// when the record is serialized again.
        /// </summary>
        private ProtoBuf.IExtension __pbn__extensionData;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        ulong _collectible_def_id;
        /// <summary>
        /// IsRequired makes protobuf-net write this tag even when it is 0, unlike the optional tags
        /// below.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public ulong collectible_def_id { get => _collectible_def_id; set { if (_collectible_def_id == value) return; _collectible_def_id = value; IsChanged = true; OnPropertyChanged(nameof(collectible_def_id)); } }

        ulong _collection_id;
        [ProtoBuf.ProtoMember(2, IsRequired = true)]
        public ulong collection_id { get => _collection_id; set { if (_collection_id == value) return; _collection_id = value; IsChanged = true; OnPropertyChanged(nameof(collection_id)); } }

        bool? __pbn__new;
        [ProtoBuf.ProtoMember(3)]
        public bool @new { get => __pbn__new.GetValueOrDefault(); set { if (@new == value) return; __pbn__new = value; IsChanged = true; OnPropertyChanged(nameof(@new)); } }
        public bool ShouldSerializenew() => __pbn__new != null;
        public void Resetnew() => __pbn__new = null;

        uint? __pbn__quality;
        [ProtoBuf.ProtoMember(4)]
        public uint quality { get => __pbn__quality.GetValueOrDefault(); set { if (quality == value) return; __pbn__quality = value; IsChanged = true; OnPropertyChanged(nameof(quality)); } }
        public bool ShouldSerializequality() => __pbn__quality != null;
        public void Resetquality() => __pbn__quality = null;

        EA.Draneto.Network.IconInfo _icon_info;
        [ProtoBuf.ProtoMember(5)]
        public EA.Draneto.Network.IconInfo icon_info { get => _icon_info; set { if (object.Equals(_icon_info, value)) return; _icon_info = value; IsChanged = true; OnPropertyChanged(nameof(icon_info)); } }
    }
}
