/*
 * Serializable pair of a situation id and a medal value for protobuf-net, held in a household's
 * medal list. Both fields are optional and read 0 while unset, and each setter raises IsChanged
 * and a property notification only on a real change.
 */
namespace EA.Draneto.Persistence
{
    [ProtoBuf.ProtoContract()]
    public class SituationEarnedMedals : SolneNia.ViewModels.ViewModelBase, ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        ulong? __pbn__situation_id;
        /// <summary>
        /// The id is written as a fixed eight-byte value rather than a varint.
        /// </summary>
        [ProtoBuf.ProtoMember(1, DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public ulong situation_id { get => __pbn__situation_id.GetValueOrDefault(); set { if (situation_id == value) return; __pbn__situation_id = value; IsChanged = true; OnPropertyChanged(nameof(situation_id)); } }
        public bool ShouldSerializesituation_id() => __pbn__situation_id != null;
        public void Resetsituation_id() => __pbn__situation_id = null;

        uint? __pbn__medal;
        [ProtoBuf.ProtoMember(2)]
        public uint medal { get => __pbn__medal.GetValueOrDefault(); set { if (medal == value) return; __pbn__medal = value; IsChanged = true; OnPropertyChanged(nameof(medal)); } }
        public bool ShouldSerializemedal() => __pbn__medal != null;
        public void Resetmedal() => __pbn__medal = null;
    }
}
