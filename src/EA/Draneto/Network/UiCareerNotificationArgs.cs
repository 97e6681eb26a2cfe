/*
 * Carries career details as a protobuf-net message that is also a view model; UiDialogNotification
 * holds it as career_args. Scalars keep nullable backing fields. Getters return 0 or false when a
 * field is unset, ShouldSerialize methods let protobuf-net write only fields that hold a value,
 * and Reset methods return a field to unset. Setters compare against the getter's result, then
 * store the new value, set IsChanged and call OnPropertyChanged with the property's name.
 */
using ProtoBuf;
using SolneNia.ViewModels;


#nullable disable

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class UiCareerNotificationArgs : ViewModelBase, IExtensible
    {
        /// <summary>
        /// Keeps wire fields that this contract lacks, so they stay attached to the object and can
        /// be written out again.
        /// </summary>
        private IExtension __pbn__extensionData;
        private ulong? __pbn__career_uid;
        private uint? __pbn__career_level;
        private ulong? __pbn__career_track;
        private uint? __pbn__user_career_level;
        private ulong? __pbn__sim_id;
        private uint? __pbn__paid_time_off_available;
        private Schedule workSchedule;
        private bool? __pbn__paid_time_off_disabled;
        private uint? __pbn__schedule_shift_type;

        /// <summary>
        /// protobuf-net uses this to reach that store; it creates the store only when
        /// createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public ulong career_uid
        {
            get => this.__pbn__career_uid.GetValueOrDefault();
            set
            {
                // Because the check goes through the getter, assigning 0 to an unset career_uid is
                // a no-op. The field stays absent rather than being sent as an explicit 0.
                if (this.career_uid == value)
                    return;
                this.__pbn__career_uid = new ulong?(value);
                IsChanged = true;
                OnPropertyChanged("career_uid");
            }
        }

        public bool ShouldSerializecareer_uid() => this.__pbn__career_uid.HasValue;

        /// <summary>
        /// Reset clears presence silently: IsChanged keeps its value and OnPropertyChanged is not
        /// called.
        /// </summary>
        public void Resetcareer_uid() => this.__pbn__career_uid = new ulong?();

        [ProtoMember(2)]
        public uint career_level
        {
            get => this.__pbn__career_level.GetValueOrDefault();
            set
            {
                if (this.career_level == value)
                    return;
                this.__pbn__career_level = new uint?(value);
                IsChanged = true;
                OnPropertyChanged("career_level");
            }
        }

        public bool ShouldSerializecareer_level() => this.__pbn__career_level.HasValue;

        public void Resetcareer_level() => this.__pbn__career_level = new uint?();

        [ProtoMember(3)]
        public ulong career_track
        {
            get => this.__pbn__career_track.GetValueOrDefault();
            set
            {
                if (this.career_track == value)
                    return;
                this.__pbn__career_track = new ulong?(value);
                IsChanged = true;
                OnPropertyChanged("career_track");
            }
        }

        public bool ShouldSerializecareer_track() => this.__pbn__career_track.HasValue;

        public void Resetcareer_track() => this.__pbn__career_track = new ulong?();

        [ProtoMember(4)]
        public uint user_career_level
        {
            get => this.__pbn__user_career_level.GetValueOrDefault();
            set
            {
                if (this.user_career_level == value)
                    return;
                this.__pbn__user_career_level = new uint?(value);
                IsChanged = true;
                OnPropertyChanged("user_career_level");
            }
        }

        public bool ShouldSerializeuser_career_level() => this.__pbn__user_career_level.HasValue;

        public void Resetuser_career_level() => this.__pbn__user_career_level = new uint?();

        [ProtoMember(5)]
        public ulong sim_id
        {
            get => this.__pbn__sim_id.GetValueOrDefault();
            set
            {
                // Example: a fresh object with sim_id set to 42 stores 42 and marks the field
                // present. Setting 42 again returns early, with no second notice.
                if (this.sim_id == value)
                    return;
                this.__pbn__sim_id = new ulong?(value);
                IsChanged = true;
                OnPropertyChanged("sim_id");
            }
        }

        public bool ShouldSerializesim_id() => this.__pbn__sim_id.HasValue;

        public void Resetsim_id() => this.__pbn__sim_id = new ulong?();

        [ProtoMember(6)]
        public uint paid_time_off_available
        {
            get => this.__pbn__paid_time_off_available.GetValueOrDefault();
            set
            {
                if (this.paid_time_off_available == value)
                    return;
                this.__pbn__paid_time_off_available = new uint?(value);
                IsChanged = true;
                OnPropertyChanged("paid_time_off_available");
            }
        }

        public bool ShouldSerializepaid_time_off_available() => this.__pbn__paid_time_off_available.HasValue;

        public void Resetpaid_time_off_available() => this.__pbn__paid_time_off_available = new uint?();

        [ProtoMember(7)]
        public Schedule work_schedule
        {
            get => this.workSchedule;
            set
            {
                // work_schedule has no nullable wrapper and no ShouldSerialize method, so null
                // stands for not set. The object.Equals check skips reassigning the same
                // reference, or null over null.
                if (object.Equals(this.workSchedule, value))
                    return;
                this.workSchedule = value;
                IsChanged = true;
                OnPropertyChanged("work_schedule");
            }
        }

        [ProtoMember(8)]
        public bool paid_time_off_disabled
        {
            get => this.__pbn__paid_time_off_disabled.GetValueOrDefault();
            set
            {
                // An unset flag reads as false, so setting false on a fresh object changes
                // nothing. An explicit false is recorded only after the flag has held true.
                if (this.paid_time_off_disabled == value)
                    return;
                this.__pbn__paid_time_off_disabled = new bool?(value);
                IsChanged = true;
                OnPropertyChanged("paid_time_off_disabled");
            }
        }

        public bool ShouldSerializepaid_time_off_disabled() => this.__pbn__paid_time_off_disabled.HasValue;

        public void Resetpaid_time_off_disabled() => this.__pbn__paid_time_off_disabled = new bool?();

        [ProtoMember(9)]
        public uint schedule_shift_type
        {
            get => this.__pbn__schedule_shift_type.GetValueOrDefault();
            set
            {
                // Compared and stored as a raw uint; the setter checks no range.
                if (this.schedule_shift_type == value)
                    return;
                this.__pbn__schedule_shift_type = new uint?(value);
                IsChanged = true;
                OnPropertyChanged("schedule_shift_type");
            }
        }

        public bool ShouldSerializeschedule_shift_type() => this.__pbn__schedule_shift_type.HasValue;

        public void Resetschedule_shift_type() => this.__pbn__schedule_shift_type = new uint?();
    }
}
