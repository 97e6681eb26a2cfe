/*
 * Describes a protobuf message about club changes: a required message type saying whether the
 * listed clubs were added, removed or updated, plus the clubs themselves. Only the type has change
 * tracking; the list is created once and filled in place.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;
using Club = EA.Draneto.Persistence.Club;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class ClubInfo : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ClubInfo.ClubMessageType messageType;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1, IsRequired = true)]
        public ClubInfo.ClubMessageType message_type
        {
            get => messageType;
            set
            {
                if ((int)messageType == (int)value)
                    return;
                messageType = value;
                IsChanged = true;
                OnPropertyChanged(nameof(message_type));
            }
        }

        /// <summary>
        /// Get-only, so protobuf-net appends decoded clubs to this existing list; adding or
        /// removing items sets no IsChanged flag.
        /// </summary>
        [ProtoMember(2)]
        public List<Club> clubs { get; } = new List<Club>();

        [ProtoContract]
        public enum ClubMessageType
        {
            ADD,
            REMOVE,
            UPDATE,
        }
    }
}
