/*
 * Saves organization membership and task state as protobuf messages that are also bindable view
 * models. Each organization appears as an OrganizationStatusInfo entry for its status and,
 * separately, an OrganizationActiveTasks entry for its timed tasks, both keyed by org_id and held
 * in lists. PersistableOrganizationTracker groups those lists with an array of unenrolled ids and
 * is stored under extension tag 21055 of PersistableData.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;
using EA.Draneto.Persistence;

namespace DRASANEX.Draneto.Persistence
{
    /// <summary>
    /// Pairs an organization id with a numeric membership status; both read as 0 when absent.
    /// </summary>
    [ProtoContract]
    public class OrganizationStatusInfo : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__org_id;
        private ulong? __pbn__membership_status;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public ulong org_id
        {
            get { return __pbn__org_id.GetValueOrDefault(); }
            set
            {
                if (this.org_id == value) return;
                __pbn__org_id = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(org_id));
            }
        }
        public bool ShouldSerializeorg_id() => __pbn__org_id != null;
        public void Resetorg_id() => __pbn__org_id = null;
        [ProtoMember(2)]
        public ulong membership_status
        {
            get { return __pbn__membership_status.GetValueOrDefault(); }
            set
            {
                if (this.membership_status == value) return;
                __pbn__membership_status = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(membership_status));
            }
        }
        public bool ShouldSerializemembership_status() => __pbn__membership_status != null;
        public void Resetmembership_status() => __pbn__membership_status = null;
    }

    /// <summary>
    /// Groups the timed aspirations of one organization, found by matching org_id.
    /// </summary>
    [ProtoContract]
    public class OrganizationActiveTasks : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__org_id;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public ulong org_id
        {
            get { return __pbn__org_id.GetValueOrDefault(); }
            set
            {
                if (this.org_id == value) return;
                __pbn__org_id = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(org_id));
            }
        }
        public bool ShouldSerializeorg_id() => __pbn__org_id != null;
        public void Resetorg_id() => __pbn__org_id = null;
        /// <summary>
        /// Get-only and never null; its contents change in place without notifications.
        /// </summary>
        [ProtoMember(2)]
        public List<TimedAspiration> active_tasks { get; } = new List<TimedAspiration>();
    }

    /// <summary>
    /// Top-level organization record; its three collections share org_id values, though nothing
    /// here keeps them consistent.
    /// </summary>
    [ProtoContract]
    public class PersistableOrganizationTracker : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong[] __pbn__unenrolled_org_ids;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Stored as a list of id and status pairs, so duplicate org_id entries are kept rather
        /// than merged.
        /// </summary>
        [ProtoMember(1)]
        public List<OrganizationStatusInfo> org_status_map { get; } = new List<OrganizationStatusInfo>();

        [ProtoMember(2)]
        public List<OrganizationActiveTasks> tasks_map { get; } = new List<OrganizationActiveTasks>();

        [ProtoMember(3)]
        public ulong[] unenrolled_org_ids
        {
            get { return __pbn__unenrolled_org_ids; }
            set
            {
                // Reference comparison: only assigning a different array instance marks the
                // tracker changed.
                if (Equals(this.__pbn__unenrolled_org_ids, value)) return;
                this.__pbn__unenrolled_org_ids = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(unenrolled_org_ids));
            }
        }
        public static class Extensions
        {
            /// <summary>
            /// Returns null for a null container, else decodes from extension tag 21055; the setter
            /// appends without a null guard.
            /// </summary>
            public static PersistableOrganizationTracker Getpersistable_data(PersistenceMaster.PersistableData obj) => obj == null ? null : Extensible.GetValue<PersistableOrganizationTracker>(obj, 21055);
            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableOrganizationTracker value) => Extensible.AppendValue<PersistableOrganizationTracker>(obj, 21055, value);
        }
    }
}
