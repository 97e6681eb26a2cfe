/*
 * Describes what one reward pays out as a protobuf-net message: the required reward_id plus
 * optional arrays of money amounts, part keys and trait ids, and a list of localized object names.
 * Setters mark the object changed and notify listeners only when a different array reference is
 * assigned.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class RewardPayout : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong _reward_id;
        private uint[] _money;
        private ulong[] _cas_part_keys;
        private ulong[] _trait_ids;

        /// <summary>
        /// Written even when 0 because of IsRequired.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public ulong reward_id {
            get => _reward_id;
            set {
                if (_reward_id == value) return;
                _reward_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(reward_id));
            }
        }

        [ProtoMember(2)]
        public uint[] money {
            get => _money;
            set {
                if (Equals(_money, value)) return;
                _money = value;
                IsChanged = true;
                OnPropertyChanged(nameof(money));
            }
        }

        /// <summary>
        /// FixedSize encodes each key as a fixed 8-byte value rather than a varint.
        /// </summary>
        [ProtoMember(3, DataFormat = DataFormat.FixedSize)]
        public ulong[] cas_part_keys {
            get => _cas_part_keys;
            set {
                if (Equals(_cas_part_keys, value)) return;
                _cas_part_keys = value;
                IsChanged = true;
                OnPropertyChanged(nameof(cas_part_keys));
            }
        }

        [ProtoMember(4)]
        public ulong[] trait_ids {
            get => _trait_ids;
            set {
                if (Equals(_trait_ids, value)) return;
                _trait_ids = value;
                IsChanged = true;
                OnPropertyChanged(nameof(trait_ids));
            }
        }

        /// <summary>
        /// Unlike the arrays, this list is created up front and is never null, and it grows in
        /// place during deserialization. Edits to it set no IsChanged flag and raise no
        /// notification.
        /// </summary>
        [ProtoMember(5)]
        public List<LocalizedString> object_names { get; } = new List<LocalizedString>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
    }
}
