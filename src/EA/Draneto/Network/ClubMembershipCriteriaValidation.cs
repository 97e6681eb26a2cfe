/*
 * Reports failed club membership checks as a protobuf message: a list of FailureInfo entries, each
 * naming a sim and the criteria ids it failed. The outer message only holds the list, while each
 * entry tracks its own edits through IsChanged and OnPropertyChanged.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class ClubMembershipCriteriaValidation : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public List<ClubMembershipCriteriaValidation.FailureInfo> failure_infos { get; } = new List<ClubMembershipCriteriaValidation.FailureInfo>();

        [ProtoContract]
        public class FailureInfo : ViewModelBase, IExtensible
        {
            private IExtension __pbn__extensionData;
            /// <summary>
            /// Nullable so an unset id differs from 0: the getter returns 0 when empty, and
            /// ShouldSerializefailed_sim_id lets protobuf-net skip the field until a nonzero value
            /// is stored.
            /// </summary>
            private ulong? __pbn__failed_sim_id;
            private uint[] failedCriteriaIds;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            [ProtoMember(1)]
            public ulong failed_sim_id
            {
                get => this.__pbn__failed_sim_id ?? 0UL;
                set
                {
                    // Compares against the getter, so assigning 0 to an unset id returns here and
                    // leaves the field absent; setting 5 and then 0 does store 0, and that 0 is
                    // written.
                    if ((long)this.failed_sim_id == (long)value)
                        return;
                    this.__pbn__failed_sim_id = new ulong?(value);
                    IsChanged = true;
                    OnPropertyChanged(nameof(failed_sim_id));
                }
            }

            public bool ShouldSerializefailed_sim_id() => this.__pbn__failed_sim_id.HasValue;

            public void Resetfailed_sim_id() => this.__pbn__failed_sim_id = new ulong?();

            [ProtoMember(2)]
            public uint[] failed_criteria_ids
            {
                get => failedCriteriaIds;
                set
                {
                    // object.Equals on arrays checks references, so a new array with equal
                    // contents still counts as a change.
                    if (object.Equals(failedCriteriaIds, value))
                        return;
                    failedCriteriaIds = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(failed_criteria_ids));
                }
            }
        }
    }
}
