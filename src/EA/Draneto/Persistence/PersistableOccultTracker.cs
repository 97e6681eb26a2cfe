/*
 * Saves occult state as a protobuf-net message stored under extension tag 21033 on
 * PersistenceMaster.PersistableData. It has three uint values and a bool at the top level, plus a
 * list of OccultSimData entries, and each entry carries its own type, physique, voice, skin,
 * genetic_data, flags and outfit fields. Top-level and entry properties share one pattern:
 * nullable backing fields mark presence, setters that change a value set IsChanged and raise
 * OnPropertyChanged, ShouldSerialize methods keep unset fields unwritten, and Reset methods clear
 * fields without notifying. Unknown fields are kept in each object's own extension slot.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;
using System.ComponentModel;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class PersistableOccultTracker : ViewModelBase, IExtensible
    {
        /// <summary>
        /// One entry of occult_sim_infos. Its member numbers are its own, so a shared name does not
        /// mean a shared number: skin_tone is 16 here but 13 in MannequinSimData, and
        /// skin_tone_val_shift is 22 here but 52 there.
        /// </summary>
        [ProtoContract]
        public class OccultSimData : ViewModelBase, IExtensible
        {
            [ProtoMember(1)]
            public uint occult_type { get => __pbn__occult_type.GetValueOrDefault(); set { if (!Equals(occult_type, value)) { __pbn__occult_type = value; IsChanged = true; OnPropertyChanged(nameof(occult_type)); } } }
            public bool ShouldSerializeoccult_type() => __pbn__occult_type != null;
            public void Resetoccult_type() => __pbn__occult_type = null;
            
            [ProtoMember(11), DefaultValue("")]
            public string physique { get => __pbn__physique ?? ""; set { if (!string.Equals(__pbn__physique, value, System.StringComparison.Ordinal)) { __pbn__physique = value; IsChanged = true; OnPropertyChanged(nameof(physique)); } } }
            public bool ShouldSerializephysique() => __pbn__physique != null;
            public void Resetphysique() => __pbn__physique = null;

            [ProtoMember(12)]
            public byte[] facial_attributes { get => __pbn__facial_attributes; set { if (!Equals(facial_attributes, value)) { __pbn__facial_attributes = value; IsChanged = true; OnPropertyChanged(nameof(facial_attributes)); } } }
            public bool ShouldSerializefacial_attributes() => __pbn__facial_attributes != null;
            public void Resetfacial_attributes() => __pbn__facial_attributes = null;

            /// <summary>
            /// Compared with != like the other float members, and this one has no DefaultValue
            /// attribute. Assigning 0f while the field is unset stores nothing, because the getter
            /// already reads 0, so the field stays unwritten.
            /// </summary>
            [ProtoMember(13)]
            public float voice_pitch { get => __pbn__voice_pitch.GetValueOrDefault(); set { if (voice_pitch != value) { __pbn__voice_pitch = value; IsChanged = true; OnPropertyChanged(nameof(voice_pitch)); } } }
            public bool ShouldSerializevoice_pitch() => __pbn__voice_pitch != null;
            public void Resetvoice_pitch() => __pbn__voice_pitch = null;

            [ProtoMember(14)]
            public uint voice_actor { get => __pbn__voice_actor.GetValueOrDefault(); set { if (!Equals(voice_actor, value)) { __pbn__voice_actor = value; IsChanged = true; OnPropertyChanged(nameof(voice_actor)); } } }
            public bool ShouldSerializevoice_actor() => __pbn__voice_actor != null;
            public void Resetvoice_actor() => __pbn__voice_actor = null;

            [ProtoMember(15)]
            public ulong voice_effect { get => __pbn__voice_effect.GetValueOrDefault(); set { if (!Equals(voice_effect, value)) { __pbn__voice_effect = value; IsChanged = true; OnPropertyChanged(nameof(voice_effect)); } } }
            public bool ShouldSerializevoice_effect() => __pbn__voice_effect != null;
            public void Resetvoice_effect() => __pbn__voice_effect = null;

            [ProtoMember(16)]
            public ulong skin_tone { get => __pbn__skin_tone.GetValueOrDefault(); set { if (!Equals(skin_tone, value)) { __pbn__skin_tone = value; IsChanged = true; OnPropertyChanged(nameof(skin_tone)); } } }
            public bool ShouldSerializeskin_tone() => __pbn__skin_tone != null;
            public void Resetskin_tone() => __pbn__skin_tone = null;

            /// <summary>
            /// genetic_data and outfits are held by reference with no ShouldSerialize or Reset. A
            /// null reference is left out of the data, and edits made inside the held object do not
            /// pass through these setters.
            /// </summary>
            [ProtoMember(17)]
            public GeneticData genetic_data { get => __pbn__genetic_data; set { if (!Equals(__pbn__genetic_data, value)) { __pbn__genetic_data = value; IsChanged = true; OnPropertyChanged(nameof(genetic_data)); } } }

            [ProtoMember(18)]
            public uint flags { get => __pbn__flags.GetValueOrDefault(); set { if (!Equals(flags, value)) { __pbn__flags = value; IsChanged = true; OnPropertyChanged(nameof(flags)); } } }
            public bool ShouldSerializeflags() => __pbn__flags != null;
            public void Resetflags() => __pbn__flags = null;

            [ProtoMember(21)]
            public OutfitList outfits { get => __pbn__outfits; set { if (!Equals(__pbn__outfits, value)) { __pbn__outfits = value; IsChanged = true; OnPropertyChanged(nameof(outfits)); } } }

            [ProtoMember(22), DefaultValue(0f)]
            public float skin_tone_val_shift { get => __pbn__skin_tone_val_shift.GetValueOrDefault(); set { if (skin_tone_val_shift != value) { __pbn__skin_tone_val_shift = value; IsChanged = true; OnPropertyChanged(nameof(skin_tone_val_shift)); } } }
            public bool ShouldSerializeskin_tone_val_shift() => __pbn__skin_tone_val_shift != null;
            public void Resetskin_tone_val_shift() => __pbn__skin_tone_val_shift = null;

            private IExtension __pbn__extensionData;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            private uint? __pbn__occult_type;
            private string __pbn__physique;
            private byte[] __pbn__facial_attributes;
            private float? __pbn__voice_pitch;
            private uint? __pbn__voice_actor;
            private ulong? __pbn__voice_effect;
            private ulong? __pbn__skin_tone;
            private GeneticData __pbn__genetic_data;
            private uint? __pbn__flags;
            private OutfitList __pbn__outfits;
            private float? __pbn__skin_tone_val_shift;
        }

        /// <summary>
        /// This class enforces no relation between occult_types, current_occult_types,
        /// pending_occult_type and the entries of occult_sim_infos. Each is set and checked on its
        /// own.
        /// </summary>
        [ProtoMember(1)]
        public uint occult_types { get => __pbn__occult_types.GetValueOrDefault(); set { if (!Equals(occult_types, value)) { __pbn__occult_types = value; IsChanged = true; OnPropertyChanged(nameof(occult_types)); } } }
        public bool ShouldSerializeoccult_types() => __pbn__occult_types != null;
        public void Resetoccult_types() => __pbn__occult_types = null;

        [ProtoMember(2)]
        public uint current_occult_types { get => __pbn__current_occult_types.GetValueOrDefault(); set { if (!Equals(current_occult_types, value)) { __pbn__current_occult_types = value; IsChanged = true; OnPropertyChanged(nameof(current_occult_types)); } } }
        public bool ShouldSerializecurrent_occult_types() => __pbn__current_occult_types != null;
        public void Resetcurrent_occult_types() => __pbn__current_occult_types = null;

        [ProtoMember(4)]
        public uint pending_occult_type { get => __pbn__pending_occult_type.GetValueOrDefault(); set { if (!Equals(pending_occult_type, value)) { __pbn__pending_occult_type = value; IsChanged = true; OnPropertyChanged(nameof(pending_occult_type)); } } }
        public bool ShouldSerializepending_occult_type() => __pbn__pending_occult_type != null;
        public void Resetpending_occult_type() => __pbn__pending_occult_type = null;

        /// <summary>
        /// Absence means true here, not false, because the getter returns true while the field is
        /// unset. Assigning true to an unset field compares true with true and stores nothing.
        /// Assigning false stores it, sets IsChanged and makes the field serialize, and
        /// Resetoccult_form_available brings the value back to true silently.
        /// </summary>
        [ProtoMember(5), DefaultValue(true)]
        public bool occult_form_available { get => __pbn__occult_form_available ?? true; set { if (!Equals(occult_form_available, value)) { __pbn__occult_form_available = value; IsChanged = true; OnPropertyChanged(nameof(occult_form_available)); } } }
        public bool ShouldSerializeoccult_form_available() => __pbn__occult_form_available != null;
        public void Resetoccult_form_available() => __pbn__occult_form_available = null;

        /// <summary>
        /// Declared after members 4 and 5, but its field number alone fixes its place in the data.
        /// The list is created once and has no setter, so protobuf-net adds read entries to this
        /// same instance. Adding or removing entries sets no IsChanged and raises no
        /// OnPropertyChanged here, and an empty list writes nothing.
        /// </summary>
        [ProtoMember(3)]
        public List<OccultSimData> occult_sim_infos { get; } = new List<OccultSimData>();

        /// <summary>
        /// Extension slot for unknown top-level fields, separate from the slot each OccultSimData
        /// entry holds.
        /// </summary>
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private uint? __pbn__occult_types;
        private uint? __pbn__current_occult_types;
        private uint? __pbn__pending_occult_type;
        private bool? __pbn__occult_form_available;

        /// <summary>
        /// Binds the tracker to extension tag 21033 of PersistableData, while the mannequin and
        /// royalty components use 21034 and 21032, so each has its own slot on the same holder. Get
        /// returns null for a null holder or an absent tag, and Set appends a value under the tag
        /// rather than replacing one.
        /// </summary>
        public static class Extensions
        {
            public static PersistableOccultTracker Getpersistable_data(PersistenceMaster.PersistableData obj)
            {
                if (obj != null)
                    return Extensible.GetValue<PersistableOccultTracker>(obj, 21033);
                return null;
            }
            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableOccultTracker value)
            {
                Extensible.AppendValue(obj, 21033, value);
            }
        }
    }
}
