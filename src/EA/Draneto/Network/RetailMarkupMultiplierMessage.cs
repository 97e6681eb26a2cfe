/*
 * Wraps a list of markup entries as one protobuf message. The list is get-only and filled in
 * place, so edits to it raise no change notification.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class RetailMarkupMultiplierMessage : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public List<RetailMarkupMultiplierEntry> markup_multipliers { get; } = new List<RetailMarkupMultiplierEntry>();
    }
}
