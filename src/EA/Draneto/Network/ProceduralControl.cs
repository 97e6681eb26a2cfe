/*
 * A protobuf-net message describing one procedural control: its id and type, the joints it
 * attaches to, a terrain-alignment flag, its dimensions, named effect and sound cues, and a speed
 * threshold. Each optional field is stored as a nullable value or a possibly-null string, so the
 * serializer can skip fields that were never set. The getters return the type default or an empty
 * string in their place. Setters store only on a real change, then set IsChanged and raise a
 * property-changed notification. The nested enum lists the control kinds carried in control_type.
 */
using ProtoBuf;
using System.ComponentModel;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class ProceduralControl : ViewModelBase, IExtensible
    {
        /// <summary>
        /// Keeps wire fields the serializer does not map to a member, so they are written back out
        /// on re-serialization.
        /// </summary>
        private IExtension __pbn__extensionData;
        private uint? __pbn__control_id;
        private ProceduralControlType? __pbn__control_type;
        private uint? __pbn__joint_name_hash;
        private uint? __pbn__reference_joint_name_hash;
        private bool? __pbn__enable_terrain_alignment;
        private string __pbn__bump_sound_name;
        private Vector3 _dimensions;
        private string __pbn__start_vfx;
        private string __pbn__stop_vfx;
        private string __pbn__start_sound;
        private string __pbn__loop_sound;
        private string __pbn__stop_sound;
        private uint? __pbn__vfx_joint_name_hash;
        private float? __pbn__effect_speed_threshold;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public uint control_id { get => __pbn__control_id.GetValueOrDefault(); set { if (control_id == value) return; __pbn__control_id = value; IsChanged = true; OnPropertyChanged(); } }
        public bool ShouldSerializecontrol_id() => __pbn__control_id != null;
        /// <summary>
        /// The Reset methods clear the field back to unset without touching IsChanged or raising a
        /// notification.
        /// </summary>
        public void Resetcontrol_id() => __pbn__control_id = null;
        /// <summary>
        /// UNKNOWN is the enum's zero member, so the default declared here matches what
        /// GetValueOrDefault returns for an unset field.
        /// </summary>
        [ProtoMember(2), DefaultValue(ProceduralControlType.UNKNOWN)]
        public ProceduralControlType control_type { get => __pbn__control_type.GetValueOrDefault(); set { if (control_type == value) return; __pbn__control_type = value; IsChanged = true; OnPropertyChanged(); } }
        public bool ShouldSerializecontrol_type() => __pbn__control_type != null;
        public void Resetcontrol_type() => __pbn__control_type = null;
        [ProtoMember(3)]
        public uint joint_name_hash { get => __pbn__joint_name_hash.GetValueOrDefault(); set { if (joint_name_hash == value) return; __pbn__joint_name_hash = value; IsChanged = true; OnPropertyChanged(); } }
        public bool ShouldSerializejoint_name_hash() => __pbn__joint_name_hash != null;
        public void Resetjoint_name_hash() => __pbn__joint_name_hash = null;
        [ProtoMember(4)]
        public uint reference_joint_name_hash { get => __pbn__reference_joint_name_hash.GetValueOrDefault(); set { if (reference_joint_name_hash == value) return; __pbn__reference_joint_name_hash = value; IsChanged = true; OnPropertyChanged(); } }
        public bool ShouldSerializereference_joint_name_hash() => __pbn__reference_joint_name_hash != null;
        public void Resetreference_joint_name_hash() => __pbn__reference_joint_name_hash = null;
        [ProtoMember(5)]
        public bool enable_terrain_alignment { get => __pbn__enable_terrain_alignment.GetValueOrDefault(); set { if (enable_terrain_alignment == value) return; __pbn__enable_terrain_alignment = value; IsChanged = true; OnPropertyChanged(); } }
        public bool ShouldSerializeenable_terrain_alignment() => __pbn__enable_terrain_alignment != null;
        public void Resetenable_terrain_alignment() => __pbn__enable_terrain_alignment = null;
        [ProtoMember(6), DefaultValue("")]
        public string bump_sound_name { get => __pbn__bump_sound_name ?? ""; set { if (__pbn__bump_sound_name == value) return; __pbn__bump_sound_name = value; IsChanged = true; OnPropertyChanged(); } }
        public bool ShouldSerializebump_sound_name() => __pbn__bump_sound_name != null;
        public void Resetbump_sound_name() => __pbn__bump_sound_name = null;
        [ProtoMember(7)]
        public Vector3 dimensions { get => _dimensions; set { if (object.Equals(_dimensions, value)) return; _dimensions = value; IsChanged = true; OnPropertyChanged(); } }
        [ProtoMember(8), DefaultValue("")]
        public string start_vfx { get => __pbn__start_vfx ?? ""; set { if (__pbn__start_vfx == value) return; __pbn__start_vfx = value; IsChanged = true; OnPropertyChanged(); } }
        public bool ShouldSerializestart_vfx() => __pbn__start_vfx != null;
        public void Resetstart_vfx() => __pbn__start_vfx = null;
        [ProtoMember(9), DefaultValue("")]
        public string stop_vfx { get => __pbn__stop_vfx ?? ""; set { if (__pbn__stop_vfx == value) return; __pbn__stop_vfx = value; IsChanged = true; OnPropertyChanged(); } }
        public bool ShouldSerializestop_vfx() => __pbn__stop_vfx != null;
        public void Resetstop_vfx() => __pbn__stop_vfx = null;
        [ProtoMember(10), DefaultValue("")]
        public string start_sound { get => __pbn__start_sound ?? ""; set { if (__pbn__start_sound == value) return; __pbn__start_sound = value; IsChanged = true; OnPropertyChanged(); } }
        public bool ShouldSerializestart_sound() => __pbn__start_sound != null;
        public void Resetstart_sound() => __pbn__start_sound = null;
        [ProtoMember(11), DefaultValue("")]
        public string loop_sound { get => __pbn__loop_sound ?? ""; set { if (__pbn__loop_sound == value) return; __pbn__loop_sound = value; IsChanged = true; OnPropertyChanged(); } }
        public bool ShouldSerializeloop_sound() => __pbn__loop_sound != null;
        public void Resetloop_sound() => __pbn__loop_sound = null;
        [ProtoMember(12), DefaultValue("")]
        public string stop_sound { get => __pbn__stop_sound ?? ""; set { if (__pbn__stop_sound == value) return; __pbn__stop_sound = value; IsChanged = true; OnPropertyChanged(); } }
        public bool ShouldSerializestop_sound() => __pbn__stop_sound != null;
        public void Resetstop_sound() => __pbn__stop_sound = null;
        [ProtoMember(13)]
        public uint vfx_joint_name_hash { get => __pbn__vfx_joint_name_hash.GetValueOrDefault(); set { if (vfx_joint_name_hash == value) return; __pbn__vfx_joint_name_hash = value; IsChanged = true; OnPropertyChanged(); } }
        public bool ShouldSerializevfx_joint_name_hash() => __pbn__vfx_joint_name_hash != null;
        public void Resetvfx_joint_name_hash() => __pbn__vfx_joint_name_hash = null;
        [ProtoMember(14)]
        public float effect_speed_threshold { get => __pbn__effect_speed_threshold.GetValueOrDefault(); set { if (effect_speed_threshold == value) return; __pbn__effect_speed_threshold = value; IsChanged = true; OnPropertyChanged(); } }
        public bool ShouldSerializeeffect_speed_threshold() => __pbn__effect_speed_threshold != null;
        public void Reseteffect_speed_threshold() => __pbn__effect_speed_threshold = null;

        /// <summary>
        /// The members take implicit values 0 to 4 in declaration order and are carried on the wire
        /// as those numbers. Inserting or reordering members changes what existing data decodes to.
        /// </summary>
        [ProtoContract]
        public enum ProceduralControlType
        {
            UNKNOWN,
            WHEEL,
            SPHERE_WHEEL,
            SKATE,
            LIP_SYNC
        }
    }
}
