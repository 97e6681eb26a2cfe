/*
 * Message holding an array of unsigned values named number, exposed as a single change-notifying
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
    public class SetDisplayNumber : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [global::ProtoBuf.ProtoMember(1)]
        public uint[] number
        {
            get => _number;
            set
            {
                // Arrays compare by reference: assigning a new array with the same values counts
                // as a change, and editing elements in place raises no notification.
                if (object.Equals(_number, value))
                    return;
                _number = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        private uint[] _number;
    }
}
