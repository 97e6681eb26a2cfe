/*
 * Defines a protobuf-net message carrying one required sim_id, whose setter sets IsChanged and
 * calls OnPropertyChanged only when the value really differs.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
    public class BuffClearAll : ViewModelBase, global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private ulong _sim_id = default;
        /// <summary>
        /// IsRequired makes protobuf-net write sim_id even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        
        public ulong sim_id { get => _sim_id; set { if (_sim_id == value) { return; }; _sim_id = value; IsChanged = true; OnPropertyChanged("sim_id"); } }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
