/*
 * Defines protobuf-net messages for several persisted services: global policies with their bill
 * reductions and utility effects, adoptable sims, hidden sims, and the current season. Each
 * message is also a ViewModelBase, so edits can be bound to and tracked. Scalar fields sit in
 * nullable backing fields. An unset field reads as 0 and is left out of the output. A setter that
 * gets a different value stores it, sets IsChanged and calls OnPropertyChanged. The service
 * classes keep their children in getter-only lists, which deserialization fills in place. Input
 * fields whose tag no member claims are kept in each object's extension data.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System;
using System.Collections.Generic;

namespace EA.Draneto.Persistence
{
    [global::ProtoBuf.ProtoContractAttribute()]
    public class PersistableGlobalPolicy : ViewModelBase, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Created lazily through Extensible.GetExtensionObject. It holds fields read from input
        /// that match no ProtoMember tag, so they can be written back out rather than dropped.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;

        /// <summary>
        /// Null means no value has been stored. The getters turn null into 0 and the
        /// ShouldSerialize methods turn it into false, so presence is tracked apart from the value
        /// itself.
        /// </summary>
        private global::System.Nullable<uint> __pbn__progress_state;
        private global::System.Nullable<uint> __pbn__progress_value;
        private global::System.Nullable<uint> __pbn__decay_days;
        private global::System.Nullable<ulong> __pbn__snippet;

        /// <summary>
        /// Explicit IExtensible member. The backing field is passed by ref so the helper can create
        /// the extension object and store it there, only when createIfMissing is true and none
        /// exists yet.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// The tag number, not the property name, identifies this field in the serialized bytes, so
        /// renaming the property keeps old data readable.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public uint progress_state
        {
            get { return __pbn__progress_state ?? default; }
            set
            {
                // The comparison goes through the getter, which maps null to 0. On an unset field,
                // assigning 0 returns here, so the field stays null, ShouldSerializeprogress_state
                // stays false and 0 is not written. Any differing value is stored and marks the
                // object changed.
                if (progress_state == value) return;
                __pbn__progress_state = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// protobuf-net finds this method by its name pattern and writes tag 1 only when it returns
        /// true, that is, only after a setter has actually stored a value.
        /// </summary>
        public bool ShouldSerializeprogress_state() => __pbn__progress_state != null;
        /// <summary>
        /// Makes the field read as 0 again and leaves it out of the next write. Unlike the setter,
        /// it touches neither IsChanged nor the change notification.
        /// </summary>
        public void Resetprogress_state() => __pbn__progress_state = null;

        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public uint progress_value
        {
            get { return __pbn__progress_value ?? default; }
            set
            {
                if (progress_value == value) return;
                __pbn__progress_value = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeprogress_value() => __pbn__progress_value != null;
        public void Resetprogress_value() => __pbn__progress_value = null;

        /// <summary>
        /// Follows the same presence pattern as progress_state. A fresh object omits tag 3 until a
        /// nonzero value is assigned, and after that any later assignment, including 0, stays
        /// present.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3)]
        public uint decay_days
        {
            get { return __pbn__decay_days ?? default; }
            set
            {
                if (decay_days == value) return;
                __pbn__decay_days = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializedecay_days() => __pbn__decay_days != null;
        public void Resetdecay_days() => __pbn__decay_days = null;

        /// <summary>
        /// A 64-bit value with the default varint encoding, so larger numbers take more bytes,
        /// unlike the FixedSize fields further down.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4)]
        public ulong snippet
        {
            get { return __pbn__snippet ?? default; }
            set
            {
                if (snippet == value) return;
                __pbn__snippet = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializesnippet() => __pbn__snippet != null;
        public void Resetsnippet() => __pbn__snippet = null;
    }

    /// <summary>
    /// Pairs a reason code (tag 1) with a float amount (tag 2), using the nullable-presence pattern
    /// of PersistableGlobalPolicy.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class PersistableGlobalPolicyBillReduction : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        private global::System.Nullable<uint> __pbn__bill_reduction_reason;
        private global::System.Nullable<float> __pbn__bill_reduction_amount;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }

        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public uint bill_reduction_reason
        {
            get { return __pbn__bill_reduction_reason ?? default; }
            set {
                if (bill_reduction_reason == value) return;
                __pbn__bill_reduction_reason = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializebill_reduction_reason() => __pbn__bill_reduction_reason != null;
        public void Resetbill_reduction_reason() => __pbn__bill_reduction_reason = null;

        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public float bill_reduction_amount
        {
            get { return __pbn__bill_reduction_amount ?? default; }
            set { 
                // Float equality applies here: -0f equals 0f, so assigning -0 to an unset field
                // returns early just like 0. NaN never equals itself, so assigning NaN always
                // stores it, sets IsChanged and notifies again, even when NaN is already held.
                if (bill_reduction_amount == value) return;
                __pbn__bill_reduction_amount = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializebill_reduction_amount() => __pbn__bill_reduction_amount != null;
        public void Resetbill_reduction_amount() => __pbn__bill_reduction_amount = null;
    }

    /// <summary>
    /// Wraps a single 64-bit value under tag 1 with the same presence rules as the other messages.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class PersistableGlobalUtilityEffect : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        private global::System.Nullable<ulong> __pbn__global_policy_snippet_guid64;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }

        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public ulong global_policy_snippet_guid64
        {
            get { return __pbn__global_policy_snippet_guid64 ?? default; }
            set {
                if (global_policy_snippet_guid64 == value) return;
                __pbn__global_policy_snippet_guid64 = value; 
                IsChanged = true; 
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeglobal_policy_snippet_guid64() => __pbn__global_policy_snippet_guid64 != null;
        public void Resetglobal_policy_snippet_guid64() => __pbn__global_policy_snippet_guid64 = null;
    }

    /// <summary>
    /// Root message for the global policy state, with three repeated fields. Adding or removing
    /// list items changes neither IsChanged nor any notification on this object; only item setters
    /// mark their own item.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class PersistableGlobalPolicyService : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// On read, each repeated tag 1 entry is deserialized into a new PersistableGlobalPolicy
        /// and appended to this existing list, since the property has no setter.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public List<PersistableGlobalPolicy> global_policies { get; } = new List<PersistableGlobalPolicy>();

        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public List<PersistableGlobalPolicyBillReduction> bill_reductions { get; } = new List<PersistableGlobalPolicyBillReduction>();

        [global::ProtoBuf.ProtoMemberAttribute(3)]
        public List<PersistableGlobalUtilityEffect> utility_effects { get; } = new List<PersistableGlobalUtilityEffect>();
    }


    /// <summary>
    /// One adoptable sim entry: an id under tag 1 and a creation time under tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class AdoptableSimData : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        
        private global::System.Nullable<ulong> __pbn__adoptable_sim_id;
        private global::System.Nullable<ulong> __pbn__creation_time;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// FixedSize writes the id as 8 fixed bytes instead of a varint. Anything reading this data
        /// must expect that wire type for tag 1, and changing DataFormat changes the bytes written.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong adoptable_sim_id
        {
            get { return __pbn__adoptable_sim_id ?? default; }
            set
            {
                if (adoptable_sim_id == value) return;
                __pbn__adoptable_sim_id = value; 
                IsChanged = true; 
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeadoptable_sim_id() => __pbn__adoptable_sim_id != null;
        public void Resetadoptable_sim_id() => __pbn__adoptable_sim_id = null;

        /// <summary>
        /// Unlike adoptable_sim_id, this uses default varint encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public ulong creation_time
        {
            get { return __pbn__creation_time ?? default; }
            set 
            { 
                if (creation_time == value) return;
                __pbn__creation_time = value; 
                IsChanged = true; 
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializecreation_time() => __pbn__creation_time != null;
        public void Resetcreation_time() => __pbn__creation_time = null;
    }

    /// <summary>
    /// Only tag 2 is mapped. A tag 1 field in the input has no member, so it is kept in the
    /// extension data and written back out.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class PersistableAdoptionService : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public List<AdoptableSimData> adoptable_sim_data { get; } = new List<AdoptableSimData>();
    }

    /// <summary>
    /// One hidden sim entry: a sim id and an away_action value, both 64-bit varints under tags 1
    /// and 2.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class HiddenSimData : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        private global::System.Nullable<ulong> __pbn__sim_id;
        private global::System.Nullable<ulong> __pbn__away_action;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }

        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public ulong sim_id
        {
            get { return __pbn__sim_id ?? default; }
            set { 
                if (sim_id == value) return;
                __pbn__sim_id = value; 
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializesim_id() => __pbn__sim_id != null;
        public void Resetsim_id() => __pbn__sim_id = null;

        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public ulong away_action
        {
            get { return __pbn__away_action ?? default; }
            set { 
                if (away_action == value) return;
                __pbn__away_action = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeaway_action() => __pbn__away_action != null;
        public void Resetaway_action() => __pbn__away_action = null;
    }

    /// <summary>
    /// Holds the hidden sim entries as repeated tag 1 fields, appended in input order on read.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class PersistableHiddenSimService : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public List<HiddenSimData> hidden_sim_data { get; } = new List<HiddenSimData>();
    }


    /// <summary>
    /// Unlike the other services here, this holds no list, only two scalar fields. Each reads 0 and
    /// is omitted from output until a setter stores a value; on a fresh object that takes a nonzero
    /// one.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class PersistableSeasonService : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        private global::System.Nullable<ulong> __pbn__current_season;
        private global::System.Nullable<ulong> __pbn__season_start_time;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }

        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public ulong current_season
        {
            get { return __pbn__current_season ?? default; }
            set {
                if (current_season == value) return;
                __pbn__current_season = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializecurrent_season() => __pbn__current_season != null;
        public void Resetcurrent_season() => __pbn__current_season = null;

        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public ulong season_start_time
        {
            get { return __pbn__season_start_time ?? default; }
            set {
                if (season_start_time == value) return;
                __pbn__season_start_time = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeseason_start_time() => __pbn__season_start_time != null;
        public void Resetseason_start_time() => __pbn__season_start_time = null;
    }
}
