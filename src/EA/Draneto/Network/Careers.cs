#pragma warning disable CS1591, CS0612, CS3021, IDE1006

using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    /// <summary>
    /// Holds the state of one career as a flat set of fields numbered 1 to 34, two of them
    /// required. The tag numbers identify fields on the wire, so changing or reusing one breaks
    /// reading of data written with the old numbering; new fields need fresh numbers.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class SetCareer : ViewModelBase, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Keeps fields found in incoming data that this class does not declare, so protobuf-net
        /// can write them back out on the next serialization instead of dropping them.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// Explicit interface implementation, so it is reachable only through IExtensible; passing
        /// false returns null rather than allocating when no unknown fields were seen.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Required fields use a plain backing field because they have no unset state: protobuf-net
        /// always writes them, even when the value is 0.
        /// </summary>
        private ulong _careerUid;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public ulong career_uid
        {
            get => _careerUid;
            set
            {
                // The early return keeps IsChanged unset and suppresses a notification when a
                // binding writes back the value it just read, which would otherwise mark every
                // bound object dirty.
                if (_careerUid == value)
                {
                    return;
                }

                // The value is stored before IsChanged and the notification, so any handler that
                // reads the property during the notification sees the new value.
                _careerUid = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private uint _careerLevel;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public uint career_level
        {
            get => _careerLevel;
            set
            {
                if (_careerLevel == value)
                {
                    return;
                }

                _careerLevel = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Null means the field was never set or was reset; the property exposes 0 for that case,
        /// and ShouldSerializeperformance below uses the null to decide whether the field is
        /// written.
        /// </summary>
        private int? __pbn__performance;
        [global::ProtoBuf.ProtoMemberAttribute(3)]
        public int performance
        {
            get => __pbn__performance ?? default(int);
            set
            {
                // The comparison goes through the getter, not the backing field, so writing the
                // default onto an unset field is a no-op. Example: unset, then performance = 0
                // compares 0 == 0, returns, and the field stays null and unwritten; set to 5 and
                // then to 0, it stores an explicit 0 that is serialized.
                if (performance == value)
                {
                    return;
                }

                __pbn__performance = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// protobuf-net calls this by naming convention before writing field 3; it returns false
        /// only while the backing field is null.
        /// </summary>
        public bool ShouldSerializeperformance() => __pbn__performance != null;
        /// <summary>
        /// Clears the field to unset without touching IsChanged or raising a notification, so bound
        /// views keep showing the old value until something else refreshes them.
        /// </summary>
        public void Resetperformance() => __pbn__performance = null;

        /// <summary>
        /// Message-typed fields need no nullable wrapper; a null reference is already the unset
        /// state and protobuf-net skips it.
        /// </summary>
        private LocalizedString _company;
        [global::ProtoBuf.ProtoMemberAttribute(4)]
        public LocalizedString company
        {
            get => _company;
            set
            {
                // The static object.Equals returns true when both are null or the same reference,
                // and otherwise defers to LocalizedString's own Equals, which decides whether an
                // equal but separate instance counts as a change.
                if (Equals(_company, value))
                {
                    return;
                }

                _company = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Same nullable pattern for a flag: assigning false to an unset auto_work compares false
        /// == false and leaves it unset, so only true or a prior explicit value puts it on the
        /// wire.
        /// </summary>
        private bool? __pbn__auto_work;
        [global::ProtoBuf.ProtoMemberAttribute(5)]
        public bool auto_work
        {
            get => __pbn__auto_work ?? default(bool);
            set
            {
                if (auto_work == value)
                {
                    return;
                }

                __pbn__auto_work = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeauto_work() => __pbn__auto_work != null;
        public void Resetauto_work() => __pbn__auto_work = null;

        /// <summary>
        /// 64-bit id stored as optional; an unset track and a track of 0 read the same through the
        /// property and differ only in ShouldSerializecareer_track.
        /// </summary>
        private ulong? __pbn__career_track;
        [global::ProtoBuf.ProtoMemberAttribute(6)]
        public ulong career_track
        {
            get => __pbn__career_track ?? default(ulong);
            set
            {
                if (career_track == value)
                {
                    return;
                }

                __pbn__career_track = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializecareer_track() => __pbn__career_track != null;
        public void Resetcareer_track() => __pbn__career_track = null;

        /// <summary>
        /// Kept separate from the required career_level in field 2; this one is optional and reads
        /// 0 when absent.
        /// </summary>
        private uint? __pbn__user_career_level;
        [global::ProtoBuf.ProtoMemberAttribute(7)]
        public uint user_career_level
        {
            get => __pbn__user_career_level ?? default(uint);
            set
            {
                if (user_career_level == value)
                {
                    return;
                }

                __pbn__user_career_level = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeuser_career_level() => __pbn__user_career_level != null;
        public void Resetuser_career_level() => __pbn__user_career_level = null;

        private bool? __pbn__performance_complete;
        [global::ProtoBuf.ProtoMemberAttribute(8)]
        public bool performance_complete
        {
            get => __pbn__performance_complete ?? default(bool);
            set
            {
                if (performance_complete == value)
                {
                    return;
                }

                __pbn__performance_complete = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeperformance_complete() => __pbn__performance_complete != null;
        public void Resetperformance_complete() => __pbn__performance_complete = null;

        /// <summary>
        /// Replacing the tooltip with a new instance raises a change only if Equals says it
        /// differs; editing the existing instance in place raises nothing from this class.
        /// </summary>
        private LocalizedString _performanceTooltip;
        [global::ProtoBuf.ProtoMemberAttribute(9)]
        public LocalizedString performance_tooltip
        {
            get => _performanceTooltip;
            set
            {
                if (Equals(_performanceTooltip, value))
                {
                    return;
                }

                _performanceTooltip = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private bool? __pbn__skip_next_shift;
        [global::ProtoBuf.ProtoMemberAttribute(10)]
        public bool skip_next_shift
        {
            get => __pbn__skip_next_shift ?? default(bool);
            set
            {
                if (skip_next_shift == value)
                {
                    return;
                }

                __pbn__skip_next_shift = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeskip_next_shift() => __pbn__skip_next_shift != null;
        public void Resetskip_next_shift() => __pbn__skip_next_shift = null;

        private bool? __pbn__is_retired;
        [global::ProtoBuf.ProtoMemberAttribute(11)]
        public bool is_retired
        {
            get => __pbn__is_retired ?? default(bool);
            set
            {
                if (is_retired == value)
                {
                    return;
                }

                __pbn__is_retired = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeis_retired() => __pbn__is_retired != null;
        public void Resetis_retired() => __pbn__is_retired = null;

        private uint? __pbn__paid_time_off_available;
        [global::ProtoBuf.ProtoMemberAttribute(12)]
        public uint paid_time_off_available
        {
            get => __pbn__paid_time_off_available ?? default(uint);
            set
            {
                if (paid_time_off_available == value)
                {
                    return;
                }

                __pbn__paid_time_off_available = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializepaid_time_off_available() => __pbn__paid_time_off_available != null;
        public void Resetpaid_time_off_available() => __pbn__paid_time_off_available = null;

        private uint? __pbn__pay;
        [global::ProtoBuf.ProtoMemberAttribute(13)]
        public uint pay
        {
            get => __pbn__pay ?? default(uint);
            set
            {
                if (pay == value)
                {
                    return;
                }

                __pbn__pay = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializepay() => __pbn__pay != null;
        public void Resetpay() => __pbn__pay = null;

        private uint? __pbn__pay_raise_count;
        [global::ProtoBuf.ProtoMemberAttribute(14)]
        public uint pay_raise_count
        {
            get => __pbn__pay_raise_count ?? default(uint);
            set
            {
                if (pay_raise_count == value)
                {
                    return;
                }

                __pbn__pay_raise_count = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializepay_raise_count() => __pbn__pay_raise_count != null;
        public void Resetpay_raise_count() => __pbn__pay_raise_count = null;

        /// <summary>
        /// Same reference-field rule as the localized strings: in-place edits to the Schedule
        /// object do not set IsChanged here.
        /// </summary>
        private Schedule _workSchedule;
        [global::ProtoBuf.ProtoMemberAttribute(15)]
        public Schedule work_schedule
        {
            get => _workSchedule;
            set
            {
                if (Equals(_workSchedule, value))
                {
                    return;
                }

                _workSchedule = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Repeated field held as an array; protobuf-net builds it as a whole when reading.
        /// </summary>
        private ulong[] _activeAssignments;
        [global::ProtoBuf.ProtoMemberAttribute(16)]
        public ulong[] active_assignments
        {
            get => _activeAssignments;
            set
            {
                // For arrays, Equals falls back to reference identity. Example: assigning a new
                // array with the same ids raises a change, while writing active_assignments[0] = 7
                // into the existing array raises none and leaves IsChanged as it was.
                if (Equals(_activeAssignments, value))
                {
                    return;
                }

                _activeAssignments = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private bool? __pbn__paid_time_off_disabled;
        [global::ProtoBuf.ProtoMemberAttribute(17)]
        public bool paid_time_off_disabled
        {
            get => __pbn__paid_time_off_disabled ?? default(bool);
            set
            {
                if (paid_time_off_disabled == value)
                {
                    return;
                }

                __pbn__paid_time_off_disabled = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializepaid_time_off_disabled() => __pbn__paid_time_off_disabled != null;
        public void Resetpaid_time_off_disabled() => __pbn__paid_time_off_disabled = null;

        /// <summary>
        /// Nested message; null means absent, and its own change tracking stays separate from this
        /// object's IsChanged.
        /// </summary>
        private GigInfo _gigInfo;
        [global::ProtoBuf.ProtoMemberAttribute(18)]
        public GigInfo gig_info
        {
            get => _gigInfo;
            set
            {
                if (Equals(_gigInfo, value))
                {
                    return;
                }

                _gigInfo = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Opaque uint code; the class only stores it and reports changes, so any meaning comes
        /// from the code that reads it.
        /// </summary>
        private uint? __pbn__schedule_shift_type;
        [global::ProtoBuf.ProtoMemberAttribute(19)]
        public uint schedule_shift_type
        {
            get => __pbn__schedule_shift_type ?? default(uint);
            set
            {
                if (schedule_shift_type == value)
                {
                    return;
                }

                __pbn__schedule_shift_type = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeschedule_shift_type() => __pbn__schedule_shift_type != null;
        public void Resetschedule_shift_type() => __pbn__schedule_shift_type = null;

        /// <summary>
        /// Optional count that reads 0 when absent; 0 set explicitly is written, while 0 assigned
        /// to an unset field is not.
        /// </summary>
        private uint? __pbn__days_to_enroll;
        [global::ProtoBuf.ProtoMemberAttribute(20)]
        public uint days_to_enroll
        {
            get => __pbn__days_to_enroll ?? default(uint);
            set
            {
                if (days_to_enroll == value)
                {
                    return;
                }

                __pbn__days_to_enroll = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializedays_to_enroll() => __pbn__days_to_enroll != null;
        public void Resetdays_to_enroll() => __pbn__days_to_enroll = null;

        private uint? __pbn__enrollment_status;
        [global::ProtoBuf.ProtoMemberAttribute(21)]
        public uint enrollment_status
        {
            get => __pbn__enrollment_status ?? default(uint);
            set
            {
                if (enrollment_status == value)
                {
                    return;
                }

                __pbn__enrollment_status = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeenrollment_status() => __pbn__enrollment_status != null;
        public void Resetenrollment_status() => __pbn__enrollment_status = null;

        private LocalizedString _additionalDescription;
        [global::ProtoBuf.ProtoMemberAttribute(22)]
        public LocalizedString additional_description
        {
            get => _additionalDescription;
            set
            {
                if (Equals(_additionalDescription, value))
                {
                    return;
                }

                _additionalDescription = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private LocalizedString _courseSkillName;
        [global::ProtoBuf.ProtoMemberAttribute(23)]
        public LocalizedString course_skill_name
        {
            get => _courseSkillName;
            set
            {
                if (Equals(_courseSkillName, value))
                {
                    return;
                }

                _courseSkillName = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private LocalizedString _courseDescription;
        [global::ProtoBuf.ProtoMemberAttribute(24)]
        public LocalizedString course_description
        {
            get => _courseDescription;
            set
            {
                if (Equals(_courseDescription, value))
                {
                    return;
                }

                _courseDescription = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The two university ids below are independent optional fields; nothing here checks that
        /// they are set together.
        /// </summary>
        private ulong? __pbn__university_career_uid;
        [global::ProtoBuf.ProtoMemberAttribute(25)]
        public ulong university_career_uid
        {
            get => __pbn__university_career_uid ?? default(ulong);
            set
            {
                if (university_career_uid == value)
                {
                    return;
                }

                __pbn__university_career_uid = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeuniversity_career_uid() => __pbn__university_career_uid != null;
        public void Resetuniversity_career_uid() => __pbn__university_career_uid = null;

        private ulong? __pbn__university_uid;
        [global::ProtoBuf.ProtoMemberAttribute(26)]
        public ulong university_uid
        {
            get => __pbn__university_uid ?? default(ulong);
            set
            {
                if (university_uid == value)
                {
                    return;
                }

                __pbn__university_uid = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeuniversity_uid() => __pbn__university_uid != null;
        public void Resetuniversity_uid() => __pbn__university_uid = null;

        private LocalizedString _careerButtonTooltipDescription;
        [global::ProtoBuf.ProtoMemberAttribute(27)]
        public LocalizedString career_button_tooltip_description
        {
            get => _careerButtonTooltipDescription;
            set
            {
                if (Equals(_careerButtonTooltipDescription, value))
                {
                    return;
                }

                _careerButtonTooltipDescription = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private ulong? __pbn__preferred_region;
        [global::ProtoBuf.ProtoMemberAttribute(28)]
        public ulong preferred_region
        {
            get => __pbn__preferred_region ?? default(ulong);
            set
            {
                if (preferred_region == value)
                {
                    return;
                }

                __pbn__preferred_region = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializepreferred_region() => __pbn__preferred_region != null;
        public void Resetpreferred_region() => __pbn__preferred_region = null;

        /// <summary>
        /// Signed value, so unlike the uint fields it can go below zero; the getter still reports 0
        /// when the field is unset.
        /// </summary>
        private int? __pbn__reputation;
        [global::ProtoBuf.ProtoMemberAttribute(29)]
        public int reputation
        {
            get => __pbn__reputation ?? default(int);
            set
            {
                if (reputation == value)
                {
                    return;
                }

                __pbn__reputation = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializereputation() => __pbn__reputation != null;
        public void Resetreputation() => __pbn__reputation = null;

        /// <summary>
        /// When null the field is skipped on the wire; any fallback to another name happens outside
        /// this class.
        /// </summary>
        private LocalizedString _careerDisplayNameOverride;
        [global::ProtoBuf.ProtoMemberAttribute(30)]
        public LocalizedString career_display_name_override
        {
            get => _careerDisplayNameOverride;
            set
            {
                if (Equals(_careerDisplayNameOverride, value))
                {
                    return;
                }

                _careerDisplayNameOverride = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private bool? __pbn__follow_enabled;
        [global::ProtoBuf.ProtoMemberAttribute(31)]
        public bool follow_enabled
        {
            get => __pbn__follow_enabled ?? default(bool);
            set
            {
                if (follow_enabled == value)
                {
                    return;
                }

                __pbn__follow_enabled = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializefollow_enabled() => __pbn__follow_enabled != null;
        public void Resetfollow_enabled() => __pbn__follow_enabled = null;

        /// <summary>
        /// Assigning false to an unset is_active is a no-op, so a reader cannot tell false from
        /// never sent through the property alone; ShouldSerializeis_active tells them apart.
        /// </summary>
        private bool? __pbn__is_active;
        [global::ProtoBuf.ProtoMemberAttribute(32)]
        public bool is_active
        {
            get => __pbn__is_active ?? default(bool);
            set
            {
                if (is_active == value)
                {
                    return;
                }

                __pbn__is_active = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeis_active() => __pbn__is_active != null;
        public void Resetis_active() => __pbn__is_active = null;

        private ulong? __pbn__workplace_rival_id;
        [global::ProtoBuf.ProtoMemberAttribute(33)]
        public ulong workplace_rival_id
        {
            get => __pbn__workplace_rival_id ?? default(ulong);
            set
            {
                if (workplace_rival_id == value)
                {
                    return;
                }

                __pbn__workplace_rival_id = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeworkplace_rival_id() => __pbn__workplace_rival_id != null;
        public void Resetworkplace_rival_id() => __pbn__workplace_rival_id = null;

        /// <summary>
        /// Last field, number 34; a field added after it needs the next unused number.
        /// </summary>
        private bool? __pbn__burnout;
        [global::ProtoBuf.ProtoMemberAttribute(34)]
        public bool burnout
        {
            get => __pbn__burnout ?? default(bool);
            set
            {
                if (burnout == value)
                {
                    return;
                }

                __pbn__burnout = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeburnout() => __pbn__burnout != null;
        public void Resetburnout() => __pbn__burnout = null;

    }

    /// <summary>
    /// Wraps a list of careers with an optional name and description.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class SetCareers : ViewModelBase, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Unknown fields for this wrapper are kept separately from those held by each SetCareer in
        /// the list.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Get-only and created up front, so it is never null and protobuf-net appends read items
        /// into it; adding or removing items does not set IsChanged or raise any notification on
        /// this object.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public List<SetCareer> careers { get; } = new List<SetCareer>();

        /// <summary>
        /// Strings use null as the unset state directly, with no nullable wrapper.
        /// </summary>
        private string __pbn__custom_name;
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        [DefaultValue("")]
        public string custom_name
        {
            // The getter maps null to "", matching the declared DefaultValue, so callers never get
            // null back.
            get => __pbn__custom_name ?? "";
            set
            {
                // Unlike the numeric setters, this compares the raw backing field, not the getter.
                // Example: unset, then custom_name = "" compares null with "", finds them
                // different, stores "", sets IsChanged and makes ShouldSerializecustom_name true;
                // assigning null to "abc" stores null and the getter then returns "".
                if (string.Equals(__pbn__custom_name, value, StringComparison.Ordinal))
                {
                    return;
                }

                __pbn__custom_name = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// True for any non-null value, including an empty string set explicitly.
        /// </summary>
        public bool ShouldSerializecustom_name() => __pbn__custom_name != null;
        public void Resetcustom_name() => __pbn__custom_name = null;

        /// <summary>
        /// Follows the same rules as custom_name: ordinal comparison on the raw field, null shown
        /// as "".
        /// </summary>
        private string __pbn__custom_description;
        [global::ProtoBuf.ProtoMemberAttribute(3)]
        [DefaultValue("")]
        public string custom_description
        {
            get => __pbn__custom_description ?? "";
            set
            {
                if (string.Equals(__pbn__custom_description, value, StringComparison.Ordinal))
                {
                    return;
                }

                __pbn__custom_description = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializecustom_description() => __pbn__custom_description != null;
        public void Resetcustom_description() => __pbn__custom_description = null;

    }

    /// <summary>
    /// Carries the at-work state for one career, tied to it by the required career_uid.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class SetAtWorkInfo : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Nested enum sent as a protobuf enum; its numeric values are what go on the wire, so
        /// renumbering a member changes how stored or received data is read.
        /// </summary>
        [global::ProtoBuf.ProtoContractAttribute()]
        public enum AtWorkState
        {
            /// <summary>
            /// Zero is both the protobuf default and the fallback used by work_state while unset.
            /// </summary>
            WORKDAY_OVER = 0,
            WORKDAY_AVAILABLE = 1,
            WORKDAY_ATTENDING = 2,
            WORKDAY_LATE = 3,
            WORKDAY_TIME_OFF = 4,
            WORKDAY_ASSIGNMENT = 5,
            WORKDAY_ASSIGNMENT_LATE = 6,
        }

        /// <summary>
        /// Required like in SetCareer, so it is written even when 0.
        /// </summary>
        private ulong _careerUid;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public ulong career_uid
        {
            get => _careerUid;
            set
            {
                if (_careerUid == value)
                {
                    return;
                }

                _careerUid = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Attended and left are separate optional flags; nothing here keeps them consistent with
        /// each other or with work_state.
        /// </summary>
        private bool? __pbn__attended_work;
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public bool attended_work
        {
            get => __pbn__attended_work ?? default(bool);
            set
            {
                if (attended_work == value)
                {
                    return;
                }

                __pbn__attended_work = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeattended_work() => __pbn__attended_work != null;
        public void Resetattended_work() => __pbn__attended_work = null;

        private bool? __pbn__left_work;
        [global::ProtoBuf.ProtoMemberAttribute(3)]
        public bool left_work
        {
            get => __pbn__left_work ?? default(bool);
            set
            {
                if (left_work == value)
                {
                    return;
                }

                __pbn__left_work = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeleft_work() => __pbn__left_work != null;
        public void Resetleft_work() => __pbn__left_work = null;

        /// <summary>
        /// DefaultValue records WORKDAY_OVER as the default, and the getter returns the same member
        /// when the backing field is null.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4)]
        [global::System.ComponentModel.DefaultValue(AtWorkState.WORKDAY_OVER)]
        public AtWorkState work_state
        {
            get => __pbn__work_state ?? AtWorkState.WORKDAY_OVER;
            set
            {
                // Compared through the getter, so assigning WORKDAY_OVER to an unset state is a
                // no-op and the field stays unset; any other member is stored and written.
                if (work_state == value)
                {
                    return;
                }

                __pbn__work_state = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// The backing field sits below the property it serves, which C# allows; it holds null
        /// until a state other than the current fallback is assigned or one is read from the wire.
        /// </summary>
        private AtWorkState? __pbn__work_state;
        /// <summary>
        /// Governs whether field 4 is written; it returns false after Resetwork_state even though
        /// the getter then reads WORKDAY_OVER.
        /// </summary>
        public bool ShouldSerializework_state() => __pbn__work_state != null;
        public void Resetwork_state() => __pbn__work_state = null;

        /// <summary>
        /// Panel and tooltip strings are independent references; replacing one raises only that
        /// property's notification.
        /// </summary>
        private LocalizedString _panelString;
        [global::ProtoBuf.ProtoMemberAttribute(5)]
        public LocalizedString panel_string
        {
            get => _panelString;
            set
            {
                if (Equals(_panelString, value))
                {
                    return;
                }

                _panelString = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private LocalizedString _tooltipString;
        [global::ProtoBuf.ProtoMemberAttribute(6)]
        public LocalizedString tooltip_string
        {
            get => _tooltipString;
            set
            {
                if (Equals(_tooltipString, value))
                {
                    return;
                }

                _tooltipString = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// uint read as 0 while unset; an explicit 0 is written only if the field held another
        /// value first.
        /// </summary>
        private uint? __pbn__end_time_override;
        [global::ProtoBuf.ProtoMemberAttribute(7)]
        public uint end_time_override
        {
            get => __pbn__end_time_override ?? default(uint);
            set
            {
                if (end_time_override == value)
                {
                    return;
                }

                __pbn__end_time_override = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeend_time_override() => __pbn__end_time_override != null;
        public void Resetend_time_override() => __pbn__end_time_override = null;

        /// <summary>
        /// Two flags with no ordering or dependency enforced between them; either can be set alone.
        /// </summary>
        private bool? __pbn__enable_go_to_work;
        [global::ProtoBuf.ProtoMemberAttribute(8)]
        public bool enable_go_to_work
        {
            get => __pbn__enable_go_to_work ?? default(bool);
            set
            {
                if (enable_go_to_work == value)
                {
                    return;
                }

                __pbn__enable_go_to_work = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeenable_go_to_work() => __pbn__enable_go_to_work != null;
        public void Resetenable_go_to_work() => __pbn__enable_go_to_work = null;

        /// <summary>
        /// Like the other flags, assigning false before any true is a no-op and keeps the field off
        /// the wire.
        /// </summary>
        private bool? __pbn__enable_go_to_work_early;
        [global::ProtoBuf.ProtoMemberAttribute(9)]
        public bool enable_go_to_work_early
        {
            get => __pbn__enable_go_to_work_early ?? default(bool);
            set
            {
                if (enable_go_to_work_early == value)
                {
                    return;
                }

                __pbn__enable_go_to_work_early = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeenable_go_to_work_early() => __pbn__enable_go_to_work_early != null;
        public void Resetenable_go_to_work_early() => __pbn__enable_go_to_work_early = null;
    }
}
