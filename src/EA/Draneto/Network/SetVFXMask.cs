/*
 * Message carrying one optional 64-bit vfx_mask, varint-encoded and exposed as a change-notifying
 * property; it matches SetExcludeVFXMask field for field apart from the name.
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
    public class SetVFXMask : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [global::ProtoBuf.ProtoMember(1)]
        public ulong vfx_mask
        {
            get => __pbn__vfx_mask.GetValueOrDefault();
            set
            {
                // The unset mask reads 0, so assigning 0 to a fresh message returns early and the
                // mask is still omitted from the wire.
                if (vfx_mask == value)
                    return;
                __pbn__vfx_mask = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializevfx_mask() => __pbn__vfx_mask != null;
        public void Resetvfx_mask() => __pbn__vfx_mask = null;
        private ulong? __pbn__vfx_mask;
    }
}
