/*
 * A protobuf-net message that carries a list of procedural control entries and is exposed as a
 * view model.
 */
using ProtoBuf;
using System.Collections.Generic;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class ProceduralAnimationData : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public List<ProceduralControl> controls { get; } = new List<ProceduralControl>();
    }
}
