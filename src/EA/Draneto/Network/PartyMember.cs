/*
 * One party entry as a protobuf message: a required sim id plus an optional array of further sim
 * ids, both tracked through IsChanged and OnPropertyChanged.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class PartyMember : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong simId;
        /// <summary>
        /// Null until an array is assigned, whether by a caller or by decoding.
        /// </summary>
        private ulong[] brbSimIds;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1, IsRequired = true)]
        public ulong sim_id
        {
            get => simId;
            set
            {
                if ((long)simId == (long)value)
                    return;
                simId = value;
                IsChanged = true;
                OnPropertyChanged(nameof(sim_id));
            }
        }

        [ProtoMember(2)]
        public ulong[] brb_sim_ids
        {
            get => brbSimIds;
            set
            {
                // object.Equals compares array references, so an equal-content copy still
                // notifies, while in-place element edits raise nothing.
                if (object.Equals(brbSimIds, value))
                    return;
                brbSimIds = value;
                IsChanged = true;
                OnPropertyChanged(nameof(brb_sim_ids));
            }
        }
    }
}
