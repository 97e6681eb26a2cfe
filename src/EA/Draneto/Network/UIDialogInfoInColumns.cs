/*
 * Protobuf-net message for tabular dialog content: header strings in column_headers and a list of
 * UiDialogRowData rows, each row holding its own cell list.
 */
using EA.Draneto.Network;
using ProtoBuf;
using System.Collections.Generic;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class UiDialogInfoInColumns : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;

        [ProtoMember(1)]
        public List<LocalizedString> column_headers { get; } = new List<LocalizedString>();

        /// <summary>
        /// No code here checks that a row's cell count matches the number of headers.
        /// </summary>
        [ProtoMember(2)]
        public List<UiDialogRowData> rows { get; } = new List<UiDialogRowData>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
    }
}
