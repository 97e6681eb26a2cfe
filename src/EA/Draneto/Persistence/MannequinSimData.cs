/*
 * Holds a mannequin's saved state as a protobuf-net message whose properties also report edits.
 * Each scalar keeps a nullable backing field, and an unset one reads as 0 (or "" for physique) and
 * is not written. A setter that changes a value stores it, sets IsChanged and raises
 * OnPropertyChanged with the property name, while the matching Reset method clears it without
 * doing either. Fields read from a stream that have no member here are kept in the extension slot
 * and written back out. PersistableMannequinComponent carries one instance as its field 1.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;
using System.ComponentModel;

namespace EA.Draneto.Persistence
{
    /// <summary>
    /// The numbers in the ProtoMember attributes identify each value in saved data, not source
    /// order or property names, so renumbering a member sends old data into another member or into
    /// the extension slot.
    /// </summary>
    [ProtoContract]
    public class MannequinSimData : ViewModelBase, IExtensible
    {
        /// <summary>
        /// FixedSize writes this ulong as eight fixed bytes instead of a varint, and zone_id does
        /// the same. The setter compares with the getter, not with the backing field, so assigning
        /// 0 while the field is unset compares 0 with 0, stores nothing and leaves the field off
        /// the wire.
        /// </summary>
        [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
        public ulong mannequin_id { get => __pbn__mannequin_id.GetValueOrDefault(); set { if (!Equals(mannequin_id, value)) { __pbn__mannequin_id = value; IsChanged = true; OnPropertyChanged(nameof(mannequin_id)); } } }
        /// <summary>
        /// protobuf-net calls ShouldSerialize&lt;name&gt; before writing a member and skips the
        /// member when it returns false. Once a non-zero value is assigned, the field is still
        /// written after being set back to 0, until Reset clears it.
        /// </summary>
        public bool ShouldSerializemannequin_id() => __pbn__mannequin_id != null;
        /// <summary>
        /// Reset returns the field to unset without setting IsChanged or raising OnPropertyChanged,
        /// so listeners are not told.
        /// </summary>
        public void Resetmannequin_id() => __pbn__mannequin_id = null;

        [ProtoMember(2)]
        public uint gender { get => __pbn__gender.GetValueOrDefault(); set { if (!Equals(gender, value)) { __pbn__gender = value; IsChanged = true; OnPropertyChanged(nameof(gender)); } } }
        public bool ShouldSerializegender() => __pbn__gender != null;
        public void Resetgender() => __pbn__gender = null;

        [ProtoMember(3)]
        public uint age { get => __pbn__age.GetValueOrDefault(); set { if (!Equals(age, value)) { __pbn__age = value; IsChanged = true; OnPropertyChanged(nameof(age)); } } }
        public bool ShouldSerializeage() => __pbn__age != null;
        public void Resetage() => __pbn__age = null;

        [ProtoMember(4)]
        public uint extended_species { get => __pbn__extended_species.GetValueOrDefault(); set { if (!Equals(extended_species, value)) { __pbn__extended_species = value; IsChanged = true; OnPropertyChanged(nameof(extended_species)); } } }
        public bool ShouldSerializeextended_species() => __pbn__extended_species != null;
        public void Resetextended_species() => __pbn__extended_species = null;

        /// <summary>
        /// This setter compares the raw backing field ordinally, unlike the numeric setters. If the
        /// field is unset (null), assigning "" differs from null, so "" is stored, IsChanged is set
        /// and ShouldSerializephysique turns true, even though the getter reads "" both before and
        /// after.
        /// </summary>
        [ProtoMember(11), DefaultValue("")]
        public string physique { get => __pbn__physique ?? ""; set { if (!string.Equals(__pbn__physique, value, System.StringComparison.Ordinal)) { __pbn__physique = value; IsChanged = true; OnPropertyChanged(nameof(physique)); } } }
        public bool ShouldSerializephysique() => __pbn__physique != null;
        public void Resetphysique() => __pbn__physique = null;

        /// <summary>
        /// Equals on arrays compares references, so assigning a different array with the same bytes
        /// still counts as a change. Writing into the stored array in place sets no flag and raises
        /// no notification. The getter hands out the stored array itself, or null when unset.
        /// </summary>
        [ProtoMember(12)]
        public byte[] facial_attributes { get => __pbn__facial_attributes; set { if (!Equals(facial_attributes, value)) { __pbn__facial_attributes = value; IsChanged = true; OnPropertyChanged(nameof(facial_attributes)); } } }
        public bool ShouldSerializefacial_attributes() => __pbn__facial_attributes != null;
        public void Resetfacial_attributes() => __pbn__facial_attributes = null;

        [ProtoMember(13)]
        public ulong skin_tone { get => __pbn__skin_tone.GetValueOrDefault(); set { if (!Equals(skin_tone, value)) { __pbn__skin_tone = value; IsChanged = true; OnPropertyChanged(nameof(skin_tone)); } } }
        public bool ShouldSerializeskin_tone() => __pbn__skin_tone != null;
        public void Resetskin_tone() => __pbn__skin_tone = null;

        /// <summary>
        /// Reference-typed members such as this one have no ShouldSerialize or Reset pair, and a
        /// null reference is simply not written. Whether assigning another instance counts as a
        /// change depends on OutfitList's Equals.
        /// </summary>
        [ProtoMember(21)]
        public OutfitList outfits { get => __pbn__outfits; set { if (!Equals(__pbn__outfits, value)) { __pbn__outfits = value; IsChanged = true; OnPropertyChanged(nameof(outfits)); } } }

        [ProtoMember(22)]
        public uint current_outfit_type { get => __pbn__current_outfit_type.GetValueOrDefault(); set { if (!Equals(current_outfit_type, value)) { __pbn__current_outfit_type = value; IsChanged = true; OnPropertyChanged(nameof(current_outfit_type)); } } }
        public bool ShouldSerializecurrent_outfit_type() => __pbn__current_outfit_type != null;
        public void Resetcurrent_outfit_type() => __pbn__current_outfit_type = null;

        [ProtoMember(23)]
        public uint current_outfit_index { get => __pbn__current_outfit_index.GetValueOrDefault(); set { if (!Equals(current_outfit_index, value)) { __pbn__current_outfit_index = value; IsChanged = true; OnPropertyChanged(nameof(current_outfit_index)); } } }
        public bool ShouldSerializecurrent_outfit_index() => __pbn__current_outfit_index != null;
        public void Resetcurrent_outfit_index() => __pbn__current_outfit_index = null;

        [ProtoMember(24)]
        public uint previous_outfit_type { get => __pbn__previous_outfit_type.GetValueOrDefault(); set { if (!Equals(previous_outfit_type, value)) { __pbn__previous_outfit_type = value; IsChanged = true; OnPropertyChanged(nameof(previous_outfit_type)); } } }
        public bool ShouldSerializeprevious_outfit_type() => __pbn__previous_outfit_type != null;
        public void Resetprevious_outfit_type() => __pbn__previous_outfit_type = null;

        [ProtoMember(25)]
        public uint previous_outfit_index { get => __pbn__previous_outfit_index.GetValueOrDefault(); set { if (!Equals(previous_outfit_index, value)) { __pbn__previous_outfit_index = value; IsChanged = true; OnPropertyChanged(nameof(previous_outfit_index)); } } }
        public bool ShouldSerializeprevious_outfit_index() => __pbn__previous_outfit_index != null;
        public void Resetprevious_outfit_index() => __pbn__previous_outfit_index = null;

        [ProtoMember(31, DataFormat = DataFormat.FixedSize)]
        public ulong zone_id { get => __pbn__zone_id.GetValueOrDefault(); set { if (!Equals(zone_id, value)) { __pbn__zone_id = value; IsChanged = true; OnPropertyChanged(nameof(zone_id)); } } }
        public bool ShouldSerializezone_id() => __pbn__zone_id != null;
        public void Resetzone_id() => __pbn__zone_id = null;

        [ProtoMember(32)]
        public uint world_id { get => __pbn__world_id.GetValueOrDefault(); set { if (!Equals(world_id, value)) { __pbn__world_id = value; IsChanged = true; OnPropertyChanged(nameof(world_id)); } } }
        public bool ShouldSerializeworld_id() => __pbn__world_id != null;
        public void Resetworld_id() => __pbn__world_id = null;

        [ProtoMember(51)]
        public Network.AnimationStateRequest animation_pose { get => __pbn__animation_pose; set { if (!Equals(__pbn__animation_pose, value)) { __pbn__animation_pose = value; IsChanged = true; OnPropertyChanged(nameof(animation_pose)); } } }

        /// <summary>
        /// Floats are compared with != here, so assigning NaN is treated as a change every time
        /// because NaN never equals itself. Assigning 0f while the field is unset leaves it unset,
        /// since the getter already returns 0.
        /// </summary>
        [ProtoMember(52), DefaultValue(0f)]
        public float skin_tone_val_shift { get => __pbn__skin_tone_val_shift.GetValueOrDefault(); set { if (skin_tone_val_shift != value) { __pbn__skin_tone_val_shift = value; IsChanged = true; OnPropertyChanged(nameof(skin_tone_val_shift)); } } }
        public bool ShouldSerializeskin_tone_val_shift() => __pbn__skin_tone_val_shift != null;
        public void Resetskin_tone_val_shift() => __pbn__skin_tone_val_shift = null;

        /// <summary>
        /// Holds stream fields that have no member in this class. GetExtensionObject creates the
        /// slot on first use only when createIfMissing is true.
        /// </summary>
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong? __pbn__mannequin_id;
        private uint? __pbn__gender;
        private uint? __pbn__age;
        private uint? __pbn__extended_species;
        private string __pbn__physique;
        private byte[] __pbn__facial_attributes;
        private ulong? __pbn__skin_tone;
        private OutfitList __pbn__outfits;
        private uint? __pbn__current_outfit_type;
        private uint? __pbn__current_outfit_index;
        private uint? __pbn__previous_outfit_type;
        private uint? __pbn__previous_outfit_index;
        private ulong? __pbn__zone_id;
        private uint? __pbn__world_id;
        private Network.AnimationStateRequest __pbn__animation_pose;
        private float? __pbn__skin_tone_val_shift;
    }
}
