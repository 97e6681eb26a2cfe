#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Network
{
    /// <summary>
    /// Only sim_id is required in this message; the account, career and track ids, the disabled
    /// flag and its tooltip are left off the wire unless a value has been stored.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class SituationJobSim : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds fields read from the wire that have no member here. It stays null until
        /// GetExtensionObject is asked to create it, and lets those fields be written back out on
        /// serialization.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// FixedSize puts the id on the wire as a fixed 8-byte value rather than a varint, so both
        /// sides must agree on this encoding for field 1. IsRequired makes it written even when it
        /// is zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong sim_id
        {
            get { return sim_id_backing; }
            set
            {
                // The equality check keeps repeat assignments from setting IsChanged or raising a
                // notification. The string passed below equals the property name, so renaming the
                // property without changing the string makes the two differ.
                if (sim_id_backing == value) { return; }
                sim_id_backing = value;
                IsChanged = true;
                OnPropertyChanged("sim_id");
            }
        }
        private ulong sim_id_backing;

        /// <summary>
        /// Null means field 2 was never set or was reset; the getter hides this by returning 0.
        /// </summary>
        private ulong? __pbn__account_id;
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong account_id
        {
            get { return __pbn__account_id ?? default(ulong); }
            set
            {
                // Comparing through the getter means assigning 0 to an unset field returns here
                // and leaves it null. With __pbn__account_id null, account_id reads 0, and 0 == 0,
                // so the field stays unset and ShouldSerializeaccount_id stays false. A non-zero
                // value, or a 0 assigned after a non-zero value, is stored.
                if (account_id == value) { return; }
                __pbn__account_id = value;
                IsChanged = true;
                OnPropertyChanged("account_id");
            }
        }
        /// <summary>
        /// protobuf-net finds this method by naming convention to decide whether to write field 2.
        /// Only stored values are sent, and that includes a 0 stored after a non-zero value.
        /// </summary>
        public bool ShouldSerializeaccount_id() => __pbn__account_id != null;
        /// <summary>
        /// Returns the field to unset without setting IsChanged or raising a notification, even
        /// though account_id may read differently afterwards.
        /// </summary>
        public void Resetaccount_id() => __pbn__account_id = null;

        private ulong? __pbn__career_id;
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong career_id
        {
            get { return __pbn__career_id ?? default(ulong); }
            set
            {
                if (career_id == value) { return; }
                __pbn__career_id = value;
                IsChanged = true;
                OnPropertyChanged("career_id");
            }
        }
        public bool ShouldSerializecareer_id() => __pbn__career_id != null;
        public void Resetcareer_id() => __pbn__career_id = null;

        private ulong? __pbn__career_track_id;
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong career_track_id
        {
            get { return __pbn__career_track_id ?? default(ulong); }
            set
            {
                if (career_track_id == value) { return; }
                __pbn__career_track_id = value;
                IsChanged = true;
                OnPropertyChanged("career_track_id");
            }
        }
        public bool ShouldSerializecareer_track_id() => __pbn__career_track_id != null;
        public void Resetcareer_track_id() => __pbn__career_track_id = null;

        /// <summary>
        /// The same nullable pattern applies to a bool. Assigning false to an unset cell_disabled
        /// returns early, so false can only be stored and sent after true has been stored.
        /// </summary>
        private bool? __pbn__cell_disabled;
        [global::ProtoBuf.ProtoMember(5)]
        public bool cell_disabled
        {
            get { return __pbn__cell_disabled ?? default(bool); }
            set
            {
                if (cell_disabled == value) { return; }
                __pbn__cell_disabled = value;
                IsChanged = true;
                OnPropertyChanged("cell_disabled");
            }
        }
        public bool ShouldSerializecell_disabled() => __pbn__cell_disabled != null;
        public void Resetcell_disabled() => __pbn__cell_disabled = null;

        [global::ProtoBuf.ProtoMember(6)]
        public LocalizedString cell_disabled_tooltip
        {
            get { return cell_disabled_tooltip_backing; }
            set
            {
                // Static Equals returns true for the same reference or for two nulls, and
                // otherwise defers to LocalizedString's own Equals. Whether an equal but distinct
                // instance counts as a change therefore depends on that type.
                if (Equals(cell_disabled_tooltip_backing, value)) { return; }
                cell_disabled_tooltip_backing = value;
                IsChanged = true;
                OnPropertyChanged("cell_disabled_tooltip");
            }
        }
        private LocalizedString cell_disabled_tooltip_backing;
        /// <summary>
        /// protobuf-net calls this explicit interface member. createIfMissing decides whether a
        /// null __pbn__extensionData gets allocated, so a read-only lookup leaves it null when no
        /// unknown fields were seen.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
    
    [global::ProtoBuf.ProtoContract()]
    public class SituationJobSims : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// Without FixedSize, the uint and ulong in fields 1 and 2 use varint encoding, unlike the
        /// fixed 8-byte sim ids in field 3.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public uint situation_session_id
        {
            get { return situation_session_id_backing; }
            set
            {
                if (situation_session_id_backing == value) { return; }
                situation_session_id_backing = value;
                IsChanged = true;
                OnPropertyChanged("situation_session_id");
            }
        }
        private uint situation_session_id_backing;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public ulong job_resource_id
        {
            get { return job_resource_id_backing; }
            set
            {
                if (job_resource_id_backing == value) { return; }
                job_resource_id_backing = value;
                IsChanged = true;
                OnPropertyChanged("job_resource_id");
            }
        }
        private ulong job_resource_id_backing;

        /// <summary>
        /// Each element uses fixed 8-byte encoding, and a null array writes nothing for field 3.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong[] sim_ids
        {
            get { return sim_ids_backing; }
            set
            {
                // Arrays do not override Equals, so this compares references. Assigning a new
                // array with the same contents still marks a change, and editing elements of the
                // current array in place raises nothing.
                if (Equals(sim_ids_backing, value)) { return; }
                sim_ids_backing = value;
                IsChanged = true;
                OnPropertyChanged("sim_ids");
            }
        }
        private ulong[] sim_ids_backing;

        /// <summary>
        /// This get-only list is created with the instance, so it is never null and the
        /// deserializer adds to it. Adding or removing entries bypasses IsChanged and
        /// OnPropertyChanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5)]
        public global::System.Collections.Generic.List<SituationJobSim> sims { get; } = new global::System.Collections.Generic.List<SituationJobSim>();

        /// <summary>
        /// Field numbers, not declaration order, identify members on the wire, so lock_selection
        /// keeps tag 4 even though it is declared after sims at tag 5.
        /// </summary>
        private bool? __pbn__lock_selection;
        [global::ProtoBuf.ProtoMember(4)]
        public bool lock_selection
        {
            get { return __pbn__lock_selection ?? default(bool); }
            set
            {
                if (lock_selection == value) { return; }
                __pbn__lock_selection = value;
                IsChanged = true;
                OnPropertyChanged("lock_selection");
            }
        }
        public bool ShouldSerializelock_selection() => __pbn__lock_selection != null;
        public void Resetlock_selection() => __pbn__lock_selection = null;

        [global::ProtoBuf.ProtoMember(6)]
        public LocalizedString requirements
        {
            get { return requirements_backing; }
            set
            {
                if (Equals(requirements_backing, value)) { return; }
                requirements_backing = value;
                IsChanged = true;
                OnPropertyChanged("requirements");
            }
        }
        private LocalizedString requirements_backing;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
    
    /// <summary>
    /// Wraps a single repeated LotInfoItem field. An empty list writes no field 1 entries, and an
    /// incoming message without that field leaves the list empty.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class SituationLocations : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        [global::ProtoBuf.ProtoMember(1)]
        public global::System.Collections.Generic.List<LotInfoItem> situation_locations { get; } = new global::System.Collections.Generic.List<LotInfoItem>();
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
    
    /// <summary>
    /// sim_id and score are required and always written. The job icon and version are optional.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class SituationSimScore : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong sim_id
        {
            get { return sim_id_backing; }
            set
            {
                if (sim_id_backing == value) { return; }
                sim_id_backing = value;
                IsChanged = true;
                OnPropertyChanged("sim_id");
            }
        }
        private ulong sim_id_backing;

        /// <summary>
        /// A plain uint without FixedSize is encoded as a varint, so small scores take fewer bytes
        /// than the fixed 8-byte sim id.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public uint score
        {
            get { return score_backing; }
            set
            {
                if (score_backing == value) { return; }
                score_backing = value;
                IsChanged = true;
                OnPropertyChanged("score");
            }
        }
        private uint score_backing;

        [global::ProtoBuf.ProtoMember(3)]
        public IconInfo job_icon_info
        {
            get { return job_icon_info_backing; }
            set
            {
                if (Equals(job_icon_info_backing, value)) { return; }
                job_icon_info_backing = value;
                IsChanged = true;
                OnPropertyChanged("job_icon_info");
            }
        }
        private IconInfo job_icon_info_backing;

        /// <summary>
        /// For the same reason as account_id, the version stays unset until a non-zero value is
        /// assigned. A message built here never sends version 0 unless a non-zero value was stored
        /// first.
        /// </summary>
        private uint? __pbn__version_id;
        [global::ProtoBuf.ProtoMember(4)]
        public uint version_id
        {
            get { return __pbn__version_id ?? default(uint); }
            set
            {
                if (version_id == value) { return; }
                __pbn__version_id = value;
                IsChanged = true;
                OnPropertyChanged("version_id");
            }
        }
        public bool ShouldSerializeversion_id() => __pbn__version_id != null;
        public void Resetversion_id() => __pbn__version_id = null;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
    
    /// <summary>
    /// Both members are required by the contract, so the description and max_threshold are written
    /// even when the threshold is 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class SituationLevelData : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public LocalizedString description
        {
            get { return description_backing; }
            set
            {
                if (Equals(description_backing, value)) { return; }
                description_backing = value;
                IsChanged = true;
                OnPropertyChanged("description");
            }
        }
        private LocalizedString description_backing;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public uint max_threshold
        {
            get { return max_threshold_backing; }
            set
            {
                if (max_threshold_backing == value) { return; }
                max_threshold_backing = value;
                IsChanged = true;
                OnPropertyChanged("max_threshold");
            }
        }
        private uint max_threshold_backing;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
    
    /// <summary>
    /// Mixes one optional member with required ones. An unset score_lower_bound reads 0 but is
    /// omitted from the wire, while score_upper_bound and current_level are always written, even
    /// when 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class SituationLevelUpdate : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// Reading score_lower_bound gives 0 both when it is unset and when 0 was stored; only
        /// ShouldSerializescore_lower_bound tells the two apart.
        /// </summary>
        private uint? __pbn__score_lower_bound;
        [global::ProtoBuf.ProtoMember(1)]
        public uint score_lower_bound
        {
            get { return __pbn__score_lower_bound ?? default(uint); }
            set
            {
                if (score_lower_bound == value) { return; }
                __pbn__score_lower_bound = value;
                IsChanged = true;
                OnPropertyChanged("score_lower_bound");
            }
        }
        public bool ShouldSerializescore_lower_bound() => __pbn__score_lower_bound != null;
        public void Resetscore_lower_bound() => __pbn__score_lower_bound = null;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public uint score_upper_bound
        {
            get { return score_upper_bound_backing; }
            set
            {
                if (score_upper_bound_backing == value) { return; }
                score_upper_bound_backing = value;
                IsChanged = true;
                OnPropertyChanged("score_upper_bound");
            }
        }
        private uint score_upper_bound_backing;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public uint current_level
        {
            get { return current_level_backing; }
            set
            {
                if (current_level_backing == value) { return; }
                current_level_backing = value;
                IsChanged = true;
                OnPropertyChanged("current_level");
            }
        }
        private uint current_level_backing;

        /// <summary>
        /// Tag 4 is optional, so a null level_icon is left out of the message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4)]
        public IconInfo level_icon
        {
            get { return level_icon_backing; }
            set
            {
                if (Equals(level_icon_backing, value)) { return; }
                level_icon_backing = value;
                IsChanged = true;
                OnPropertyChanged("level_icon");
            }
        }
        private IconInfo level_icon_backing;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
    /// <summary>
    /// Pairs a sim id with a required name and description and an optional tooltip.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class SituationJobAssignment : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong sim_id
        {
            get { return sim_id_backing; }
            set
            {
                if (sim_id_backing == value) { return; }
                sim_id_backing = value;
                IsChanged = true;
                OnPropertyChanged("sim_id");
            }
        }
        private ulong sim_id_backing;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public LocalizedString name
        {
            get { return name_backing; }
            set
            {
                if (Equals(name_backing, value)) { return; }
                name_backing = value;
                IsChanged = true;
                OnPropertyChanged("name");
            }
        }
        private LocalizedString name_backing;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public LocalizedString desc
        {
            get { return desc_backing; }
            set
            {
                if (Equals(desc_backing, value)) { return; }
                desc_backing = value;
                IsChanged = true;
                OnPropertyChanged("desc");
            }
        }
        private LocalizedString desc_backing;

        /// <summary>
        /// Unlike name and desc, tag 4 is not required, so a null tooltip is left out of the
        /// message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4)]
        public LocalizedString tooltip
        {
            get { return tooltip_backing; }
            set
            {
                if (Equals(tooltip_backing, value)) { return; }
                tooltip_backing = value;
                IsChanged = true;
                OnPropertyChanged("tooltip");
            }
        }
        private LocalizedString tooltip_backing;
        /// <summary>
        /// Each class keeps its own __pbn__extensionData, so unknown fields are held per instance
        /// and are not shared between messages.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
