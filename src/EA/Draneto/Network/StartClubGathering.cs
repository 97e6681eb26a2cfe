/*
 * Protobuf message carrying one required club id, mirroring EndClubGathering field for field.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class StartClubGathering : ViewModelBase, IExtensible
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
                // Equal ids leave IsChanged and notifications untouched.
                if ((long)clubId == (long)value)
                    return;
                clubId = value;
                IsChanged = true;
                OnPropertyChanged(nameof(club_id));
            }
        }
    }
}
