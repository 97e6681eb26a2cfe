/*
 * Defines the protobuf-net messages for university enrollment. An enrollment record holds the
 * universities, housing zone ids, a current enrollment naming a university and a major id, a
 * household id, scholarships and a pregnancy flag. Each university holds its majors, and each
 * major holds core class ids, a remaining count and a status. Every class follows one pattern:
 * scalars sit in nullable fields, so unset and default stay distinct, and ShouldSerialize and
 * Reset methods expose and clear that presence for the serializer. Setters skip equal values, then
 * set IsChanged and raise PropertyChanged, and the classes are linked only through these
 * properties.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace EA.Draneto.Network {
    [ProtoContract]
    public class UniversityData : SolneNia.ViewModels.ViewModelBase, IExtensible {
        /// <summary>
        /// Keeps fields this class does not declare, so they are carried through a decode and
        /// re-encode instead of being dropped.
        /// </summary>
        private IExtension __pbn__extensionData;
        private ulong? __pbn__university_id;
        private ulong[] __pbn__elective_class_ids;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// The number is the wire tag; changing it would misread data already encoded with the old
        /// tag.
        /// </summary>
        [ProtoMember(1)]
        public ulong university_id {
            get { return __pbn__university_id.GetValueOrDefault(); }
            set {
                // A fresh instance reads 0, so assigning 0 returns here and leaves the id unset
                // and unwritten; assigning 5 stores it and makes ShouldSerializeuniversity_id
                // return true.
                if (university_id == value) return;
                __pbn__university_id = value;
                IsChanged = true;
                OnPropertyChanged("university_id");
            }
        }
        public bool ShouldSerializeuniversity_id() { return __pbn__university_id.HasValue; }
        public void Resetuniversity_id() { __pbn__university_id = null; }

        /// <summary>
        /// The serializer fills this get-only list in place, and changes to its contents raise no
        /// notification from this object.
        /// </summary>
        [ProtoMember(2)]
        public System.Collections.Generic.List<UniversityMajorData> degrees { get; } = new System.Collections.Generic.List<UniversityMajorData>();

        [ProtoMember(3)]
        public ulong[] elective_class_ids {
            get { return __pbn__elective_class_ids; }
            set {
                // object.Equals compares array references here, so assigning a new array with the
                // same ids still counts as a change, while overwriting elements of the current
                // array raises nothing.
                if (object.Equals(__pbn__elective_class_ids, value)) return;
                __pbn__elective_class_ids = value;
                IsChanged = true;
                OnPropertyChanged("elective_class_ids");
            }
        }
    }

    [ProtoContract]
    public class UniversityMajorData : SolneNia.ViewModels.ViewModelBase, IExtensible {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__major_id;
        private ulong[] __pbn__core_class_ids;
        private uint? __pbn__class_remaining;
        private UniversityMajorStatus? __pbn__status;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
        public ulong major_id {
            get { return __pbn__major_id.GetValueOrDefault(); }
            set {
                if (major_id == value) return;
                __pbn__major_id = value;
                IsChanged = true;
                OnPropertyChanged("major_id");
            }
        }
        public bool ShouldSerializemajor_id() { return __pbn__major_id.HasValue; }
        public void Resetmajor_id() { __pbn__major_id = null; }

        [ProtoMember(2)]
        public ulong[] core_class_ids {
            get { return __pbn__core_class_ids; }
            set {
                if (object.Equals(__pbn__core_class_ids, value)) return;
                __pbn__core_class_ids = value;
                IsChanged = true;
                OnPropertyChanged("core_class_ids");
            }
        }

        [ProtoMember(3)]
        public uint class_remaining {
            get { return __pbn__class_remaining.GetValueOrDefault(); }
            set {
                // As with the ids, assigning 0 to an unset count returns early and leaves it
                // unwritten.
                if (class_remaining == value) return;
                __pbn__class_remaining = value;
                IsChanged = true;
                OnPropertyChanged("class_remaining");
            }
        }
        public bool ShouldSerializeclass_remaining() { return __pbn__class_remaining.HasValue; }
        public void Resetclass_remaining() { __pbn__class_remaining = null; }

        [ProtoMember(4)]
        [System.ComponentModel.DefaultValue(UniversityMajorStatus.NOT_ACCEPTED)]
        public UniversityMajorStatus status {
            // An unset status reads as NOT_ACCEPTED, the zero member, matching the DefaultValue
            // attribute.
            get { return __pbn__status.GetValueOrDefault(); }
            set {
                if (status == value) return;
                __pbn__status = value;
                IsChanged = true;
                OnPropertyChanged("status");
            }
        }
        public bool ShouldSerializestatus() { return __pbn__status.HasValue; }
        public void Resetstatus() { __pbn__status = null; }

        [ProtoContract]
        public enum UniversityMajorStatus
        {
            /// <summary>
            /// These numbers are what goes on the wire, so existing members must keep their values.
            /// </summary>
            NOT_ACCEPTED = 0,
            ACCEPTED = 1,
            GRADUATED = 2,
        }
    }

    [ProtoContract]
    public class UniversityEnrollmentData : SolneNia.ViewModels.ViewModelBase, IExtensible {
        private IExtension __pbn__extensionData;
        private ulong[] __pbn__housing_zone_ids;
        private UniversityEnrollmentSimData __pbn__current_enrollment;
        private ulong? __pbn__household_id;
        private bool? __pbn__is_pregnant;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
        public System.Collections.Generic.List<UniversityData> universities { get; } = new System.Collections.Generic.List<UniversityData>();

        /// <summary>
        /// FixedSize writes each id as a fixed eight-byte value rather than a varint, which is part
        /// of the wire format that both ends must share.
        /// </summary>
        [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
        public ulong[] housing_zone_ids {
            get { return __pbn__housing_zone_ids; }
            set {
                if (object.Equals(__pbn__housing_zone_ids, value)) return;
                __pbn__housing_zone_ids = value;
                IsChanged = true;
                OnPropertyChanged("housing_zone_ids");
            }
        }

        [ProtoMember(3)]
        public UniversityEnrollmentSimData current_enrollment {
            get { return __pbn__current_enrollment; }
            set {
                // Replacing this with another instance counts as a change; editing the current
                // instance's own fields fires notifications on that instance, not on this record.
                if (object.Equals(__pbn__current_enrollment, value)) return;
                __pbn__current_enrollment = value;
                IsChanged = true;
                OnPropertyChanged("current_enrollment");
            }
        }

        /// <summary>
        /// Also fixed eight-byte on the wire, unlike the varint ids in the other messages.
        /// </summary>
        [ProtoMember(4, DataFormat = DataFormat.FixedSize)]
        public ulong household_id {
            get { return __pbn__household_id.GetValueOrDefault(); }
            set {
                if (household_id == value) return;
                __pbn__household_id = value;
                IsChanged = true;
                OnPropertyChanged("household_id");
            }
        }
        public bool ShouldSerializehousehold_id() { return __pbn__household_id.HasValue; }
        public void Resethousehold_id() { __pbn__household_id = null; }

        [ProtoMember(5)]
        public System.Collections.Generic.List<UniversityScholarship> scholarships { get; } = new System.Collections.Generic.List<UniversityScholarship>();

        [ProtoMember(6)]
        public bool is_pregnant {
            get { return __pbn__is_pregnant.GetValueOrDefault(); }
            set {
                // False is the default, so assigning false while unset returns here and the flag
                // stays unwritten; only true, or a later false after a true, is stored.
                if (is_pregnant == value) return;
                __pbn__is_pregnant = value;
                IsChanged = true;
                OnPropertyChanged("is_pregnant");
            }
        }
        public bool ShouldSerializeis_pregnant() { return __pbn__is_pregnant.HasValue; }
        public void Resetis_pregnant() { __pbn__is_pregnant = null; }
    }

    [ProtoContract]
    public class UniversityEnrollmentSimData : SolneNia.ViewModels.ViewModelBase, IExtensible {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__university_id;
        private ulong? __pbn__major_id;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
        public ulong university_id {
            get { return __pbn__university_id.GetValueOrDefault(); }
            set {
                if (university_id == value) return;
                __pbn__university_id = value;
                IsChanged = true;
                OnPropertyChanged("university_id");
            }
        }
        public bool ShouldSerializeuniversity_id() { return __pbn__university_id.HasValue; }
        public void Resetuniversity_id() { __pbn__university_id = null; }

        [ProtoMember(2)]
        public ulong major_id {
            get { return __pbn__major_id.GetValueOrDefault(); }
            set {
                if (major_id == value) return;
                __pbn__major_id = value;
                IsChanged = true;
                OnPropertyChanged("major_id");
            }
        }
        public bool ShouldSerializemajor_id() { return __pbn__major_id.HasValue; }
        public void Resetmajor_id() { __pbn__major_id = null; }
    }

    [ProtoContract]
    public class UniversityScholarship : SolneNia.ViewModels.ViewModelBase, IExtensible {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__scholarship_id;
        private uint? __pbn__value;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
        public ulong scholarship_id {
            get { return __pbn__scholarship_id.GetValueOrDefault(); }
            set {
                if (scholarship_id == value) return;
                __pbn__scholarship_id = value;
                IsChanged = true;
                OnPropertyChanged("scholarship_id");
            }
        }
        public bool ShouldSerializescholarship_id() { return __pbn__scholarship_id.HasValue; }
        public void Resetscholarship_id() { __pbn__scholarship_id = null; }

        [ProtoMember(2)]
        public uint value {
            get { return __pbn__value.GetValueOrDefault(); }
            set {
                // this.value names the property, while the bare value is the setter's parameter;
                // without the prefix the test would compare the parameter with itself and always
                // return early.
                if (this.value == value) return;
                __pbn__value = value;
                IsChanged = true;
                OnPropertyChanged("value");
            }
        }
        /// <summary>
        /// Tells the serializer to write the value only after it was assigned a value other than
        /// the current one, so an unset 0 is skipped.
        /// </summary>
        public bool ShouldSerializevalue() { return __pbn__value.HasValue; }
        public void Resetvalue() { __pbn__value = null; }
    }
}
