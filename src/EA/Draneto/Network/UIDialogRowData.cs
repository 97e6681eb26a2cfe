/*
 * Protobuf-net message for one row of a UiDialogInfoInColumns table. Its cells are an IconInfo
 * list that starts empty and is filled in place.
 */
using EA.Draneto.Network;
using ProtoBuf;
using System.Collections.Generic;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class UiDialogRowData : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;

        [ProtoMember(1)]
        public List<IconInfo> column_info { get; } = new List<IconInfo>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
    }
}
