/*
 * A protobuf-net message holding a repeated list of PremadeLotStatus entries and an optional daily
 * count. The count's setter sets IsChanged and calls OnPropertyChanged only on a real change, and
 * a nullable field tracks whether the count is present.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;
using EA.Draneto.Persistence;

namespace DRASANEX.Draneto.Persistence
{
    [ProtoContract]
    public class GameplayData : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private uint? __pbn__daily_sim_info_creation_count;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// Filled by appending during deserialization; editing the list runs no setter, so
        /// IsChanged is left as it was.
        /// </summary>
        [ProtoMember(1)]
        public List<PremadeLotStatus> premade_lot_status { get; } = new List<PremadeLotStatus>();

        [ProtoMember(2)]
        public uint daily_sim_info_creation_count
        {
            get { return __pbn__daily_sim_info_creation_count.GetValueOrDefault(); }
            set
            {
                // Assigning 0 while the count is unset returns here, so it stays absent and is not
                // written.
                if (daily_sim_info_creation_count == value) return;
                __pbn__daily_sim_info_creation_count = value;
                IsChanged = true;
                OnPropertyChanged("daily_sim_info_creation_count");
            }
        }
        public bool ShouldSerializedaily_sim_info_creation_count() { return __pbn__daily_sim_info_creation_count.HasValue; }
        public void Resetdaily_sim_info_creation_count() { __pbn__daily_sim_info_creation_count = null; }
    }
}
