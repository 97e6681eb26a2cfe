/*
 * A protobuf-net message for a procedural rotation: which control and joint, how long it takes, an
 * optional target object and joint, a rotation value, and an extra angle around the facing. It is
 * also a view model whose setters act only on real changes, setting IsChanged and raising a
 * notification.
 */
using ProtoBuf;
using System.ComponentModel;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class ProceduralControlRotation : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private uint? __pbn__control_id;
        private uint? __pbn__joint_hash;
        private float? __pbn__duration;
        private ulong? __pbn__target_id;
        private uint? __pbn__target_joint_hash;
        private Quaternion _rotation;
        private float? __pbn__rotation_around_facing;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public uint control_id { get => __pbn__control_id.GetValueOrDefault(); set { if (control_id == value) return; __pbn__control_id = value; IsChanged = true; OnPropertyChanged(); } }
        public bool ShouldSerializecontrol_id() => __pbn__control_id != null;
        public void Resetcontrol_id() => __pbn__control_id = null;
        [ProtoMember(2)]
        public uint joint_hash { get => __pbn__joint_hash.GetValueOrDefault(); set { if (joint_hash == value) return; __pbn__joint_hash = value; IsChanged = true; OnPropertyChanged(); } }
        public bool ShouldSerializejoint_hash() => __pbn__joint_hash != null;
        public void Resetjoint_hash() => __pbn__joint_hash = null;
        /// <summary>
        /// The declared default of 0f equals what the getter returns when the field is unset, so
        /// readers see 0 whether or not it was sent.
        /// </summary>
        [ProtoMember(3), DefaultValue(0f)]
        public float duration { get => __pbn__duration.GetValueOrDefault(); set { if (duration == value) return; __pbn__duration = value; IsChanged = true; OnPropertyChanged(); } }
        public bool ShouldSerializeduration() => __pbn__duration != null;
        public void Resetduration() => __pbn__duration = null;
        [ProtoMember(4)]
        public ulong target_id { get => __pbn__target_id.GetValueOrDefault(); set { if (target_id == value) return; __pbn__target_id = value; IsChanged = true; OnPropertyChanged(); } }
        public bool ShouldSerializetarget_id() => __pbn__target_id != null;
        public void Resettarget_id() => __pbn__target_id = null;
        [ProtoMember(5)]
        public uint target_joint_hash { get => __pbn__target_joint_hash.GetValueOrDefault(); set { if (target_joint_hash == value) return; __pbn__target_joint_hash = value; IsChanged = true; OnPropertyChanged(); } }
        public bool ShouldSerializetarget_joint_hash() => __pbn__target_joint_hash != null;
        public void Resettarget_joint_hash() => __pbn__target_joint_hash = null;
        [ProtoMember(6)]
        public Quaternion rotation { get => _rotation; set { if (object.Equals(_rotation, value)) return; _rotation = value; IsChanged = true; OnPropertyChanged(); } }
        [ProtoMember(7), DefaultValue(0f)]
        public float rotation_around_facing { get => __pbn__rotation_around_facing.GetValueOrDefault(); set { if (rotation_around_facing == value) return; __pbn__rotation_around_facing = value; IsChanged = true; OnPropertyChanged(); } }
        public bool ShouldSerializerotation_around_facing() => __pbn__rotation_around_facing != null;
        public void Resetrotation_around_facing() => __pbn__rotation_around_facing = null;
    }
}
