/*
 * Protobuf message holding the party's members as PartyMember entries; the list is get-only, so
 * decoding fills it in place, and edits to it raise no change flag.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class PartyUpdate : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public List<PartyMember> party_members { get; } = new List<PartyMember>();
    }
}
