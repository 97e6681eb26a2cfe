/*
 * Wire message holding an optional ensemble id as a change-notifying view-model property; fields
 * it does not know are kept in the extension store so they round-trip.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ProtoBuf;
using System.Windows;
using ProtoBuf.Meta;
using System.IO.Compression;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
    public class EndEnsemble : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [global::ProtoBuf.ProtoMember(1)]
        public ulong ensemble_id
        {
            get => __pbn__ensemble_id.GetValueOrDefault();
            set
            {
                // The getter reports 0 while unset, so assigning 0 to a fresh message returns here
                // and leaves the field unwritten.
                if (ensemble_id == value)
                    return;
                __pbn__ensemble_id = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeensemble_id() => __pbn__ensemble_id != null;
        /// <summary>
        /// Clears to unset without setting IsChanged or raising a notification.
        /// </summary>
        public void Resetensemble_id() => __pbn__ensemble_id = null;
        private ulong? __pbn__ensemble_id;
    }
}
