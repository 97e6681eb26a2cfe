/*
 * Protobuf message naming a sim and the club ids it failed validation for, with change
 * notifications on each property. The sim id is optional on the wire, and for the array only the
 * assignment of a different instance is detected.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class ClubValidation : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        /// <summary>
        /// Null means absent: the getter reports 0 and ShouldSerializefailed_sim_id returns false,
        /// so protobuf-net omits the field.
        /// </summary>
        private ulong? __pbn__failed_sim_id;
        private ulong[] failedClubIds;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public ulong failed_sim_id
        {
            get => this.__pbn__failed_sim_id ?? 0UL;
            set
            {
                if ((long)this.failed_sim_id == (long)value)
                    return;
                this.__pbn__failed_sim_id = new ulong?(value);
                IsChanged = true;
                OnPropertyChanged(nameof(failed_sim_id));
            }
        }

        public bool ShouldSerializefailed_sim_id() => this.__pbn__failed_sim_id.HasValue;

        /// <summary>
        /// Returns the id to absent without setting IsChanged or calling OnPropertyChanged.
        /// </summary>
        public void Resetfailed_sim_id() => this.__pbn__failed_sim_id = new ulong?();

        [ProtoMember(2)]
        public ulong[] failed_club_ids
        {
            get => failedClubIds;
            set
            {
                if (object.Equals(failedClubIds, value))
                    return;
                failedClubIds = value;
                IsChanged = true;
                OnPropertyChanged(nameof(failed_club_ids));
            }
        }
    }
}
