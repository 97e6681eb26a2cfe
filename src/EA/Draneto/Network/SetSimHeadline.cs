/*
 * Message carrying an optional localized headline, exposed as a change-notifying property.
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
    public class SetSimHeadline : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [global::ProtoBuf.ProtoMember(1)]
        public LocalizedString headline
        {
            get => _headline;
            set
            {
                // Null to null is no change; otherwise LocalizedString's Equals decides. A null
                // headline is left out of the serialized message, which is how this optional field
                // stays absent.
                if (object.Equals(_headline, value))
                    return;
                _headline = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        private LocalizedString _headline;
    }
}
