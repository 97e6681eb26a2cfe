/*
 * Defines records that protobuf-net reads and writes as protocol buffer messages and that also act
 * as view models: every property setter stores the value, sets IsChanged and raises a
 * property-change notification, so an edit both marks the record dirty and decides what gets
 * written. Scalars live in nullable backing fields, and protobuf-net checks the ShouldSerialize
 * methods to skip fields that were never set while the getters return the type default.
 * CareerGigData nests MissionObjectiveData entries, which nest MissionCreatedSituations.
 * PersistableSuntanTracker and PersistableObjectClaimComponent can also ride inside a
 * PersistenceMaster.PersistableData as extensions through their nested Extensions helpers.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Persistence
{

    /// <summary>
    /// One objective inside a gig. protobuf-net matches fields by the numbers in the ProtoMember
    /// attributes, so changing a number breaks reading of data already saved.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class MissionObjectiveData : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds fields read from the wire whose numbers this class does not declare, so they are
        /// written back out unchanged on the next save; it stays null until protobuf-net first
        /// needs it.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// protobuf-net calls this with createIfMissing true while reading unknown fields, which
        /// lazily allocates the store, and with false while writing, where a null result means
        /// there is nothing extra to emit.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Null means "never set or reset", which is distinct from an explicit value; only a
        /// non-null value is serialized.
        /// </summary>
        private ulong? __pbn__objective_id;
        [global::ProtoBuf.ProtoMember(1)]
        public ulong objective_id
        {
            // An unset field reads as 0, so callers cannot tell unset from zero through the
            // property alone; ShouldSerializeobjective_id tells them apart.
            get => __pbn__objective_id ?? default;
            set
            {
                // The comparison uses the getter, so on a fresh object setting 0 returns here: the
                // backing field stays null, IsChanged stays as it was, no notification is raised,
                // and the field is still not written.
                if (objective_id == value) return;
                __pbn__objective_id = value;
                // IsChanged is set before the notification so that a handler reacting to the
                // change already sees the record as dirty.
                IsChanged = true;
                OnPropertyChanged(nameof(objective_id));
            }
        }
        /// <summary>
        /// protobuf-net looks for a method named ShouldSerialize plus the property name and writes
        /// the field only when it returns true.
        /// </summary>
        public bool ShouldSerializeobjective_id() => __pbn__objective_id != null;
        /// <summary>
        /// Reset clears presence by writing the backing field directly, so unlike the setter it
        /// neither sets IsChanged nor raises OnPropertyChanged.
        /// </summary>
        public void Resetobjective_id() => __pbn__objective_id = null;

        private uint? __pbn__state;
        [global::ProtoBuf.ProtoMember(2)]
        public uint state
        {
            get => __pbn__state ?? default;
            set
            {
                if (state == value) return;
                __pbn__state = value;
                IsChanged = true;
                OnPropertyChanged(nameof(state));
            }
        }
        public bool ShouldSerializestate() => __pbn__state != null;
        public void Resetstate() => __pbn__state = null;

        /// <summary>
        /// The list is created once and never replaced; protobuf-net adds decoded entries into it
        /// when reading. Adding or removing items does not go through a setter, so it sets no
        /// IsChanged flag and raises no notification.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MissionCreatedSituations> __pbn__created_situations = new global::System.Collections.Generic.List<MissionCreatedSituations>();
        [global::ProtoBuf.ProtoMember(3)]
        public global::System.Collections.Generic.List<MissionCreatedSituations> created_situations => __pbn__created_situations;
    }

    /// <summary>
    /// One career gig record with its timing, cast, client details, budget and per-objective
    /// progress.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class CareerGigData : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong? __pbn__gig_type;
        [global::ProtoBuf.ProtoMember(1)]
        public ulong gig_type
        {
            get => __pbn__gig_type ?? default;
            set
            {
                if (gig_type == value) return;
                __pbn__gig_type = value;
                IsChanged = true;
                OnPropertyChanged(nameof(gig_type));
            }
        }
        public bool ShouldSerializegig_type() => __pbn__gig_type != null;
        public void Resetgig_type() => __pbn__gig_type = null;

        private ulong? __pbn__gig_time;
        [global::ProtoBuf.ProtoMember(2)]
        public ulong gig_time
        {
            get => __pbn__gig_time ?? default;
            set
            {
                if (gig_time == value) return;
                __pbn__gig_time = value;
                IsChanged = true;
                OnPropertyChanged(nameof(gig_time));
            }
        }
        public bool ShouldSerializegig_time() => __pbn__gig_time != null;
        public void Resetgig_time() => __pbn__gig_time = null;

        /// <summary>
        /// Declared before field 3, but the wire order comes from the tag numbers, not from
        /// declaration order, so the position of this member in the class does not matter.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MissionObjectiveData> __pbn__mission_objective_data = new global::System.Collections.Generic.List<MissionObjectiveData>();
        [global::ProtoBuf.ProtoMember(6)]
        public global::System.Collections.Generic.List<MissionObjectiveData> mission_objective_data => __pbn__mission_objective_data;

        /// <summary>
        /// Array fields have no ShouldSerialize method: a null array writes nothing, and an empty
        /// array writes no elements either.
        /// </summary>
        private ulong[] __pbn__cast_list;
        [global::ProtoBuf.ProtoMember(3)]
        public ulong[] cast_list
        {
            get => __pbn__cast_list;
            set
            {
                // Object.Equals on arrays compares references, so assigning a new array with the
                // same contents still counts as a change and raises the notification, while
                // mutating an element of the current array raises nothing.
                if (global::System.Object.Equals(__pbn__cast_list, value)) return;
                __pbn__cast_list = value;
                IsChanged = true;
                OnPropertyChanged(nameof(cast_list));
            }
        }

        private ulong? __pbn__customer_sim_id;
        /// <summary>
        /// FixedSize writes this value as a full 8-byte fixed64 rather than a varint, so every
        /// value takes 8 bytes on the wire regardless of magnitude; changing the format would make
        /// saved data unreadable under this field number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong customer_sim_id
        {
            get => __pbn__customer_sim_id ?? default;
            set
            {
                if (customer_sim_id == value) return;
                __pbn__customer_sim_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(customer_sim_id));
            }
        }
        public bool ShouldSerializecustomer_sim_id() => __pbn__customer_sim_id != null;
        public void Resetcustomer_sim_id() => __pbn__customer_sim_id = null;

        /// <summary>
        /// Like the numeric fields, setting false on an unset field is a no-op, so false is only
        /// written if the field was true first or was read as false.
        /// </summary>
        private bool? __pbn__gig_attended;
        [global::ProtoBuf.ProtoMember(5)]
        public bool gig_attended
        {
            get => __pbn__gig_attended ?? default;
            set
            {
                if (gig_attended == value) return;
                __pbn__gig_attended = value;
                IsChanged = true;
                OnPropertyChanged(nameof(gig_attended));
            }
        }
        public bool ShouldSerializegig_attended() => __pbn__gig_attended != null;
        public void Resetgig_attended() => __pbn__gig_attended = null;

        /// <summary>
        /// Same reference-based change check as cast_list; both preference arrays are independent
        /// and nothing here keeps one a subset of the other.
        /// </summary>
        private ulong[] __pbn__client_preferences;
        [global::ProtoBuf.ProtoMember(7)]
        public ulong[] client_preferences
        {
            get => __pbn__client_preferences;
            set
            {
                if (global::System.Object.Equals(__pbn__client_preferences, value)) return;
                __pbn__client_preferences = value;
                IsChanged = true;
                OnPropertyChanged(nameof(client_preferences));
            }
        }

        private ulong[] __pbn__known_client_preferences;
        [global::ProtoBuf.ProtoMember(8)]
        public ulong[] known_client_preferences
        {
            get => __pbn__known_client_preferences;
            set
            {
                if (global::System.Object.Equals(__pbn__known_client_preferences, value)) return;
                __pbn__known_client_preferences = value;
                IsChanged = true;
                OnPropertyChanged(nameof(known_client_preferences));
            }
        }

        private ulong? __pbn__client_lot_id;
        [global::ProtoBuf.ProtoMember(9)]
        public ulong client_lot_id
        {
            get => __pbn__client_lot_id ?? default;
            set
            {
                if (client_lot_id == value) return;
                __pbn__client_lot_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(client_lot_id));
            }
        }
        public bool ShouldSerializeclient_lot_id() => __pbn__client_lot_id != null;
        public void Resetclient_lot_id() => __pbn__client_lot_id = null;

        /// <summary>
        /// budget_spent and gig_budget are stored independently; nothing in this class checks one
        /// against the other.
        /// </summary>
        private uint? __pbn__budget_spent;
        [global::ProtoBuf.ProtoMember(10)]
        public uint budget_spent
        {
            get => __pbn__budget_spent ?? default;
            set
            {
                if (budget_spent == value) return;
                __pbn__budget_spent = value;
                IsChanged = true;
                OnPropertyChanged(nameof(budget_spent));
            }
        }
        public bool ShouldSerializebudget_spent() => __pbn__budget_spent != null;
        public void Resetbudget_spent() => __pbn__budget_spent = null;

        private uint? __pbn__gig_budget;
        [global::ProtoBuf.ProtoMember(11)]
        public uint gig_budget
        {
            get => __pbn__gig_budget ?? default;
            set
            {
                if (gig_budget == value) return;
                __pbn__gig_budget = value;
                IsChanged = true;
                OnPropertyChanged(nameof(gig_budget));
            }
        }
        public bool ShouldSerializegig_budget() => __pbn__gig_budget != null;
        public void Resetgig_budget() => __pbn__gig_budget = null;

        private string __pbn__client_hh_name;
        /// <summary>
        /// DefaultValue tells protobuf-net that the empty string is this field's default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12)]
        [global::System.ComponentModel.DefaultValue("")]
        public string client_hh_name
        {
            // An unset name reads as the empty string, never null.
            get => __pbn__client_hh_name ?? "";
            set
            {
                // Unlike the numeric setters, this compares against the raw backing field rather
                // than the getter, so setting "" on an unset field does store it, marks IsChanged
                // and makes ShouldSerializeclient_hh_name true; the comparison is ordinal and
                // case-sensitive.
                if (string.Equals(__pbn__client_hh_name, value, global::System.StringComparison.Ordinal)) return;
                __pbn__client_hh_name = value;
                IsChanged = true;
                OnPropertyChanged(nameof(client_hh_name));
            }
        }
        /// <summary>
        /// Presence follows the backing field, so an explicitly stored empty string is still
        /// written.
        /// </summary>
        public bool ShouldSerializeclient_hh_name() => __pbn__client_hh_name != null;
        public void Resetclient_hh_name() => __pbn__client_hh_name = null;
    }


}

namespace EA.Draneto.Persistence
{

    /// <summary>
    /// Per-course progress: slot, course reference, grades, lecture count and completion flags,
    /// each with its own presence tracking.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class CollegeCourseInfo : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong? __pbn__course_slot;
        [global::ProtoBuf.ProtoMember(1)]
        public ulong course_slot
        {
            get => __pbn__course_slot ?? default;
            set
            {
                if (course_slot == value) return;
                __pbn__course_slot = value;
                IsChanged = true;
                OnPropertyChanged(nameof(course_slot));
            }
        }
        public bool ShouldSerializecourse_slot() => __pbn__course_slot != null;
        public void Resetcourse_slot() => __pbn__course_slot = null;

        private ulong? __pbn__course_data;
        [global::ProtoBuf.ProtoMember(2)]
        public ulong course_data
        {
            get => __pbn__course_data ?? default;
            set
            {
                if (course_data == value) return;
                __pbn__course_data = value;
                IsChanged = true;
                OnPropertyChanged(nameof(course_data));
            }
        }
        public bool ShouldSerializecourse_data() => __pbn__course_data != null;
        public void Resetcourse_data() => __pbn__course_data = null;

        /// <summary>
        /// final_grade and known_grade are signed 64-bit values kept separately; nothing here links
        /// the two or limits their range.
        /// </summary>
        private long? __pbn__final_grade;
        [global::ProtoBuf.ProtoMember(3)]
        public long final_grade
        {
            get => __pbn__final_grade ?? default;
            set
            {
                if (final_grade == value) return;
                __pbn__final_grade = value;
                IsChanged = true;
                OnPropertyChanged(nameof(final_grade));
            }
        }
        public bool ShouldSerializefinal_grade() => __pbn__final_grade != null;
        public void Resetfinal_grade() => __pbn__final_grade = null;

        private long? __pbn__known_grade;
        [global::ProtoBuf.ProtoMember(4)]
        public long known_grade
        {
            get => __pbn__known_grade ?? default;
            set
            {
                if (known_grade == value) return;
                __pbn__known_grade = value;
                IsChanged = true;
                OnPropertyChanged(nameof(known_grade));
            }
        }
        public bool ShouldSerializeknown_grade() => __pbn__known_grade != null;
        public void Resetknown_grade() => __pbn__known_grade = null;

        private long? __pbn__lectures;
        [global::ProtoBuf.ProtoMember(5)]
        public long lectures
        {
            get => __pbn__lectures ?? default;
            set
            {
                if (lectures == value) return;
                __pbn__lectures = value;
                IsChanged = true;
                OnPropertyChanged(nameof(lectures));
            }
        }
        public bool ShouldSerializelectures() => __pbn__lectures != null;
        public void Resetlectures() => __pbn__lectures = null;

        /// <summary>
        /// Setting false on a never-set flag leaves it unset, so false is not written until the
        /// flag has been true first.
        /// </summary>
        private bool? __pbn__final_requirement_completed;
        [global::ProtoBuf.ProtoMember(6)]
        public bool final_requirement_completed
        {
            get => __pbn__final_requirement_completed ?? default;
            set
            {
                if (final_requirement_completed == value) return;
                __pbn__final_requirement_completed = value;
                IsChanged = true;
                OnPropertyChanged(nameof(final_requirement_completed));
            }
        }
        public bool ShouldSerializefinal_requirement_completed() => __pbn__final_requirement_completed != null;
        public void Resetfinal_requirement_completed() => __pbn__final_requirement_completed = null;

        /// <summary>
        /// A signed count; negative values are accepted by the setter because no range check is
        /// made.
        /// </summary>
        private long? __pbn__homework_cheated;
        [global::ProtoBuf.ProtoMember(7)]
        public long homework_cheated
        {
            get => __pbn__homework_cheated ?? default;
            set
            {
                if (homework_cheated == value) return;
                __pbn__homework_cheated = value;
                IsChanged = true;
                OnPropertyChanged(nameof(homework_cheated));
            }
        }
        public bool ShouldSerializehomework_cheated() => __pbn__homework_cheated != null;
        public void Resethomework_cheated() => __pbn__homework_cheated = null;

        /// <summary>
        /// Float comparison uses ==, so 0.0 and -0.0 count as equal and assigning 0.0 over -0.0 is
        /// ignored, while NaN never equals itself and assigning NaN always marks the record changed
        /// and notifies.
        /// </summary>
        private float? __pbn__initial_skill;
        [global::ProtoBuf.ProtoMember(8)]
        public float initial_skill
        {
            get => __pbn__initial_skill ?? default;
            set
            {
                if (initial_skill == value) return;
                __pbn__initial_skill = value;
                IsChanged = true;
                OnPropertyChanged(nameof(initial_skill));
            }
        }
        public bool ShouldSerializeinitial_skill() => __pbn__initial_skill != null;
        public void Resetinitial_skill() => __pbn__initial_skill = null;
    }

    /// <summary>
    /// Holds a tan level plus the outfit part data the tracker keeps.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class PersistableSuntanTracker : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Field 2 is declared before field 1; the tag numbers, not the member order, fix the
        /// layout on the wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PartData> __pbn__outfit_part_data_list = new global::System.Collections.Generic.List<PartData>();
        [global::ProtoBuf.ProtoMember(2)]
        public global::System.Collections.Generic.List<PartData> outfit_part_data_list => __pbn__outfit_part_data_list;

        private uint? __pbn__tan_level;
        [global::ProtoBuf.ProtoMember(1)]
        public uint tan_level
        {
            get => __pbn__tan_level ?? default;
            set
            {
                if (tan_level == value) return;
                __pbn__tan_level = value;
                IsChanged = true;
                OnPropertyChanged(nameof(tan_level));
            }
        }
        public bool ShouldSerializetan_level() => __pbn__tan_level != null;
        public void Resettan_level() => __pbn__tan_level = null;

        /// <summary>
        /// Lets this tracker be stored as extension field 21050 of a PersistableData message
        /// instead of a declared field, so the host message needs no knowledge of this type.
        /// </summary>
        public static class Extensions
        {
            /// <summary>
            /// Returns null for a null host; otherwise protobuf-net reads the value stored under
            /// extension field 21050 on that object.
            /// </summary>
            public static EA.Draneto.Persistence.PersistableSuntanTracker Getpersistable_data(PersistenceMaster.PersistableData obj)
                => obj == null ? null : global::ProtoBuf.Extensible.GetValue<EA.Draneto.Persistence.PersistableSuntanTracker>(obj, 21050);
            /// <summary>
            /// AppendValue adds the value under field 21050 on the host's extension data rather
            /// than replacing what is there, so calling this more than once leaves several entries
            /// under the same number.
            /// </summary>
            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, EA.Draneto.Persistence.PersistableSuntanTracker value)
                => global::ProtoBuf.Extensible.AppendValue(obj, 21050, value);
        }
    }

    /// <summary>
    /// A single presence-tracked flag stored as an extension of PersistableData.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class PersistableObjectClaimComponent : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Setting false on a fresh instance returns early and nothing is written for the field.
        /// </summary>
        private bool? __pbn__requires_claiming;
        [global::ProtoBuf.ProtoMember(1)]
        public bool requires_claiming
        {
            get => __pbn__requires_claiming ?? default;
            set
            {
                if (requires_claiming == value) return;
                __pbn__requires_claiming = value;
                IsChanged = true;
                OnPropertyChanged(nameof(requires_claiming));
            }
        }
        public bool ShouldSerializerequires_claiming() => __pbn__requires_claiming != null;
        public void Resetrequires_claiming() => __pbn__requires_claiming = null;

        /// <summary>
        /// Same pattern as the tracker's helpers, but under extension field 21051, so the two
        /// components do not collide on one host message.
        /// </summary>
        public static class Extensions
        {
            /// <summary>
            /// A null host gives null; otherwise the value stored under field 21051 is read back
            /// through protobuf-net.
            /// </summary>
            public static EA.Draneto.Persistence.PersistableObjectClaimComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
                => obj == null ? null : global::ProtoBuf.Extensible.GetValue<EA.Draneto.Persistence.PersistableObjectClaimComponent>(obj, 21051);
            /// <summary>
            /// Appends under field 21051; repeated calls add entries instead of overwriting the
            /// earlier one.
            /// </summary>
            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, EA.Draneto.Persistence.PersistableObjectClaimComponent value)
                => global::ProtoBuf.Extensible.AppendValue(obj, 21051, value);
        }
    }

    /// <summary>
    /// Pairs one university identifier with the list of degree identifiers that apply to it.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class AcceptedDegrees : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong? __pbn__university_id;
        [global::ProtoBuf.ProtoMember(1)]
        public ulong university_id
        {
            get => __pbn__university_id ?? default;
            set
            {
                if (university_id == value) return;
                __pbn__university_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(university_id));
            }
        }
        public bool ShouldSerializeuniversity_id() => __pbn__university_id != null;
        public void Resetuniversity_id() => __pbn__university_id = null;

        /// <summary>
        /// Read and assigned as a whole array; the setter's reference check means an in-place
        /// element change raises no notification.
        /// </summary>
        private ulong[] __pbn__degree_ids;
        [global::ProtoBuf.ProtoMember(2)]
        public ulong[] degree_ids
        {
            get => __pbn__degree_ids;
            set
            {
                if (global::System.Object.Equals(__pbn__degree_ids, value)) return;
                __pbn__degree_ids = value;
                IsChanged = true;
                OnPropertyChanged(nameof(degree_ids));
            }
        }
    }

    /// <summary>
    /// A scholarship reference with the evaluation time left for it; both fields report unset as 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class ScholarshipInfo : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong? __pbn__scholarship_id;
        [global::ProtoBuf.ProtoMember(1)]
        public ulong scholarship_id
        {
            get => __pbn__scholarship_id ?? default;
            set
            {
                if (scholarship_id == value) return;
                __pbn__scholarship_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(scholarship_id));
            }
        }
        public bool ShouldSerializescholarship_id() => __pbn__scholarship_id != null;
        public void Resetscholarship_id() => __pbn__scholarship_id = null;

        /// <summary>
        /// Unsigned, so a remaining time can never be negative; an unset time and a stored 0 read
        /// alike and differ only in ShouldSerializeremaining_evaluation_time.
        /// </summary>
        private ulong? __pbn__remaining_evaluation_time;
        [global::ProtoBuf.ProtoMember(2)]
        public ulong remaining_evaluation_time
        {
            get => __pbn__remaining_evaluation_time ?? default;
            set
            {
                if (remaining_evaluation_time == value) return;
                __pbn__remaining_evaluation_time = value;
                IsChanged = true;
                OnPropertyChanged(nameof(remaining_evaluation_time));
            }
        }
        public bool ShouldSerializeremaining_evaluation_time() => __pbn__remaining_evaluation_time != null;
        public void Resetremaining_evaluation_time() => __pbn__remaining_evaluation_time = null;
    }

    /// <summary>
    /// Same layout as AcceptedDegrees but for elective course identifiers, so both can be keyed by
    /// university_id.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class ElectiveCoursesInfo : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong? __pbn__university_id;
        [global::ProtoBuf.ProtoMember(1)]
        public ulong university_id
        {
            get => __pbn__university_id ?? default;
            set
            {
                if (university_id == value) return;
                __pbn__university_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(university_id));
            }
        }
        public bool ShouldSerializeuniversity_id() => __pbn__university_id != null;
        public void Resetuniversity_id() => __pbn__university_id = null;

        /// <summary>
        /// A null array writes nothing; assigning a different array instance with equal contents
        /// still sets IsChanged and notifies.
        /// </summary>
        private ulong[] __pbn__elective_ids;
        [global::ProtoBuf.ProtoMember(2)]
        public ulong[] elective_ids
        {
            get => __pbn__elective_ids;
            set
            {
                if (global::System.Object.Equals(__pbn__elective_ids, value)) return;
                __pbn__elective_ids = value;
                IsChanged = true;
                OnPropertyChanged(nameof(elective_ids));
            }
        }
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
