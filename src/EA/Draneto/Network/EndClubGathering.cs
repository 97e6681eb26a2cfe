/*
 * Protobuf message carrying a single required club id, with setter-driven change tracking through
 * IsChanged and OnPropertyChanged.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class EndClubGathering : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong clubId;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1, IsRequired = true)]
        public ulong club_id
        {
            get => clubId;
            set
            {
                // Skips repeated assignments, so notifications fire only when the id's bits
                // actually differ.
                if ((long)clubId == (long)value)
                    return;
                clubId = value;
                IsChanged = true;
                OnPropertyChanged(nameof(club_id));
            }
        }
    }
}
