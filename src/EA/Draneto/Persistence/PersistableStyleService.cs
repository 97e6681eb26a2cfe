/*
 * Persists style outfit data as a list of StyleOutfitInfo entries. Each entry wraps one
 * MannequinSimData message as a nested field under tag 1 and tracks edits through ViewModelBase.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System;
using System.Collections.Generic;

namespace EA.Draneto.Persistence
{
    [global::ProtoBuf.ProtoContractAttribute()]
    public class StyleOutfitInfo : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        /// <summary>
        /// A reference-typed message with no separate presence flag. A null here is the unset
        /// state.
        /// </summary>
        private MannequinSimData _outfitInfoData;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }

        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public MannequinSimData outfit_info_data
        {
            get { return this._outfitInfoData; }
            set
            {
                // object.Equals returns true when both sides are null or when the stored object's
                // Equals accepts value. Assigning null to an empty entry, or an object that Equals
                // accepts, returns here without marking the entry changed.
                if (object.Equals(this._outfitInfoData, value)) { return; }
                this._outfitInfoData = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
    }

    [global::ProtoBuf.ProtoContractAttribute()]
    public class PersistableStyleService : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// Tag 1, repeated; each element is read as a nested StyleOutfitInfo and appended to this
        /// existing list.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public List<StyleOutfitInfo> outfit_infos { get; } = new List<StyleOutfitInfo>();
    }
}
