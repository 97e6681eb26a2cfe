/*
 * Carries three arrays of ids as repeated protobuf-net fields, with setters that mark the object
 * changed and notify listeners.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class RewardList : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        /// <summary>
        /// Starts null; the getter hands out the stored array itself, so callers share it.
        /// </summary>
        private ulong[] _instance_ids;
        private ulong[] _reward_ids;
        private ulong[] _sim_ids;

        [ProtoMember(1)]
        public ulong[] instance_ids {
            get => _instance_ids;
            set {
                // Arrays compare by reference here, so assigning a new array with the same
                // contents still notifies. Changing elements of the held array notifies nothing.
                if (Equals(_instance_ids, value)) return;
                _instance_ids = value;
                IsChanged = true;
                OnPropertyChanged(nameof(instance_ids));
            }
        }

        [ProtoMember(2)]
        public ulong[] reward_ids {
            get => _reward_ids;
            set {
                if (Equals(_reward_ids, value)) return;
                _reward_ids = value;
                IsChanged = true;
                OnPropertyChanged(nameof(reward_ids));
            }
        }

        /// <summary>
        /// FixedSize writes each sim id as an 8-byte fixed64 value instead of a varint.
        /// </summary>
        [ProtoMember(3, DataFormat = DataFormat.FixedSize)]
        public ulong[] sim_ids {
            get => _sim_ids;
            set {
                if (Equals(_sim_ids, value)) return;
                _sim_ids = value;
                IsChanged = true;
                OnPropertyChanged(nameof(sim_ids));
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
    }
}
