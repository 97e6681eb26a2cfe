/*
 * Holds roommate save data as a protobuf-net message: a list of RoommateData under tag 1 and one
 * RoommateAdInfo under tag 2, with unknown fields kept for round-tripping.
 */
using ProtoBuf;
using System.Collections.Generic;
using SolneNia.Core;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class PersistableRoommateService : SolneNia.ViewModels.ViewModelBase, ProtoBuf.IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Get-only and created up front, so it is never null and protobuf-net adds decoded entries
        /// into it.
        /// </summary>
        [ProtoMember(1)]
        public List<RoommateData> roommate_datas {
            get;
        } = new List<RoommateData>();

        private RoommateAdInfo _ad_info;
        [ProtoMember(2)]
        public RoommateAdInfo ad_info {
            get => _ad_info;
            set {
                if (Equals(_ad_info, value))
                    return;
                _ad_info = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
    }
}
