/*
 * Wraps a single reward count as a protobuf-net message that also raises property change
 * notifications.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class RewardCount : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private uint _count;

        /// <summary>
        /// IsRequired makes the count go on the wire even when it is 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public uint count {
            get => _count;
            set {
                if (_count == value) return;
                _count = value;
                IsChanged = true;
                OnPropertyChanged(nameof(count));
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
    }
}
