/*
 * Holds one career entry as a protobuf-net message that also acts as a bindable view model. Each
 * setter skips equal values, then sets IsChanged and raises OnPropertyChanged with the property's
 * name. Tags 1 to 3 use plain backing fields and are always written. The optional scalars keep
 * nullable backing fields whose presence the paired ShouldSerialize and Reset methods report to
 * the serializer. Unknown wire fields are kept in the extension store so they survive a read and a
 * rewrite.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class CareerInfo : ViewModelBase, IExtensible
    {
        /// <summary>
        /// Filled on demand by GetExtensionObject with fields read from the wire that match no
        /// member here.
        /// </summary>
        private IExtension __pbn__extensionData;
        private ulong _uid;
        private ulong _career_track;
        private uint _career_level;
        private LocalizedString _company;
        private bool? __pbn__conflicted_schedule;
        private Schedule _work_schedule;
        private bool? __pbn__is_active;
        private bool? __pbn__is_selectable;
        private uint? __pbn__hourly_pay;
        private LocalizedString _benefit_description;
        private LocalizedString _not_selectable_tooltip;

        /// <summary>
        /// IsRequired makes protobuf-net write the tag even when the value is 0, so uid,
        /// career_track and career_level always appear on the wire.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public ulong uid {
            get => _uid;
            set {
                if (_uid == value) return;
                _uid = value;
                IsChanged = true;
                OnPropertyChanged(nameof(uid));
            }
        }

        [ProtoMember(2, IsRequired = true)]
        public ulong career_track {
            get => _career_track;
            set {
                if (_career_track == value) return;
                _career_track = value;
                IsChanged = true;
                OnPropertyChanged(nameof(career_track));
            }
        }

        [ProtoMember(3, IsRequired = true)]
        public uint career_level {
            get => _career_level;
            set {
                if (_career_level == value) return;
                _career_level = value;
                IsChanged = true;
                OnPropertyChanged(nameof(career_level));
            }
        }

        [ProtoMember(4)]
        public LocalizedString company {
            get => _company;
            set {
                // Static Equals is true for two nulls and otherwise defers to LocalizedString's
                // own Equals, so assigning an instance equal under it neither sets IsChanged nor
                // notifies.
                if (Equals(_company, value)) return;
                _company = value;
                IsChanged = true;
                OnPropertyChanged(nameof(company));
            }
        }

        [ProtoMember(5)]
        public bool conflicted_schedule {
            get => __pbn__conflicted_schedule.GetValueOrDefault();
            set {
                // The comparison goes through the getter, so on a fresh object assigning false
                // matches the default and returns early. The backing field stays null and tag 5
                // stays off the wire. The same holds for is_active, is_selectable and hourly_pay
                // with false or 0.
                if (conflicted_schedule == value) return;
                __pbn__conflicted_schedule = value;
                IsChanged = true;
                OnPropertyChanged(nameof(conflicted_schedule));
            }
        }

        /// <summary>
        /// Protobuf-net finds this method by naming convention and uses it to decide whether tag 5
        /// is written. It tracks whether a value was ever stored, not whether that value is true.
        /// </summary>
        public bool ShouldSerializeconflicted_schedule()
        {
            return __pbn__conflicted_schedule != null;
        }

        /// <summary>
        /// Only clears presence and leaves IsChanged and listeners untouched; the getter then
        /// reports false again.
        /// </summary>
        public void Resetconflicted_schedule()
        {
            __pbn__conflicted_schedule = null;
        }

        [ProtoMember(6)]
        public Schedule work_schedule {
            get => _work_schedule;
            set {
                if (Equals(_work_schedule, value)) return;
                _work_schedule = value;
                IsChanged = true;
                OnPropertyChanged(nameof(work_schedule));
            }
        }

        [ProtoMember(7)]
        public bool is_active {
            get => __pbn__is_active.GetValueOrDefault();
            set {
                if (is_active == value) return;
                __pbn__is_active = value;
                IsChanged = true;
                OnPropertyChanged(nameof(is_active));
            }
        }

        public bool ShouldSerializeis_active()
        {
            return __pbn__is_active != null;
        }

        public void Resetis_active()
        {
            __pbn__is_active = null;
        }

        [ProtoMember(8)]
        public bool is_selectable {
            get => __pbn__is_selectable.GetValueOrDefault();
            set {
                if (is_selectable == value) return;
                __pbn__is_selectable = value;
                IsChanged = true;
                OnPropertyChanged(nameof(is_selectable));
            }
        }

        public bool ShouldSerializeis_selectable()
        {
            return __pbn__is_selectable != null;
        }

        public void Resetis_selectable()
        {
            __pbn__is_selectable = null;
        }

        [ProtoMember(9)]
        public uint hourly_pay {
            // An unset pay reads as 0, the same as a stored 0; ShouldSerializehourly_pay is the
            // only way to tell them apart.
            get => __pbn__hourly_pay.GetValueOrDefault();
            set {
                if (hourly_pay == value) return;
                __pbn__hourly_pay = value;
                IsChanged = true;
                OnPropertyChanged(nameof(hourly_pay));
            }
        }

        public bool ShouldSerializehourly_pay()
        {
            return __pbn__hourly_pay != null;
        }

        public void Resethourly_pay()
        {
            __pbn__hourly_pay = null;
        }

        [ProtoMember(10)]
        public LocalizedString benefit_description {
            get => _benefit_description;
            set {
                if (Equals(_benefit_description, value)) return;
                _benefit_description = value;
                IsChanged = true;
                OnPropertyChanged(nameof(benefit_description));
            }
        }

        [ProtoMember(11)]
        public LocalizedString not_selectable_tooltip {
            get => _not_selectable_tooltip;
            set {
                if (Equals(_not_selectable_tooltip, value)) return;
                _not_selectable_tooltip = value;
                IsChanged = true;
                OnPropertyChanged(nameof(not_selectable_tooltip));
            }
        }

        /// <summary>
        /// Explicit interface member used by protobuf-net; passing the field by ref lets the helper
        /// create the store and keep it in the field when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
    }
}
