/*
 * Carries a sim's id, position and animation pose as a protobuf-net message that also works as a
 * view model, with the same compare-then-notify setters as the other network contracts. Only the
 * id tracks presence through a nullable field; position and pose have no ShouldSerialize methods.
 */
using System.Collections.Generic;
using ProtoBuf;
using System.Xml.Serialization;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class SimPhotoInfo : ViewModelBase, IExtensible
    {
        private IExtension _extensionData;
        private ulong? _participant_sim_id;
        private Vector3 _participant_sim_position;
        private AnimationStateRequest _animation_pose;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref _extensionData, createIfMissing);
        /// <summary>
        /// FixedSize encodes the id as a fixed 64-bit value, always eight bytes on the wire,
        /// instead of a varint. Assigning 0 to an unset id is swallowed by the getter comparison
        /// and leaves it omitted.
        /// </summary>
        [ProtoMember(1, DataFormat = DataFormat.FixedSize, IsRequired = false)]
        public ulong participant_sim_id
        {
            get => _participant_sim_id.GetValueOrDefault();
            set { if (participant_sim_id == value) return; _participant_sim_id = value; IsChanged = true; OnPropertyChanged(nameof(participant_sim_id)); }
        }
        public bool ShouldSerializeparticipant_sim_id() => _participant_sim_id != null;
        public void Resetparticipant_sim_id() => _participant_sim_id = null;
        [ProtoMember(2, IsRequired = false)]
        public Vector3 participant_sim_position
        {
            get => _participant_sim_position;
            set { if (Equals(_participant_sim_position, value)) return; _participant_sim_position = value; IsChanged = true; OnPropertyChanged(nameof(participant_sim_position)); }
        }
        [ProtoMember(3, IsRequired = false)]
        public AnimationStateRequest animation_pose
        {
            get => _animation_pose;
            set { if (Equals(_animation_pose, value)) return; _animation_pose = value; IsChanged = true; OnPropertyChanged(nameof(animation_pose)); }
        }
    }
}
