/*
 * Message listing linked sim ids as a fixed-size 64-bit array, exposed as one change-notifying
 * property.
 */
using System.Runtime.CompilerServices;
using System;
using ProtoBuf;
using System.Windows;
using ProtoBuf.Meta;
using System.IO.Compression;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
    public class SetLinkedSims : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong[] linked_sim_ids
        {
            get => _linkedSimIds;
            set
            {
                // Reference comparison on the array: replacing it always notifies, even with equal
                // contents, while changing elements in place does not. A null array is left out of
                // the message.
                if (object.Equals(_linkedSimIds, value))
                    return;
                _linkedSimIds = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        private ulong[] _linkedSimIds;
    }
}
