/*
 * Defines two ProtoBuf message contracts. SplitHousehold carries a source and a target household
 * id, arrays of sim ids going to each side, signed fund amounts, a destination zone id and a
 * furniture flag. CivicPolicy is the element type of the policy lists in the community board
 * messages and holds an id with two counters. Both follow the same pattern: a nullable backing
 * field per scalar, ShouldSerialize and Reset methods for field presence, and setters that mark
 * IsChanged and raise OnPropertyChanged only on a real change.
 */
using System;
using SolneNia.ViewModels;
using ProtoBuf;

namespace EA.Draneto.Network
{
	#region SplitHousehold
    [global::ProtoBuf.ProtoContract()]
    public class SplitHousehold : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }

        /// <summary>
        /// An unset id reads as 0, so a reader cannot tell it from an explicit 0 through the
        /// property; ShouldSerializesource_household_id shows which case it is.
        /// </summary>
        private ulong? __pbn__source_household_id;
        [global::ProtoBuf.ProtoMember(1)]
        public ulong source_household_id { get => __pbn__source_household_id ?? default(ulong); set { if (source_household_id != value) { __pbn__source_household_id = value; IsChanged = true; OnPropertyChanged("source_household_id"); } } }
        public bool ShouldSerializesource_household_id() => __pbn__source_household_id != null;
        public void Resetsource_household_id() => __pbn__source_household_id = null;
        private ulong? __pbn__target_household_id;
        [global::ProtoBuf.ProtoMember(2)]
        public ulong target_household_id { get => __pbn__target_household_id ?? default(ulong); set { if (target_household_id != value) { __pbn__target_household_id = value; IsChanged = true; OnPropertyChanged("target_household_id"); } } }
        public bool ShouldSerializetarget_household_id() => __pbn__target_household_id != null;
        public void Resettarget_household_id() => __pbn__target_household_id = null;
        /// <summary>
        /// Unlike the list fields in this namespace, these arrays start as null and are replaced
        /// only by assignment, so code that reads them must handle null as well as empty.
        /// </summary>
        private ulong[] _to_source_sims;
        [global::ProtoBuf.ProtoMember(3)]
        public ulong[] to_source_sims { get => _to_source_sims; set { if (!object.Equals(_to_source_sims, value)) { _to_source_sims = value; IsChanged = true; OnPropertyChanged("to_source_sims"); } } }
        private ulong[] _to_target_sims;
        [global::ProtoBuf.ProtoMember(4)]
        public ulong[] to_target_sims { get => _to_target_sims; set { if (!object.Equals(_to_target_sims, value)) { _to_target_sims = value; IsChanged = true; OnPropertyChanged("to_target_sims"); } } }
        /// <summary>
        /// Signed, so it can carry negative amounts: setting -500 stores -500 and marks a change.
        /// Setting 0 while the field is unset is a no-op, and the field is left off the wire.
        /// </summary>
        private long? __pbn__source_funds_difference;
        [global::ProtoBuf.ProtoMember(5)]
        public long source_funds_difference { get => __pbn__source_funds_difference ?? default(long); set { if (source_funds_difference != value) { __pbn__source_funds_difference = value; IsChanged = true; OnPropertyChanged("source_funds_difference"); } } }
        public bool ShouldSerializesource_funds_difference() => __pbn__source_funds_difference != null;
        public void Resetsource_funds_difference() => __pbn__source_funds_difference = null;
        private long? __pbn__target_funds_difference;
        [global::ProtoBuf.ProtoMember(6)]
        public long target_funds_difference { get => __pbn__target_funds_difference ?? default(long); set { if (target_funds_difference != value) { __pbn__target_funds_difference = value; IsChanged = true; OnPropertyChanged("target_funds_difference"); } } }
        public bool ShouldSerializetarget_funds_difference() => __pbn__target_funds_difference != null;
        public void Resettarget_funds_difference() => __pbn__target_funds_difference = null;
        private ulong? __pbn__destination_zone_id;
        [global::ProtoBuf.ProtoMember(7)]
        public ulong destination_zone_id { get => __pbn__destination_zone_id ?? default(ulong); set { if (destination_zone_id != value) { __pbn__destination_zone_id = value; IsChanged = true; OnPropertyChanged("destination_zone_id"); } } }
        public bool ShouldSerializedestination_zone_id() => __pbn__destination_zone_id != null;
        public void Resetdestination_zone_id() => __pbn__destination_zone_id = null;
        /// <summary>
        /// Kept apart from the two difference fields, each with its own presence flag; nothing in
        /// this class checks that the values agree.
        /// </summary>
        private long? __pbn__funds;
        [global::ProtoBuf.ProtoMember(8)]
        public long funds { get => __pbn__funds ?? default(long); set { if (funds != value) { __pbn__funds = value; IsChanged = true; OnPropertyChanged("funds"); } } }
        public bool ShouldSerializefunds() => __pbn__funds != null;
        public void Resetfunds() => __pbn__funds = null;
        /// <summary>
        /// Because the getter returns false when unset, assigning false to an unset field keeps it
        /// null; only assigning true, or false after a true, records a value.
        /// </summary>
        private bool? __pbn__bSellFurniture;
        [global::ProtoBuf.ProtoMember(9)]
        public bool bSellFurniture { get => __pbn__bSellFurniture ?? default(bool); set { if (bSellFurniture != value) { __pbn__bSellFurniture = value; IsChanged = true; OnPropertyChanged("bSellFurniture"); } } }
        public bool ShouldSerializebSellFurniture() => __pbn__bSellFurniture != null;
        public void ResetbSellFurniture() => __pbn__bSellFurniture = null;
    }
    #endregion
    #region CivicPolicy
    /// <summary>
    /// Used only as a nested element here, inside the enacted, balloted and policies lists; each
    /// instance carries its own extension data and change tracking.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class CivicPolicy : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }

        private ulong? __pbn__policy_id;
        [global::ProtoBuf.ProtoMember(1)]
        public ulong policy_id { get => __pbn__policy_id ?? default(ulong); set { if (policy_id != value) { __pbn__policy_id = value; IsChanged = true; OnPropertyChanged("policy_id"); } } }
        public bool ShouldSerializepolicy_id() => __pbn__policy_id != null;
        public void Resetpolicy_id() => __pbn__policy_id = null;
        private uint? __pbn__count;
        /// <summary>
        /// Both counters are unsigned, so negative values cannot be sent; nothing here requires
        /// count to be at most max_count.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public uint count { get => __pbn__count ?? default(uint); set { if (count != value) { __pbn__count = value; IsChanged = true; OnPropertyChanged("count"); } } }
        public bool ShouldSerializecount() => __pbn__count != null;
        public void Resetcount() => __pbn__count = null;
        private uint? __pbn__max_count;
        [global::ProtoBuf.ProtoMember(3)]
        public uint max_count { get => __pbn__max_count ?? default(uint); set { if (max_count != value) { __pbn__max_count = value; IsChanged = true; OnPropertyChanged("max_count"); } } }
        public bool ShouldSerializemax_count() => __pbn__max_count != null;
        public void Resetmax_count() => __pbn__max_count = null;
    }
	#endregion
}
