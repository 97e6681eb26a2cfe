/*
 * Protobuf message whose only member is a repeated list of SetAtWorkInfo entries.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class SetAtWorkInfos : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// The list is created with the object and has no setter, so it is never null; decoded
        /// entries are added into this same list.
        /// </summary>
        [ProtoMember(1)]
        public List<SetAtWorkInfo> at_work_infos { get; } = new List<SetAtWorkInfo>();
    }
}
