/*
 * Defines a protobuf-net message carrying one required tutorial_id, whose setter sets IsChanged
 * and calls OnPropertyChanged only when the value differs.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
    public class TutorialUpdate : ViewModelBase, global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private ulong _tutorial_id = default;
        /// <summary>
        /// IsRequired has protobuf-net write the identifier even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        
        public ulong tutorial_id { get => _tutorial_id; set { if (_tutorial_id == value) { return; }; _tutorial_id = value; IsChanged = true; OnPropertyChanged("tutorial_id"); } }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
