/*
 * Protobuf message listing the active sim ids, replaced as a whole array and reported through
 * IsChanged and OnPropertyChanged.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class PartyTurnUpdate : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong[] activeSimIds;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public ulong[] active_sim_ids
        {
            get => activeSimIds;
            set
            {
                // Reference check: assigning the same array instance is ignored even if its
                // elements were changed in the meantime.
                if (object.Equals(activeSimIds, value))
                    return;
                activeSimIds = value;
                IsChanged = true;
                OnPropertyChanged(nameof(active_sim_ids));
            }
        }
    }
}
