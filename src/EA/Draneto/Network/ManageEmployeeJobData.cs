/*
 * Describes one job in the manage-employees data: slot counts, a job type, its name and icon, and
 * two lists of row records (the hired employees and the sims that could fill the job). It sits
 * inside ManageEmployeesDialog.jobs and in turn holds ManageEmployeeRowData entries. Scalar
 * members record whether they are set through nullable fields. The lists are read-only references
 * that are filled by adding items.
 */
namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
    public class ManageEmployeeJobData : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private uint? __pbn__open_slots;

        /// <summary>
        /// Declared first but carries wire tag 3: protobuf-net matches members by these numbers,
        /// not by their order in the class, so renumbering breaks the reading of existing data.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3)]
        public uint open_slots
        {
            get => __pbn__open_slots ?? default;
            set
            {
                if (open_slots == value)
                    return;

                __pbn__open_slots = value;
                IsChanged = true;
                OnPropertyChanged("open_slots");
            }
        }
        public bool ShouldSerializeopen_slots() => __pbn__open_slots != null;
        public void Resetopen_slots() => __pbn__open_slots = null;

        /// <summary>
        /// There is no setter and no change notification, so adding or removing items leaves
        /// IsChanged untouched. Deserialization adds into this existing instance instead of
        /// replacing it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public System.Collections.Generic.List<ManageEmployeeRowData> employees { get; } = new System.Collections.Generic.List<ManageEmployeeRowData>();

        private uint? __pbn__locked_slots;
        [global::ProtoBuf.ProtoMember(4)]
        public uint locked_slots
        {
            get => __pbn__locked_slots ?? default;
            set
            {
                if (locked_slots == value)
                    return;

                __pbn__locked_slots = value;
                IsChanged = true;
                OnPropertyChanged("locked_slots");
            }
        }
        public bool ShouldSerializelocked_slots() => __pbn__locked_slots != null;
        public void Resetlocked_slots() => __pbn__locked_slots = null;

        /// <summary>
        /// Holds the same row type as employees. Which list an entry is in, not any field of the
        /// row, tells which group it belongs to.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public System.Collections.Generic.List<ManageEmployeeRowData> available_sims { get; } = new System.Collections.Generic.List<ManageEmployeeRowData>();

        private uint? __pbn__job_type;
        [global::ProtoBuf.ProtoMember(5)]
        public uint job_type
        {
            get => __pbn__job_type ?? default;
            set
            {
                if (job_type == value)
                    return;

                __pbn__job_type = value;
                IsChanged = true;
                OnPropertyChanged("job_type");
            }
        }
        public bool ShouldSerializejob_type() => __pbn__job_type != null;
        public void Resetjob_type() => __pbn__job_type = null;

        private LocalizedString __pbn__job_name;
        [global::ProtoBuf.ProtoMember(6)]
        public LocalizedString job_name
        {
            get => __pbn__job_name;
            set
            {
                if (object.Equals(__pbn__job_name, value))
                    return;

                __pbn__job_name = value;
                IsChanged = true;
                OnPropertyChanged("job_name");
            }
        }

        private IconInfo __pbn__job_icon;
        [global::ProtoBuf.ProtoMember(7)]
        public IconInfo job_icon
        {
            get => __pbn__job_icon;
            set
            {
                if (object.Equals(__pbn__job_icon, value))
                    return;

                __pbn__job_icon = value;
                IsChanged = true;
                OnPropertyChanged("job_icon");
            }
        }

        /// <summary>
        /// Keeps unrecognised fields so they are written back on re-serialization. The store is
        /// created only when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
