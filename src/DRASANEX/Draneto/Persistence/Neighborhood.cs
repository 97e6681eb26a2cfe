/*
 * Models neighborhoods as protobuf-net messages. NeighborhoodData carries one neighborhood's
 * identifiers, text, counts, nested gameplay data and several repeated child lists.
 * NeighborhoodDataMessage batches many neighborhoods together with travel groups and an id array.
 * Scalars and strings live in nullable backing fields whose presence drives the ShouldSerialize
 * methods, while getters report 0 or "" when unset. Every setter skips equal values; otherwise it
 * stores the value, sets IsChanged and calls OnPropertyChanged with its name. List edits bypass
 * this because the lists have no setter.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using EA.Draneto.Persistence;

namespace DRASANEX.Draneto.Persistence
{
    [ProtoContract]
    public class NeighborhoodData : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__neighborhood_id;
        private ulong? __pbn__owner_id;
        private string __pbn__name;
        private ulong? __pbn__region_id;
        private uint? __pbn__permissions;
        private GameplayNeighborhoodData __pbn__gameplay_data;
        private string __pbn__description;
        private uint? __pbn__bedroom_count;
        private uint? __pbn__bathroom_count;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// FixedSize writes the id as 8 raw bytes instead of a varint, so every present id costs
        /// the same whatever its magnitude. owner_id does the same, while region_id at field 4
        /// stays a varint.
        /// </summary>
        [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
        public ulong neighborhood_id
        {
            get { return __pbn__neighborhood_id.GetValueOrDefault(); }
            set
            {
                // Compared through the getter: setting 0 on an unset id returns early, leaving it
                // absent and unwritten.
                if (neighborhood_id == value) return;
                __pbn__neighborhood_id = value;
                IsChanged = true;
                OnPropertyChanged("neighborhood_id");
            }
        }
        public bool ShouldSerializeneighborhood_id() { return __pbn__neighborhood_id.HasValue; }
        public void Resetneighborhood_id() { __pbn__neighborhood_id = null; }

        [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
        public ulong owner_id
        {
            get { return __pbn__owner_id.GetValueOrDefault(); }
            set
            {
                if (owner_id == value) return;
                __pbn__owner_id = value;
                IsChanged = true;
                OnPropertyChanged("owner_id");
            }
        }
        public bool ShouldSerializeowner_id() { return __pbn__owner_id.HasValue; }
        public void Resetowner_id() { __pbn__owner_id = null; }

        [ProtoMember(3)]
        [DefaultValue("")]
        public string name
        {
            get { return __pbn__name ?? ""; }
            set
            {
                // Ordinal comparison against the raw field, so "" on an unset name marks it
                // present and null on a set name drops it.
                if (string.Equals(__pbn__name, value, StringComparison.Ordinal)) return;
                __pbn__name = value;
                IsChanged = true;
                OnPropertyChanged("name");
            }
        }
        public bool ShouldSerializename() { return __pbn__name != null; }
        public void Resetname() { __pbn__name = null; }

        [ProtoMember(4)]
        public ulong region_id
        {
            get { return __pbn__region_id.GetValueOrDefault(); }
            set
            {
                if (region_id == value) return;
                __pbn__region_id = value;
                IsChanged = true;
                OnPropertyChanged("region_id");
            }
        }
        public bool ShouldSerializeregion_id() { return __pbn__region_id.HasValue; }
        public void Resetregion_id() { __pbn__region_id = null; }

        /// <summary>
        /// The repeated child lists are created once and appended to during deserialization;
        /// changes to them raise no notification.
        /// </summary>
        [ProtoMember(5)]
        public List<LotOwnerInfo> lots { get; } = new List<LotOwnerInfo>();

        [ProtoMember(6)]
        public uint permissions
        {
            get { return __pbn__permissions.GetValueOrDefault(); }
            set
            {
                if (permissions == value) return;
                __pbn__permissions = value;
                IsChanged = true;
                OnPropertyChanged("permissions");
            }
        }
        public bool ShouldSerializepermissions() { return __pbn__permissions.HasValue; }
        public void Resetpermissions() { __pbn__permissions = null; }

        /// <summary>
        /// households and npc_households share an element type but are separate wire fields 7 and
        /// 8, so the list an entry sits in decides which field it is written to.
        /// </summary>
        [ProtoMember(7)]
        public List<HouseholdAccountPair> households { get; } = new List<HouseholdAccountPair>();

        [ProtoMember(8)]
        public List<HouseholdAccountPair> npc_households { get; } = new List<HouseholdAccountPair>();

        /// <summary>
        /// Has no ShouldSerialize method; a null reference is the only marker of an absent nested
        /// message.
        /// </summary>
        [ProtoMember(9)]
        public GameplayNeighborhoodData gameplay_data
        {
            get { return __pbn__gameplay_data; }
            set
            {
                // Static object.Equals returns early for the same reference or for two nulls; any
                // other pair is compared with the stored instance's Equals.
                if (Equals(__pbn__gameplay_data, value)) return;
                __pbn__gameplay_data = value;
                IsChanged = true;
                OnPropertyChanged("gameplay_data");
            }
        }

        [ProtoMember(10)]
        [DefaultValue("")]
        public string description
        {
            get { return __pbn__description ?? ""; }
            set
            {
                if (string.Equals(__pbn__description, value, StringComparison.Ordinal)) return;
                __pbn__description = value;
                IsChanged = true;
                OnPropertyChanged("description");
            }
        }
        public bool ShouldSerializedescription() { return __pbn__description != null; }
        public void Resetdescription() { __pbn__description = null; }

        [ProtoMember(11)]
        public uint bedroom_count
        {
            get { return __pbn__bedroom_count.GetValueOrDefault(); }
            set
            {
                if (bedroom_count == value) return;
                __pbn__bedroom_count = value;
                IsChanged = true;
                OnPropertyChanged("bedroom_count");
            }
        }
        public bool ShouldSerializebedroom_count() { return __pbn__bedroom_count.HasValue; }
        public void Resetbedroom_count() { __pbn__bedroom_count = null; }

        [ProtoMember(12)]
        public uint bathroom_count
        {
            get { return __pbn__bathroom_count.GetValueOrDefault(); }
            set
            {
                if (bathroom_count == value) return;
                __pbn__bathroom_count = value;
                IsChanged = true;
                OnPropertyChanged("bathroom_count");
            }
        }
        public bool ShouldSerializebathroom_count() { return __pbn__bathroom_count.HasValue; }
        public void Resetbathroom_count() { __pbn__bathroom_count = null; }

        [ProtoMember(13)]
        public List<StreetInfoData> street_data { get; } = new List<StreetInfoData>();

        /// <summary>
        /// Formats as the name, a space, then the id in parentheses as 16 uppercase zero-padded hex
        /// digits. For example, name "Oasis" with id 255 gives "Oasis (00000000000000FF)"; the X8
        /// specifier has no effect on a string.
        /// </summary>
        public override string ToString()
        {
            return $"{name:X8} ({neighborhood_id:X16})";
        }
    }

    /// <summary>
    /// Batch wrapper: neighborhoods and travel groups are appended lists, while the region id array
    /// is replaced as a whole through its setter.
    /// </summary>
    [ProtoContract]
    public class NeighborhoodDataMessage : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong[] __pbn__uninstalled_region_ids;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
        public List<NeighborhoodData> neighborhoods { get; } = new List<NeighborhoodData>();

        [ProtoMember(2)]
        public List<TravelGroupData> travel_groups { get; } = new List<TravelGroupData>();

        [ProtoMember(3)]
        public ulong[] uninstalled_region_ids
        {
            get { return __pbn__uninstalled_region_ids; }
            set
            {
                // Reference comparison, so a new array with identical contents still counts as a
                // change, and writing into the current array's elements raises nothing.
                if (Equals(__pbn__uninstalled_region_ids, value)) return;
                __pbn__uninstalled_region_ids = value;
                IsChanged = true;
                OnPropertyChanged("uninstalled_region_ids");
            }
        }
    }
}
