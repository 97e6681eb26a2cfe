/*
 * A protobuf-net message that names a lot by a required id, with an optional household value. It
 * also acts as a view model, setting IsChanged and notifying on each real change.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class LotId : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private uint _id;
        private ulong? __pbn__household;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1, IsRequired = true)]
        public uint id { get => _id; set { if (_id == value) return; _id = value; IsChanged = true; OnPropertyChanged(); } }
        [ProtoMember(2)]
        public ulong household { get => __pbn__household.GetValueOrDefault(); set { if (household == value) return; __pbn__household = value; IsChanged = true; OnPropertyChanged(); } }
        public bool ShouldSerializehousehold() => __pbn__household != null;
        public void Resethousehold() => __pbn__household = null;
    }
}
