/*
 * A protobuf-net message naming an object and a channel on it, with the same required-field layout
 * as SoundSkipToNext. Both values are written even when they are 0.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class SoundStop : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong _objectId;
        private uint _channel;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1, IsRequired = true)]
        public ulong object_id { get => _objectId; set { if (_objectId == value) return; _objectId = value; IsChanged = true; OnPropertyChanged(); } }
        [ProtoMember(2, IsRequired = true)]
        public uint channel { get => _channel; set { if (_channel == value) return; _channel = value; IsChanged = true; OnPropertyChanged(); } }
    }
}
