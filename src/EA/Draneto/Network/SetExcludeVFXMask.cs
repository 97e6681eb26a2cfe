/*
 * Message carrying one optional 64-bit exclude_vfx_mask value, sent as a varint and surfaced as a
 * change-notifying property.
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
    public class SetExcludeVFXMask : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [global::ProtoBuf.ProtoMember(1)]
        public ulong exclude_vfx_mask
        {
            get => __pbn__exclude_vfx_mask.GetValueOrDefault();
            set
            {
                // Unset reads as 0, so assigning 0 to a fresh message returns here and nothing is
                // written; a mask of 0 is only sent after a nonzero value was set.
                if (exclude_vfx_mask == value)
                    return;
                __pbn__exclude_vfx_mask = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeexclude_vfx_mask() => __pbn__exclude_vfx_mask != null;
        /// <summary>
        /// Clears to unset quietly, with no IsChanged or notification.
        /// </summary>
        public void Resetexclude_vfx_mask() => __pbn__exclude_vfx_mask = null;
        private ulong? __pbn__exclude_vfx_mask;
    }
}
