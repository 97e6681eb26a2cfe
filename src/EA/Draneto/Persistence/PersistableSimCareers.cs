/*
 * Describes a sim's saved career state as a protobuf-net message: repeated lists of current
 * careers, past career entries and gig history, plus optional retirement ids, custom career text
 * and the key of the last gig. Unlike the component messages beside it, this type exposes no
 * extension accessor, so it is not attached to PersistableData directly. Optional numbers and
 * strings keep nullable backing fields, and each ShouldSerialize and Reset pair decides whether
 * its field is written.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Persistence
{

    [global::ProtoBuf.ProtoContract()]
    public class PersistableSimCareers : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// The three lists are get-only and never null; deserialisation fills them through Add, and
        /// editing them in place raises no change notification.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public System.Collections.Generic.List<PersistableSimCareer> careers { get; } = new System.Collections.Generic.List<PersistableSimCareer>();

        [global::ProtoBuf.ProtoMember(2)]
        public System.Collections.Generic.List<CareerHistoryEntry> career_history { get; } = new System.Collections.Generic.List<CareerHistoryEntry>();

        private ulong? __pbn__retirement_career_uid;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"retirement_career_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong retirement_career_uid
        {
            // Unset reads as 0; setting 0 on an unset id returns early, so the id is written only
            // after a non-zero assignment.
            get { return __pbn__retirement_career_uid.GetValueOrDefault(); }
            set { if (retirement_career_uid == value) return; __pbn__retirement_career_uid = value; IsChanged = true; OnPropertyChanged("retirement_career_uid"); }
        }
        public bool ShouldSerializeretirement_career_uid() => __pbn__retirement_career_uid != null;
        public void Resetretirement_career_uid() => __pbn__retirement_career_uid = null;

        private string __pbn__custom_career_name;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"custom_career_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string custom_career_name
        {
            // Reads return empty text when nothing is stored, matching the DefaultValue attribute
            // above.
            get { return __pbn__custom_career_name ?? ""; }
            // Unlike the numeric setters, this compares against the raw field, not the getter:
            // assigning "" to an unset name stores "", makes ShouldSerializecustom_career_name
            // true and writes an empty string. Assigning null clears it with a change
            // notification.
            set { if (string.Equals(__pbn__custom_career_name, value, System.StringComparison.Ordinal)) return; __pbn__custom_career_name = value; IsChanged = true; OnPropertyChanged("custom_career_name"); }
        }
        public bool ShouldSerializecustom_career_name() => __pbn__custom_career_name != null;
        public void Resetcustom_career_name() => __pbn__custom_career_name = null;

        private string __pbn__custom_career_description;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"custom_career_description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string custom_career_description
        {
            get { return __pbn__custom_career_description ?? ""; }
            set { if (string.Equals(__pbn__custom_career_description, value, System.StringComparison.Ordinal)) return; __pbn__custom_career_description = value; IsChanged = true; OnPropertyChanged("custom_career_description"); }
        }
        public bool ShouldSerializecustom_career_description() => __pbn__custom_career_description != null;
        public void Resetcustom_career_description() => __pbn__custom_career_description = null;

        [global::ProtoBuf.ProtoMember(6)]
        public System.Collections.Generic.List<GigHistoryEntry> gig_history { get; } = new System.Collections.Generic.List<GigHistoryEntry>();

        private GigHistoryKey __pbn__last_gig_history;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"last_gig_history", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public GigHistoryKey last_gig_history
        {
            get { return __pbn__last_gig_history; }
            // A null key is left off the wire; a non-null key is compared with the key type's own
            // Equals.
            set { if (global::System.Object.Equals(__pbn__last_gig_history, value)) return; __pbn__last_gig_history = value; IsChanged = true; OnPropertyChanged("last_gig_history"); }
        }

        private ulong? __pbn__retirement_career_track_uid;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"retirement_career_track_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong retirement_career_track_uid
        {
            get { return __pbn__retirement_career_track_uid.GetValueOrDefault(); }
            // Serialised independently of retirement_career_uid, so one can be present in saved
            // data without the other.
            set { if (retirement_career_track_uid == value) return; __pbn__retirement_career_track_uid = value; IsChanged = true; OnPropertyChanged("retirement_career_track_uid"); }
        }
        public bool ShouldSerializeretirement_career_track_uid() => __pbn__retirement_career_track_uid != null;
        public void Resetretirement_career_track_uid() => __pbn__retirement_career_track_uid = null;
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
