/*
 * Holds a sim's genetics as a protobuf-net message whose properties also serve as view-model
 * state. Each setter returns early on an equal value; otherwise it stores the value, sets
 * IsChanged and raises a change notification by property name. Scalar fields use nullable backing
 * fields, so protobuf-net writes them only once set, through the ShouldSerialize methods. The
 * Reset methods clear a field without flagging a change.
 */
namespace EA.Draneto.Persistence
{
    /// <summary>
    /// The genetics a sim passes on: sculpts and modifiers, physique, voice and parts.
    /// Only the fields this program reads are declared. Their field numbers are given in order here
    /// and are not the game's; other fields are kept as unknown fields and written back unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class GeneticData : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds fields read from a file that no property declares, so they are written back; it is
        /// created only when protobuf-net asks with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [global::ProtoBuf.ProtoMember(1)]
        public byte[] sculpts_and_mods_attr
        {
            get { return __pbn__sculpts_and_mods_attr; }
            // Equals on two arrays compares references, so assigning a new array with the same
            // bytes still counts as a change.
            set { if (Equals(__pbn__sculpts_and_mods_attr, value)) return; __pbn__sculpts_and_mods_attr = value; IsChanged = true; OnPropertyChanged(nameof(sculpts_and_mods_attr)); }
        }
        private byte[] __pbn__sculpts_and_mods_attr;

        [global::ProtoBuf.ProtoMember(2), global::System.ComponentModel.DefaultValue("")]
        public string physique
        {
            get { return __pbn__physique ?? ""; }
            // This compares with the stored field, not the getter: assigning "" while the field is
            // null stores "", flags a change and makes ShouldSerializephysique true, so the empty
            // string gets written.
            set { if (__pbn__physique == value) return; __pbn__physique = value; IsChanged = true; OnPropertyChanged(nameof(physique)); }
        }
        public bool ShouldSerializephysique() => __pbn__physique != null;
        public void Resetphysique() => __pbn__physique = null;
        private string __pbn__physique;

        [global::ProtoBuf.ProtoMember(3)]
        public uint voice_actor
        {
            get { return __pbn__voice_actor.GetValueOrDefault(); }
            // This compares with the getter, so assigning 0 while unset returns early; the field
            // stays null and nothing is written.
            set { if (voice_actor == value) return; __pbn__voice_actor = value; IsChanged = true; OnPropertyChanged(nameof(voice_actor)); }
        }
        public bool ShouldSerializevoice_actor() => __pbn__voice_actor != null;
        public void Resetvoice_actor() => __pbn__voice_actor = null;
        private uint? __pbn__voice_actor;

        [global::ProtoBuf.ProtoMember(4)]
        public float voice_pitch
        {
            get { return __pbn__voice_pitch.GetValueOrDefault(); }
            set { if (voice_pitch == value) return; __pbn__voice_pitch = value; IsChanged = true; OnPropertyChanged(nameof(voice_pitch)); }
        }
        public bool ShouldSerializevoice_pitch() => __pbn__voice_pitch != null;
        public void Resetvoice_pitch() => __pbn__voice_pitch = null;
        private float? __pbn__voice_pitch;

        [global::ProtoBuf.ProtoMember(5)]
        public PartDataList parts_list
        {
            get { return __pbn__parts_list; }
            // With no ShouldSerialize method here, protobuf-net leaves a null list out of the
            // output.
            set { if (Equals(__pbn__parts_list, value)) return; __pbn__parts_list = value; IsChanged = true; OnPropertyChanged(nameof(parts_list)); }
        }
        private PartDataList __pbn__parts_list;

        [global::ProtoBuf.ProtoMember(6)]
        public PartDataList growth_parts_list
        {
            get { return __pbn__growth_parts_list; }
            set { if (Equals(__pbn__growth_parts_list, value)) return; __pbn__growth_parts_list = value; IsChanged = true; OnPropertyChanged(nameof(growth_parts_list)); }
        }
        private PartDataList __pbn__growth_parts_list;
    }
}
