/*
 * Protobuf message identifying two sims, the one starting the kickout and the one it targets, both
 * required on the wire. Each setter sets IsChanged and notifies only when the stored id changes.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class PartyKickout : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong initiatorSimId;
        private ulong receiverSimId;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// IsRequired forces protobuf-net to write this id even when it is 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public ulong initiator_sim_id
        {
            get => initiatorSimId;
            set
            {
                // Comparing as long checks the same 64 bits that a ulong comparison would.
                if ((long)initiatorSimId == (long)value)
                    return;
                initiatorSimId = value;
                IsChanged = true;
                OnPropertyChanged(nameof(initiator_sim_id));
            }
        }

        [ProtoMember(2, IsRequired = true)]
        public ulong receiver_sim_id
        {
            get => receiverSimId;
            set
            {
                if ((long)receiverSimId == (long)value)
                    return;
                receiverSimId = value;
                IsChanged = true;
                OnPropertyChanged(nameof(receiver_sim_id));
            }
        }
    }
}
