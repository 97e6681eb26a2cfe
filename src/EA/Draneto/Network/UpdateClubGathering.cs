/*
 * Protobuf message about adding or removing a club gathering member: an optional update type plus
 * required club and member ids. The update type falls back to ADD_MEMBER when absent, so the
 * property alone cannot tell an explicit add from a missing field; ShouldSerializeclub_update_type
 * exposes that difference.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.ComponentModel;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class UpdateClubGathering : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        /// <summary>
        /// Null reads as ADD_MEMBER and keeps the field off the wire.
        /// </summary>
        private UpdateClubGathering.UpdateType? __pbn__club_update_type;
        private ulong clubId;
        private ulong memberId;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        [DefaultValue(UpdateClubGathering.UpdateType.ADD_MEMBER)]
        public UpdateClubGathering.UpdateType club_update_type
        {
            get => this.__pbn__club_update_type ?? UpdateClubGathering.UpdateType.ADD_MEMBER;
            set
            {
                // With the type absent, assigning ADD_MEMBER compares equal to the fallback and
                // returns here, so the field is still not written.
                if (this.club_update_type == value)
                    return;
                this.__pbn__club_update_type = new UpdateClubGathering.UpdateType?(value);
                IsChanged = true;
                OnPropertyChanged(nameof(club_update_type));
            }
        }

        public bool ShouldSerializeclub_update_type() => this.__pbn__club_update_type.HasValue;

        public void Resetclub_update_type() => this.__pbn__club_update_type = new UpdateClubGathering.UpdateType?();

        [ProtoMember(2, IsRequired = true)]
        public ulong club_id
        {
            get => clubId;
            set
            {
                if ((long)clubId == (long)value)
                    return;
                clubId = value;
                IsChanged = true;
                OnPropertyChanged(nameof(club_id));
            }
        }

        [ProtoMember(3, IsRequired = true)]
        public ulong member_id
        {
            get => memberId;
            set
            {
                if ((long)memberId == (long)value)
                    return;
                memberId = value;
                IsChanged = true;
                OnPropertyChanged(nameof(member_id));
            }
        }

        [ProtoContract]
        public enum UpdateType
        {
            ADD_MEMBER,
            REMOVE_MEMBER,
        }
    }
}
