/*
 * Top-level message for the manage-employees dialog: the required id of the hiring sim plus a list
 * of jobs. Each job is a ManageEmployeeJobData holding its own employee and candidate rows.
 */
namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
    public class ManageEmployeesDialog : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private ulong __pbn__hiring_sim_id;

        /// <summary>
        /// Always written as fixed64, zero included, because the field is required and has no null
        /// state.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong hiring_sim_id
        {
            get => __pbn__hiring_sim_id;
            set
            {
                if (__pbn__hiring_sim_id == value)
                    return;

                __pbn__hiring_sim_id = value;
                IsChanged = true;
                OnPropertyChanged("hiring_sim_id");
            }
        }

        /// <summary>
        /// Changes to this list raise nothing here; only the property setters inside each job send
        /// notifications.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public System.Collections.Generic.List<ManageEmployeeJobData> jobs { get; } = new System.Collections.Generic.List<ManageEmployeeJobData>();

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
