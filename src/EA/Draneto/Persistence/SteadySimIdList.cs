/*
 * Wraps an array of sim ids in a protobuf-net contract with change notification, writing each id
 * as an 8-byte fixed64.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class SteadySimIdList : ViewModelBase, IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong[] __pbn__sim_id;
        [ProtoMember(1, DataFormat = DataFormat.FixedSize )]
        public ulong[] sim_id
        {
            get => __pbn__sim_id;
            set
            {
                // Arrays compare by reference here, so a new array with equal ids still sets
                // IsChanged, while editing elements in place does not.
                if (Equals(__pbn__sim_id, value)) return;
                __pbn__sim_id = value;

                IsChanged = true;
                OnPropertyChanged(nameof(sim_id));
            }
        }
    }
}
