/*
 * Holds one saved outfit as a protobuf message whose declared fields can be edited and written
 * back. Each scalar keeps a nullable backing value, so protobuf-net writes it only when it was
 * read or set; its getter reports the type's default when the field is absent. Each setter returns
 * early on an equal value. Otherwise it stores the value, sets IsChanged and raises a property
 * change through ViewModelBase. Fields that are not declared live in the extension data.
 */
namespace EA.Draneto.Persistence
{
    /// <summary>
    /// One saved outfit: its category, flags and the part and body type of each slot.
    /// Only the fields this program reads are declared. Their field numbers are given in order here
    /// and are not the game's; other fields are kept as unknown fields and written back unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class OutfitData : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds whatever protobuf-net read that this class does not declare, so those fields are
        /// written back with the message.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// Passes createIfMissing through, so the extension object is only allocated when
        /// protobuf-net asks for one.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [global::ProtoBuf.ProtoMember(1)]
        public ulong outfit_id
        {
            // An absent field reads as 0, so 0 cannot tell "not stored" from "stored zero";
            // ShouldSerializeoutfit_id tells them apart.
            get { return __pbn__outfit_id.GetValueOrDefault(); }
            // The comparison uses the getter, so setting 0 on an absent field returns early and
            // the field stays absent and unwritten.
            set { if (outfit_id == value) return; __pbn__outfit_id = value; IsChanged = true; OnPropertyChanged(nameof(outfit_id)); }
        }
        /// <summary>
        /// protobuf-net calls ShouldSerialize plus the member name to decide whether to write the
        /// member.
        /// </summary>
        public bool ShouldSerializeoutfit_id() => __pbn__outfit_id != null;
        /// <summary>
        /// Clearing here neither sets IsChanged nor raises a property change.
        /// </summary>
        public void Resetoutfit_id() => __pbn__outfit_id = null;
        private ulong? __pbn__outfit_id;

        [global::ProtoBuf.ProtoMember(2)]
        public uint category
        {
            get { return __pbn__category.GetValueOrDefault(); }
            set { if (category == value) return; __pbn__category = value; IsChanged = true; OnPropertyChanged(nameof(category)); }
        }
        public bool ShouldSerializecategory() => __pbn__category != null;
        public void Resetcategory() => __pbn__category = null;
        private uint? __pbn__category;

        [global::ProtoBuf.ProtoMember(3)]
        public ulong created
        {
            get { return __pbn__created.GetValueOrDefault(); }
            set { if (created == value) return; __pbn__created = value; IsChanged = true; OnPropertyChanged(nameof(created)); }
        }
        public bool ShouldSerializecreated() => __pbn__created != null;
        public void Resetcreated() => __pbn__created = null;
        private ulong? __pbn__created;

        [global::ProtoBuf.ProtoMember(4)]
        public bool match_hair_style
        {
            get { return __pbn__match_hair_style.GetValueOrDefault(); }
            // As with the numeric fields, assigning false while the field is absent leaves it
            // absent.
            set { if (match_hair_style == value) return; __pbn__match_hair_style = value; IsChanged = true; OnPropertyChanged(nameof(match_hair_style)); }
        }
        public bool ShouldSerializematch_hair_style() => __pbn__match_hair_style != null;
        public void Resetmatch_hair_style() => __pbn__match_hair_style = null;
        private bool? __pbn__match_hair_style;

        [global::ProtoBuf.ProtoMember(5)]
        public ulong outfit_flags
        {
            get { return __pbn__outfit_flags.GetValueOrDefault(); }
            set { if (outfit_flags == value) return; __pbn__outfit_flags = value; IsChanged = true; OnPropertyChanged(nameof(outfit_flags)); }
        }
        public bool ShouldSerializeoutfit_flags() => __pbn__outfit_flags != null;
        public void Resetoutfit_flags() => __pbn__outfit_flags = null;
        private ulong? __pbn__outfit_flags;

        [global::ProtoBuf.ProtoMember(6)]
        public BodyTypesList body_types_list
        {
            get { return __pbn__body_types_list; }
            // Assigning null drops the sub-message; protobuf-net writes no null member.
            set { if (Equals(__pbn__body_types_list, value)) return; __pbn__body_types_list = value; IsChanged = true; OnPropertyChanged(nameof(body_types_list)); }
        }
        private BodyTypesList __pbn__body_types_list;

        [global::ProtoBuf.ProtoMember(7)]
        public IdList parts
        {
            get { return __pbn__parts; }
            set { if (Equals(__pbn__parts, value)) return; __pbn__parts = value; IsChanged = true; OnPropertyChanged(nameof(parts)); }
        }
        private IdList __pbn__parts;

        [global::ProtoBuf.ProtoMember(8)]
        public ColorShiftList part_shifts
        {
            get { return __pbn__part_shifts; }
            set { if (Equals(__pbn__part_shifts, value)) return; __pbn__part_shifts = value; IsChanged = true; OnPropertyChanged(nameof(part_shifts)); }
        }
        private ColorShiftList __pbn__part_shifts;
    }
}
