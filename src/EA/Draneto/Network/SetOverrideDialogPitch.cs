/*
 * Message carrying an optional pitch value, stored as a nullable float so protobuf-net writes it
 * only after a setter has stored one.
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
    public class SetOverrideDialogPitch : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [global::ProtoBuf.ProtoMember(1)]
        public float pitch
        {
            get => __pbn__pitch.GetValueOrDefault();
            set
            {
                // Unset reads 0, so setting 0 first is ignored and leaves pitch unwritten; NaN
                // never equals itself and is always stored and announced.
                if (pitch == value)
                    return;
                __pbn__pitch = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializepitch() => __pbn__pitch != null;
        /// <summary>
        /// Returns pitch to unset without notifying.
        /// </summary>
        public void Resetpitch() => __pbn__pitch = null;
        private float? __pbn__pitch;
    }
}
