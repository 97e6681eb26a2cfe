/*
 * Defines protobuf-net message contracts that double as bindable view models, covering zone
 * requests such as moving a household into a lot, occult type values, mannequin data and pose, a
 * family tree, customizable object data, photo memories, and currency and retail figures. Every
 * property setter follows one pattern: it returns early when the new value equals the current one;
 * otherwise it stores the value, sets IsChanged and calls OnPropertyChanged, both inherited from
 * ViewModelBase. Optional scalars live in nullable backing fields, and their ShouldSerialize and
 * Reset methods tell protobuf-net whether to write them. Required fields use plain backing fields
 * instead. Each class also keeps an extension object so that unknown fields read during decoding
 * can be held alongside the known ones.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
using SolneNia.ViewModels;
using EA.Draneto.Persistence;

namespace EA.Draneto.Network
{
    /// <summary>
    /// Carries a required target zone plus an optional household id and sim count. zone_id is
    /// always written, even when zero. household_id and num_household_sims stay unwritten until
    /// they are first given a nonzero value.
    /// </summary>
    [ProtoContract]
    public class MoveHouseholdIntoLotFromGallery : ViewModelBase, IExtensible
    {
        /// <summary>
        /// protobuf-net calls this to reach the unknown-field store. When createIfMissing is true,
        /// Extensible.GetExtensionObject allocates the store into __pbn__extensionData through the
        /// ref parameter. When it is false, a null field stays null.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
        IExtension __pbn__extensionData;

        /// <summary>
        /// IsRequired makes protobuf-net write this field even when it holds zero. TwosComplement
        /// selects plain varint encoding rather than ZigZag.
        /// </summary>
        [ProtoMember(1, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
        public ulong zone_id
        {
            get => _zone_id;
            set
            {
                // Returning early on an equal value keeps IsChanged and the change notification
                // from firing on writes that change nothing, such as assigning the same id again.
                if (_zone_id == value)
                    return;

                _zone_id = value;
                // The flag is set before OnPropertyChanged runs, so handlers reacting to the
                // notification already see the instance marked as changed.
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        private ulong _zone_id;

        [ProtoMember(2)]
        public ulong household_id
        {
            // An unset field reads as 0 through GetValueOrDefault, which is indistinguishable from
            // an explicit 0 through this getter alone.
            get => __pbn__household_id.GetValueOrDefault();
            set
            {
                // The comparison goes through the getter, so assigning 0 while the field is unset
                // returns here and leaves it null. For example, a fresh instance given
                // household_id = 0 still reports ShouldSerializehousehold_id() as false, and field
                // 2 is not written.
                if (household_id == value)
                    return;

                __pbn__household_id = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// protobuf-net finds this method by its naming convention and emits field 2 only when it
        /// returns true. That happens once any value, including a later 0 after a nonzero value,
        /// has been stored.
        /// </summary>
        public bool ShouldSerializehousehold_id() => __pbn__household_id != null;
        /// <summary>
        /// Reset clears the backing field directly, so it neither sets IsChanged nor raises
        /// OnPropertyChanged, and the getter then reads 0 again.
        /// </summary>
        public void Resethousehold_id() => __pbn__household_id = null;
        private ulong? __pbn__household_id;

        [ProtoMember(3)]
        public uint num_household_sims
        {
            get => __pbn__num_household_sims.GetValueOrDefault();
            set
            {
                if (num_household_sims == value)
                    return;

                __pbn__num_household_sims = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializenum_household_sims() => __pbn__num_household_sims != null;
        public void Resetnum_household_sims() => __pbn__num_household_sims = null;
        private uint? __pbn__num_household_sims;

        [ProtoMember(4, DataFormat = DataFormat.TwosComplement)]
        public ulong[] zone_ids
        {
            get => _zone_ids;
            set
            {
                // Arrays are compared by reference. A new array with identical contents still
                // counts as a change. Editing elements of the current array in place raises no
                // notification and leaves IsChanged untouched. A null array writes nothing for
                // field 4.
                if (ReferenceEquals(_zone_ids, value))
                    return;

                _zone_ids = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        private ulong[] _zone_ids;
    }

    /// <summary>
    /// Wraps one optional uint under field 1. As with the other nullable scalars, assigning 0 to a
    /// fresh instance leaves it unset, so the encoded message is empty.
    /// </summary>
    [ProtoContract]
    public class SetOccultTypes : ViewModelBase, IExtensible
    {
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
        IExtension __pbn__extensionData;

        [ProtoMember(1)]
        public uint occult_types
        {
            get => __pbn__occult_types.GetValueOrDefault();
            set
            {
                if (occult_types == value)
                    return;

                __pbn__occult_types = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeoccult_types() => __pbn__occult_types != null;
        public void Resetoccult_types() => __pbn__occult_types = null;
        private uint? __pbn__occult_types;
    }

    /// <summary>
    /// Same shape as SetOccultTypes, with its own property name under field 1. Setting 0 on a fresh
    /// instance likewise stores nothing.
    /// </summary>
    [ProtoContract]
    public class SetCurrentOccultTypes : ViewModelBase, IExtensible
    {
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
        IExtension __pbn__extensionData;

        [ProtoMember(1)]
        public uint current_occult_types
        {
            get => __pbn__current_occult_types.GetValueOrDefault();
            set
            {
                if (current_occult_types == value)
                    return;

                __pbn__current_occult_types = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializecurrent_occult_types() => __pbn__current_occult_types != null;
        public void Resetcurrent_occult_types() => __pbn__current_occult_types = null;
        private uint? __pbn__current_occult_types;
    }

    /// <summary>
    /// Holds one nested message, written as a length-delimited submessage under field 1 and omitted
    /// while the reference is null.
    /// </summary>
    [ProtoContract]
    public class SetMannequinData : ViewModelBase, IExtensible
    {
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
        IExtension __pbn__extensionData;

        [ProtoMember(1)]
        public MannequinSimData sim_info_data
        {
            get => _sim_info_data;
            set
            {
                // Equals(object, object) is true for the same reference or for two nulls, and
                // otherwise defers to the type's Equals override. Whether a replacement with equal
                // contents counts as a change therefore depends on that type.
                if (Equals(_sim_info_data, value))
                    return;

                _sim_info_data = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        private MannequinSimData _sim_info_data;
    }

    /// <summary>
    /// Holds one nested animation request under field 1. It is omitted while null, and a
    /// replacement is accepted according to the Equals check in the setter.
    /// </summary>
    [ProtoContract]
    public class SetMannequinPose : ViewModelBase, IExtensible
    {
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
        IExtension __pbn__extensionData;

        [ProtoMember(1)]
        public AnimationStateRequest animation_pose
        {
            get => _animation_pose;
            set
            {
                if (Equals(_animation_pose, value))
                    return;

                _animation_pose = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        private AnimationStateRequest _animation_pose;
    }

    /// <summary>
    /// Carries one root FamilyTreeNode. Nodes nest recursively through spouse and the relation
    /// lists, so the whole tree is encoded as submessages inside submessages under root.
    /// </summary>
    [ProtoContract]
    public class ShowFamilyTree : ViewModelBase, IExtensible
    {
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
        IExtension __pbn__extensionData;

        /// <summary>
        /// Each node names a sim and links to further nodes. protobuf-net writes every occurrence
        /// of a node in full, so an object placed in several lists is encoded once per place and
        /// decodes as separate objects.
        /// </summary>
        [ProtoContract]
        public class FamilyTreeNode : ViewModelBase, IExtensible
        {
            IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
            IExtension __pbn__extensionData;

            /// <summary>
            /// sim_id is optional like the other nullable ids. A node whose sim_id was never set to
            /// a nonzero value is written without field 1 and decodes with sim_id 0.
            /// </summary>
            [ProtoMember(1, DataFormat = DataFormat.TwosComplement)]
            public ulong sim_id
            {
                get => __pbn__sim_id.GetValueOrDefault();
                set
                {
                    if (sim_id == value)
                        return;

                    __pbn__sim_id = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }
            public bool ShouldSerializesim_id() => __pbn__sim_id != null;
            public void Resetsim_id() => __pbn__sim_id = null;
            private ulong? __pbn__sim_id;

            /// <summary>
            /// spouse is a single nested node rather than a list. Replacing it notifies only this
            /// node; changes inside the spouse node raise notifications on that node alone.
            /// </summary>
            [ProtoMember(2)]
            public FamilyTreeNode spouse
            {
                get => _spouse;
                set
                {
                    if (Equals(_spouse, value))
                        return;

                    _spouse = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }
            private FamilyTreeNode _spouse;

            /// <summary>
            /// The relation lists are get-only and created eagerly, so they are never null.
            /// protobuf-net appends decoded items into the existing list. Adding or removing items
            /// neither sets IsChanged nor raises a notification on this node. An empty list writes
            /// nothing.
            /// </summary>
            [ProtoMember(3)]
            public List<FamilyTreeNode> parents { get; }
                = new List<FamilyTreeNode>();

            [ProtoMember(4)]
            public List<FamilyTreeNode> children { get; }
                = new List<FamilyTreeNode>();

            [ProtoMember(5)]
            public List<FamilyTreeNode> siblings { get; }
                = new List<FamilyTreeNode>();

            [ProtoMember(6)]
            public List<FamilyTreeNode> grandparents { get; }
                = new List<FamilyTreeNode>();

            [ProtoMember(7)]
            public List<FamilyTreeNode> grandchildren { get; }
                = new List<FamilyTreeNode>();

            [ProtoMember(8)]
            public List<FamilyTreeNode> divorced_spouses { get; }
                = new List<FamilyTreeNode>();

            [ProtoMember(9)]
            public List<FamilyTreeNode> dead_spouses { get; }
                = new List<FamilyTreeNode>();
        }

        /// <summary>
        /// The tree is reached only through root. A null root produces an empty message and decodes
        /// with root left null.
        /// </summary>
        [ProtoMember(1)]
        public FamilyTreeNode root
        {
            get => _root;
            set
            {
                if (Equals(_root, value))
                    return;

                _root = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        private FamilyTreeNode _root;
    }

    /// <summary>
    /// Describes one customizable object with fields that are all optional, so an instance carries
    /// only the values that were set. Every field except texture_effect reads as zero or null while
    /// unset.
    /// </summary>
    [ProtoContract]
    public class CustomizableObjectData : ViewModelBase, IExtensible
    {
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
        IExtension __pbn__extensionData;

        [ProtoMember(1, DataFormat = DataFormat.TwosComplement)]
        public ulong object_id
        {
            get => __pbn__object_id.GetValueOrDefault();
            set
            {
                if (object_id == value)
                    return;

                __pbn__object_id = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeobject_id() => __pbn__object_id != null;
        public void Resetobject_id() => __pbn__object_id = null;
        private ulong? __pbn__object_id;

        /// <summary>
        /// The attribute blob is passed through as opaque bytes and compared by reference. A null
        /// reference means absent. An empty array is still written, because
        /// ShouldSerializeattributes checks only for null.
        /// </summary>
        [ProtoMember(2)]
        public byte[] attributes
        {
            get => __pbn__attributes;
            set
            {
                if (ReferenceEquals(__pbn__attributes, value))
                    return;

                __pbn__attributes = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeattributes() => __pbn__attributes != null;
        public void Resetattributes() => __pbn__attributes = null;
        private byte[] __pbn__attributes;

        [ProtoMember(3, DataFormat = DataFormat.TwosComplement)]
        public ulong texture_id
        {
            get => __pbn__texture_id.GetValueOrDefault();
            set
            {
                if (texture_id == value)
                    return;

                __pbn__texture_id = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializetexture_id() => __pbn__texture_id != null;
        public void Resettexture_id() => __pbn__texture_id = null;
        private ulong? __pbn__texture_id;

        [ProtoMember(4)]
        public uint material_variant
        {
            get => __pbn__material_variant.GetValueOrDefault();
            set
            {
                if (material_variant == value)
                    return;

                __pbn__material_variant = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializematerial_variant() => __pbn__material_variant != null;
        public void Resetmaterial_variant() => __pbn__material_variant = null;
        private uint? __pbn__material_variant;

        /// <summary>
        /// Unlike the other optional fields, this one defaults to uint.MaxValue. An unset field
        /// reads as MaxValue, so assigning MaxValue to a fresh instance is a no-op that stores
        /// nothing. Assigning 0 stores 0 and makes field 5 serialize. DefaultValue gives
        /// protobuf-net the same default.
        /// </summary>
        [ProtoMember(5), DefaultValue(uint.MaxValue)]
        public uint texture_effect
        {
            get => __pbn__texture_effect ?? uint.MaxValue;
            set
            {
                if (texture_effect == value)
                    return;

                __pbn__texture_effect = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializetexture_effect() => __pbn__texture_effect != null;
        public void Resettexture_effect() => __pbn__texture_effect = null;
        private uint? __pbn__texture_effect;

        /// <summary>
        /// parent_id and slot_hash follow the usual nullable pattern. Each stays unwritten until it
        /// is first given a nonzero value, and Reset returns it to that state without a
        /// notification.
        /// </summary>
        [ProtoMember(6)]
        public ulong parent_id
        {
            get => __pbn__parent_id.GetValueOrDefault();
            set
            {
                if (parent_id == value)
                    return;

                __pbn__parent_id = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeparent_id() => __pbn__parent_id != null;
        public void Resetparent_id() => __pbn__parent_id = null;
        private ulong? __pbn__parent_id;

        [ProtoMember(7)]
        public uint slot_hash
        {
            get => __pbn__slot_hash.GetValueOrDefault();
            set
            {
                if (slot_hash == value)
                    return;

                __pbn__slot_hash = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeslot_hash() => __pbn__slot_hash != null;
        public void Resetslot_hash() => __pbn__slot_hash = null;
        private uint? __pbn__slot_hash;
    }

    /// <summary>
    /// Batches object descriptions under repeated field 1. The list is never null, an empty list
    /// writes nothing, and changes to its items or membership do not set IsChanged on the list
    /// holder.
    /// </summary>
    [ProtoContract]
    public class CustomizableObjectDataList : ViewModelBase, IExtensible
    {
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
        IExtension __pbn__extensionData;

        [ProtoMember(1)]
        public List<CustomizableObjectData> object_data { get; }
            = new List<CustomizableObjectData>();
    }

    /// <summary>
    /// household_id and texture_id are required and always written, even as zero. sim_ids,
    /// filter_style, favorite and time_stamp are optional and are omitted when unset.
    /// </summary>
    [ProtoContract]
    public class MakeMemoryFromPhoto : ViewModelBase, IExtensible
    {
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
        IExtension __pbn__extensionData;

        [ProtoMember(1, IsRequired = true)]
        public ulong household_id
        {
            get => _household_id;
            set
            {
                if (_household_id == value)
                    return;

                _household_id = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        private ulong _household_id;

        /// <summary>
        /// With no DataFormat, the array uses protobuf-net's default encoding for ulong. A null
        /// array writes nothing. The setter compares by reference, as for zone_ids.
        /// </summary>
        [ProtoMember(2)]
        public ulong[] sim_ids
        {
            get => _sim_ids;
            set
            {
                if (ReferenceEquals(_sim_ids, value))
                    return;

                _sim_ids = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        private ulong[] _sim_ids;

        [ProtoMember(3, IsRequired = true)]
        public ulong texture_id
        {
            get => _texture_id;
            set
            {
                if (_texture_id == value)
                    return;

                _texture_id = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        private ulong _texture_id;

        /// <summary>
        /// filter_style reads 0 while unset. Assigning 0 to a fresh instance keeps
        /// ShouldSerializefilter_style false.
        /// </summary>
        [ProtoMember(4)]
        public uint filter_style
        {
            get => __pbn__filter_style.GetValueOrDefault();
            set
            {
                if (filter_style == value)
                    return;

                __pbn__filter_style = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializefilter_style() => __pbn__filter_style != null;
        public void Resetfilter_style() => __pbn__filter_style = null;
        private uint? __pbn__filter_style;

        /// <summary>
        /// An unset value reads as false, so setting false on a fresh instance stores nothing. Only
        /// an explicit true, or a false that follows a true, makes ShouldSerializefavorite return
        /// true.
        /// </summary>
        [ProtoMember(5), DefaultValue(false)]
        public bool favorite
        {
            get => __pbn__favorite ?? false;
            set
            {
                if (favorite == value)
                    return;

                __pbn__favorite = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializefavorite() => __pbn__favorite != null;
        public void Resetfavorite() => __pbn__favorite = null;
        private bool? __pbn__favorite;

        [ProtoMember(6), DefaultValue("")]
        public string time_stamp
        {
            get => __pbn__time_stamp ?? "";
            set
            {
                // This setter compares the raw backing field rather than the getter, unlike the
                // other optional fields. Assigning an empty string to a fresh instance therefore
                // does store it and makes field 6 serialize. Assigning null after a value clears
                // it through the setter and still raises the notification.
                if (__pbn__time_stamp == value)
                    return;

                __pbn__time_stamp = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializetime_stamp() => __pbn__time_stamp != null;
        public void Resettime_stamp() => __pbn__time_stamp = null;
        private string __pbn__time_stamp;
    }

    /// <summary>
    /// bucks_type is required and always written. available_funds, club_id and sim_id are optional
    /// and stay unwritten until they are first given a nonzero value.
    /// </summary>
    [ProtoContract]
    public class SetBuckFunds : ViewModelBase, IExtensible
    {
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
        IExtension __pbn__extensionData;

        [ProtoMember(1, IsRequired = true)]
        public uint bucks_type
        {
            get => _bucks_type;
            set
            {
                if (_bucks_type == value)
                    return;

                _bucks_type = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        private uint _bucks_type;

        /// <summary>
        /// available_funds is unsigned here, so this message cannot express a negative amount.
        /// </summary>
        [ProtoMember(2)]
        public uint available_funds
        {
            get => __pbn__available_funds.GetValueOrDefault();
            set
            {
                if (available_funds == value)
                    return;

                __pbn__available_funds = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeavailable_funds() => __pbn__available_funds != null;
        public void Resetavailable_funds() => __pbn__available_funds = null;
        private uint? __pbn__available_funds;

        [ProtoMember(3, DataFormat = DataFormat.TwosComplement)]
        public ulong club_id
        {
            get => __pbn__club_id.GetValueOrDefault();
            set
            {
                if (club_id == value)
                    return;

                __pbn__club_id = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeclub_id() => __pbn__club_id != null;
        public void Resetclub_id() => __pbn__club_id = null;
        private ulong? __pbn__club_id;

        [ProtoMember(4, DataFormat = DataFormat.TwosComplement)]
        public ulong sim_id
        {
            get => __pbn__sim_id.GetValueOrDefault();
            set
            {
                if (sim_id == value)
                    return;

                __pbn__sim_id = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializesim_id() => __pbn__sim_id != null;
        public void Resetsim_id() => __pbn__sim_id = null;
        private ulong? __pbn__sim_id;
    }

    /// <summary>
    /// Uses signed ints, unlike SetBuckFunds, so available_funds and vfx_amount can hold negative
    /// amounts. Without ZigZag, protobuf-net writes a negative int as a ten-byte varint. For
    /// example, -1 takes ten bytes, while 1 takes one.
    /// </summary>
    [ProtoContract]
    public class SetRetailFunds : ViewModelBase, IExtensible
    {
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
        IExtension __pbn__extensionData;

        [ProtoMember(1, IsRequired = true)]
        public int available_funds
        {
            get => _available_funds;
            set
            {
                if (_available_funds == value)
                    return;

                _available_funds = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        private int _available_funds;

        /// <summary>
        /// vfx_amount is optional. It reads 0 while unset and is written only once a nonzero value,
        /// or a later 0, has been stored.
        /// </summary>
        [ProtoMember(2)]
        public int vfx_amount
        {
            get => __pbn__vfx_amount.GetValueOrDefault();
            set
            {
                if (vfx_amount == value)
                    return;

                __pbn__vfx_amount = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializevfx_amount() => __pbn__vfx_amount != null;
        public void Resetvfx_amount() => __pbn__vfx_amount = null;
        private int? __pbn__vfx_amount;
    }

    /// <summary>
    /// Holds one required count, written even when zero. The next two classes have the same
    /// single-field shape.
    /// </summary>
    [ProtoContract]
    public class SetRetailDailyItemsSold : ViewModelBase, IExtensible
    {
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
        IExtension __pbn__extensionData;

        [ProtoMember(1, IsRequired = true)]
        public uint daily_retail_items_sold
        {
            get => _daily_retail_items_sold;
            set
            {
                if (_daily_retail_items_sold == value)
                    return;

                _daily_retail_items_sold = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        private uint _daily_retail_items_sold;
    }

    [ProtoContract]
    public class SetRetailDailyOutgoingCosts : ViewModelBase, IExtensible
    {
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
        IExtension __pbn__extensionData;

        /// <summary>
        /// The unsigned type keeps daily outgoing costs non-negative, in contrast to the signed net
        /// profit in the next class.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public uint daily_retail_outgoing_costs
        {
            get => _daily_retail_outgoing_costs;
            set
            {
                if (_daily_retail_outgoing_costs == value)
                    return;

                _daily_retail_outgoing_costs = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        private uint _daily_retail_outgoing_costs;
    }

    /// <summary>
    /// daily_retail_net_profit is a signed int and so can be negative. Negative values take the
    /// same ten-byte varint encoding described for SetRetailFunds.
    /// </summary>
    [ProtoContract]
    public class SetRetailDailyNetProfit : ViewModelBase, IExtensible
    {
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
        IExtension __pbn__extensionData;

        [ProtoMember(1, IsRequired = true)]
        public int daily_retail_net_profit
        {
            get => _daily_retail_net_profit;
            set
            {
                if (_daily_retail_net_profit == value)
                    return;

                _daily_retail_net_profit = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        private int _daily_retail_net_profit;
    }

    /// <summary>
    /// is_open is required, so a closed state is written explicitly as false. time_opened is
    /// optional and is omitted while unset or while it has never been given a nonzero value.
    /// </summary>
    [ProtoContract]
    public class SetRetailStoreOpen : ViewModelBase, IExtensible
    {
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
        IExtension __pbn__extensionData;

        [ProtoMember(1, IsRequired = true)]
        public bool is_open
        {
            get => _is_open;
            set
            {
                if (_is_open == value)
                    return;

                _is_open = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        private bool _is_open;

        [ProtoMember(2)]
        public uint time_opened
        {
            get => __pbn__time_opened.GetValueOrDefault();
            set
            {
                // Like the other nullable fields, assigning 0 while unset returns here without
                // storing, so ShouldSerializetime_opened stays false.
                if (time_opened == value)
                    return;

                __pbn__time_opened = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializetime_opened() => __pbn__time_opened != null;
        public void Resettime_opened() => __pbn__time_opened = null;
        private uint? __pbn__time_opened;
    }
}
