/*
 * Holds one player's degree and enrollment state as a protobuf message that also acts as a
 * bindable view model, so the same object is both saved and watched. Each scalar lives in a
 * nullable backing field that records whether it was ever set; the public property hides this by
 * returning the type's default, while the ShouldSerialize/Reset pairs expose and clear that
 * presence for the serializer. Every setter returns early when the value is unchanged, otherwise
 * stores it, sets IsChanged and raises a property-changed notification. The nested Extensions
 * class reads and writes the whole tracker as a numbered extension field of
 * PersistenceMaster.PersistableData.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;
using EA.Draneto.Persistence;

namespace DRASANEX.Draneto.Persistence
{
    /// <summary>
    /// Fields 8, 9, 21 and 23 are get-only lists with no change tracking, so only the scalar and
    /// array properties ever set IsChanged.
    /// </summary>
    [ProtoContract]
    public class PersistableDegreeTracker : ViewModelBase, IExtensible
    {
        /// <summary>
        /// Keeps fields present in incoming data whose numbers this class does not declare, so they
        /// can be carried along rather than lost.
        /// </summary>
        private IExtension __pbn__extensionData;
        /// <summary>
        /// A null here means the field was never assigned or was reset, which differs from an
        /// explicit zero even though the property reads 0 either way.
        /// </summary>
        private ulong? __pbn__current_major;
        private ulong? __pbn__current_university;
        private long? __pbn__current_credits;
        private float? __pbn__total_gradepoints;
        private long? __pbn__total_courses;
        /// <summary>
        /// Array fields have no presence flag of their own: null means absent, and the getter hands
        /// back null rather than an empty array.
        /// </summary>
        private ulong[] __pbn__previous_majors;
        private ulong[] __pbn__previous_courses;
        private long? __pbn__enrollment_status;
        private ulong? __pbn__end_of_term_time;
        private ulong? __pbn__reenrollment_time;
        private ulong? __pbn__start_term_alarm_time;
        private ulong? __pbn__term_started_time;
        private ulong? __pbn__kickout_reason;
        private ulong? __pbn__kickout_destination_zone;
        private ulong? __pbn__diploma_mail_time;
        private ulong[] __pbn__active_scholarships;
        private ulong[] __pbn__accepted_scholarships;
        private ulong[] __pbn__rejected_scholarships;
        private ulong? __pbn__elective_timestamp;
        private bool? __pbn__show_reenrollment_dialog_on_spin_up;

        /// <summary>
        /// protobuf-net calls this to reach the unknown-field store; passing false returns null
        /// when nothing has been stored yet.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// The number in each ProtoMember is the field's identity in saved data, so renaming the
        /// property is harmless but changing or reusing a number breaks reading existing saves.
        /// </summary>
        [ProtoMember(1)]
        public ulong current_major
        {
            get { return __pbn__current_major.GetValueOrDefault(); }
            set
            {
                // The comparison uses the getter, so assigning 0 to an unset field sees 0 == 0 and
                // returns, leaving the backing field null and the field still absent from output.
                if (this.current_major == value) return;
                __pbn__current_major = value;
                // The backing field is written before the notification, so handlers that read
                // current_major see the new value.
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(current_major));
            }
        }
        /// <summary>
        /// The serializer consults this and skips the field while it is null, so a value explicitly
        /// set to 0 is still written but an unset one is not.
        /// </summary>
        public bool ShouldSerializecurrent_major() => __pbn__current_major != null;
        /// <summary>
        /// Clears presence directly, without setting IsChanged or raising a notification, so
        /// observers are not told the value now reads as 0.
        /// </summary>
        public void Resetcurrent_major() => __pbn__current_major = null;
        [ProtoMember(2)]
        public ulong current_university
        {
            get { return __pbn__current_university.GetValueOrDefault(); }
            set
            {
                if (this.current_university == value) return;
                __pbn__current_university = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(current_university));
            }
        }
        public bool ShouldSerializecurrent_university() => __pbn__current_university != null;
        public void Resetcurrent_university() => __pbn__current_university = null;
        [ProtoMember(3)]
        public long current_credits
        {
            get { return __pbn__current_credits.GetValueOrDefault(); }
            set
            {
                if (this.current_credits == value) return;
                __pbn__current_credits = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(current_credits));
            }
        }
        public bool ShouldSerializecurrent_credits() => __pbn__current_credits != null;
        public void Resetcurrent_credits() => __pbn__current_credits = null;
        [ProtoMember(4)]
        public float total_gradepoints
        {
            get { return __pbn__total_gradepoints.GetValueOrDefault(); }
            set
            {
                // Float equality is exact, and NaN never equals itself, so assigning NaN passes
                // the check and marks the object changed on every assignment.
                if (this.total_gradepoints == value) return;
                __pbn__total_gradepoints = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(total_gradepoints));
            }
        }
        public bool ShouldSerializetotal_gradepoints() => __pbn__total_gradepoints != null;
        public void Resettotal_gradepoints() => __pbn__total_gradepoints = null;
        [ProtoMember(5)]
        public long total_courses
        {
            get { return __pbn__total_courses.GetValueOrDefault(); }
            set
            {
                if (this.total_courses == value) return;
                __pbn__total_courses = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(total_courses));
            }
        }
        public bool ShouldSerializetotal_courses() => __pbn__total_courses != null;
        public void Resettotal_courses() => __pbn__total_courses = null;
        [ProtoMember(6)]
        public ulong[] previous_majors
        {
            // Returns the stored array itself; editing its elements in place changes saved data
            // without setting IsChanged or notifying.
            get { return __pbn__previous_majors; }
            set
            {
                // Equals on arrays compares references, so assigning a new array with identical
                // contents still counts as a change, while reassigning the same instance does not.
                if (Equals(this.__pbn__previous_majors, value)) return;
                this.__pbn__previous_majors = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(previous_majors));
            }
        }
        [ProtoMember(7)]
        public ulong[] previous_courses
        {
            get { return __pbn__previous_courses; }
            set
            {
                if (Equals(this.__pbn__previous_courses, value)) return;
                this.__pbn__previous_courses = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(previous_courses));
            }
        }
        [ProtoMember(8)]
        public List<CollegeCourseInfo> current_courses { get; } = new List<CollegeCourseInfo>();

        [ProtoMember(9)]
        public List<AcceptedDegrees> accepted_degrees { get; } = new List<AcceptedDegrees>();

        [ProtoMember(10)]
        public long enrollment_status
        {
            // Stored as a long and returned as 0 when unset; only ShouldSerializeenrollment_status
            // tells whether 0 was actually recorded.
            get { return __pbn__enrollment_status.GetValueOrDefault(); }
            set
            {
                if (this.enrollment_status == value) return;
                __pbn__enrollment_status = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(enrollment_status));
            }
        }
        public bool ShouldSerializeenrollment_status() => __pbn__enrollment_status != null;
        public void Resetenrollment_status() => __pbn__enrollment_status = null;
        [ProtoMember(11)]
        public ulong end_of_term_time
        {
            // The time fields are plain unsigned integers; this class applies no unit, range or
            // ordering between them.
            get { return __pbn__end_of_term_time.GetValueOrDefault(); }
            set
            {
                if (this.end_of_term_time == value) return;
                __pbn__end_of_term_time = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(end_of_term_time));
            }
        }
        public bool ShouldSerializeend_of_term_time() => __pbn__end_of_term_time != null;
        public void Resetend_of_term_time() => __pbn__end_of_term_time = null;
        [ProtoMember(12)]
        public ulong reenrollment_time
        {
            get { return __pbn__reenrollment_time.GetValueOrDefault(); }
            set
            {
                if (this.reenrollment_time == value) return;
                __pbn__reenrollment_time = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(reenrollment_time));
            }
        }
        public bool ShouldSerializereenrollment_time() => __pbn__reenrollment_time != null;
        public void Resetreenrollment_time() => __pbn__reenrollment_time = null;
        [ProtoMember(13)]
        public ulong start_term_alarm_time
        {
            get { return __pbn__start_term_alarm_time.GetValueOrDefault(); }
            set
            {
                if (this.start_term_alarm_time == value) return;
                __pbn__start_term_alarm_time = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(start_term_alarm_time));
            }
        }
        public bool ShouldSerializestart_term_alarm_time() => __pbn__start_term_alarm_time != null;
        public void Resetstart_term_alarm_time() => __pbn__start_term_alarm_time = null;
        [ProtoMember(14)]
        public ulong term_started_time
        {
            get { return __pbn__term_started_time.GetValueOrDefault(); }
            set
            {
                if (this.term_started_time == value) return;
                __pbn__term_started_time = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(term_started_time));
            }
        }
        public bool ShouldSerializeterm_started_time() => __pbn__term_started_time != null;
        public void Resetterm_started_time() => __pbn__term_started_time = null;
        [ProtoMember(15)]
        public ulong kickout_reason
        {
            get { return __pbn__kickout_reason.GetValueOrDefault(); }
            set
            {
                if (this.kickout_reason == value) return;
                __pbn__kickout_reason = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(kickout_reason));
            }
        }
        public bool ShouldSerializekickout_reason() => __pbn__kickout_reason != null;
        public void Resetkickout_reason() => __pbn__kickout_reason = null;
        [ProtoMember(16)]
        public ulong kickout_destination_zone
        {
            get { return __pbn__kickout_destination_zone.GetValueOrDefault(); }
            set
            {
                if (this.kickout_destination_zone == value) return;
                __pbn__kickout_destination_zone = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(kickout_destination_zone));
            }
        }
        public bool ShouldSerializekickout_destination_zone() => __pbn__kickout_destination_zone != null;
        public void Resetkickout_destination_zone() => __pbn__kickout_destination_zone = null;
        [ProtoMember(17)]
        public ulong diploma_mail_time
        {
            get { return __pbn__diploma_mail_time.GetValueOrDefault(); }
            set
            {
                if (this.diploma_mail_time == value) return;
                __pbn__diploma_mail_time = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(diploma_mail_time));
            }
        }
        public bool ShouldSerializediploma_mail_time() => __pbn__diploma_mail_time != null;
        public void Resetdiploma_mail_time() => __pbn__diploma_mail_time = null;
        [ProtoMember(18)]
        public ulong[] active_scholarships
        {
            get { return __pbn__active_scholarships; }
            set
            {
                // As with the other arrays, only a different instance triggers IsChanged;
                // null-to-null assignment returns early.
                if (Equals(this.__pbn__active_scholarships, value)) return;
                this.__pbn__active_scholarships = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(active_scholarships));
            }
        }
        [ProtoMember(19)]
        public ulong[] accepted_scholarships
        {
            get { return __pbn__accepted_scholarships; }
            set
            {
                if (Equals(this.__pbn__accepted_scholarships, value)) return;
                this.__pbn__accepted_scholarships = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(accepted_scholarships));
            }
        }
        [ProtoMember(20)]
        public ulong[] rejected_scholarships
        {
            get { return __pbn__rejected_scholarships; }
            set
            {
                if (Equals(this.__pbn__rejected_scholarships, value)) return;
                this.__pbn__rejected_scholarships = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(rejected_scholarships));
            }
        }
        [ProtoMember(21)]
        public List<ScholarshipInfo> pending_scholarships { get; } = new List<ScholarshipInfo>();

        [ProtoMember(22)]
        public ulong elective_timestamp
        {
            get { return __pbn__elective_timestamp.GetValueOrDefault(); }
            set
            {
                if (this.elective_timestamp == value) return;
                __pbn__elective_timestamp = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(elective_timestamp));
            }
        }
        public bool ShouldSerializeelective_timestamp() => __pbn__elective_timestamp != null;
        public void Resetelective_timestamp() => __pbn__elective_timestamp = null;
        [ProtoMember(23)]
        public List<ElectiveCoursesInfo> elective_courses { get; } = new List<ElectiveCoursesInfo>();

        [ProtoMember(24)]
        public bool show_reenrollment_dialog_on_spin_up
        {
            get { return __pbn__show_reenrollment_dialog_on_spin_up.GetValueOrDefault(); }
            set
            {
                // For an unset flag, assigning false matches the default and returns early, so
                // only assigning true makes the flag present.
                if (this.show_reenrollment_dialog_on_spin_up == value) return;
                __pbn__show_reenrollment_dialog_on_spin_up = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(show_reenrollment_dialog_on_spin_up));
            }
        }
        public bool ShouldSerializeshow_reenrollment_dialog_on_spin_up() => __pbn__show_reenrollment_dialog_on_spin_up != null;
        public void Resetshow_reenrollment_dialog_on_spin_up() => __pbn__show_reenrollment_dialog_on_spin_up = null;
        /// <summary>
        /// Nested static helpers that treat the whole tracker as one extension field of
        /// PersistableData under a fixed tag.
        /// </summary>
        public static class Extensions
        {
            /// <summary>
            /// A null container yields null instead of throwing; otherwise protobuf-net decodes the
            /// tracker from the container's extension data at tag 21054.
            /// </summary>
            public static PersistableDegreeTracker Getpersistable_data(PersistenceMaster.PersistableData obj) => obj == null ? null : Extensible.GetValue<PersistableDegreeTracker>(obj, 21054);
            /// <summary>
            /// Has no null guard, unlike the getter; the value is appended to the container's
            /// extension data under tag 21054 rather than replacing earlier entries.
            /// </summary>
            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableDegreeTracker value) => Extensible.AppendValue<PersistableDegreeTracker>(obj, 21054, value);
        }
    }
}
