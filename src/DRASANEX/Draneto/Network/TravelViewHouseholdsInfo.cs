/*
 * Wraps a list of HouseholdLocationStatus entries as one protobuf-net message under tag 1 and
 * keeps unknown fields in the extension store. The list is created with the object and exposed
 * read-only, so callers fill it in place and no change notification fires for its contents.
 */
using System.Collections.Generic;
using SolneNia.ViewModels;
using ProtoBuf;

namespace DRASANEX.Draneto.Network
{
    [ProtoContract]
    public class TravelViewHouseholdsInfo : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private List<HouseholdLocationStatus> householdLocations = new List<HouseholdLocationStatus>();

        [ProtoMember(1)]
        public List<HouseholdLocationStatus> household_locations => householdLocations;
    }
}
