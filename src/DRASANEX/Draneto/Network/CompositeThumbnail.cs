/*
 * Defines protobuf-net message contracts that double as bindable view models: each class derives
 * from ViewModelBase and implements IExtensible. Every property setter returns early on an equal
 * value; otherwise it stores the value, sets IsChanged and raises OnPropertyChanged, in that
 * order. Optional scalar fields sit in nullable backing fields, with ShouldSerializeX and ResetX
 * methods that tell the serializer whether the field was ever set. Required fields use plain
 * backing fields instead. Unknown wire fields are kept in a per-instance extension object, so data
 * the contract does not describe can survive a read-and-write round trip.
 */
using System;
using SolneNia.ViewModels;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using EA.Draneto.Network;
namespace DRASANEX.Draneto.Network
{
    /// <summary>
    /// Thumbnail request with six scalar fields (numbers 1 to 6) and a repeated list of
    /// CompositeParams as field 7. Fields 1 to 4 are optional and are written only when set; fields
    /// 5 and 6 are required booleans.
    /// </summary>
    [ProtoContract()]
    public class CompositeThumbnail : ViewModelBase, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds unrecognised fields read from the wire. It stays null until protobuf-net asks for
        /// it with createIfMissing set to true, through the explicit GetExtensionObject below.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// A null backing field reads back as an empty string, so callers never see null from this
        /// getter. The serializer still decides presence from the backing field through
        /// ShouldSerializethumbnail_url_source, not from the text.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1), DefaultValue(@"")]
        public string thumbnail_url_source
        {
            get { return __pbn__thumbnail_url_source ?? @""; }
            set
            {
                // Compares against the raw backing field rather than the getter. Assigning "" to
                // an unset field therefore counts as a change: the field becomes "" and will be
                // written. Assigning null to a set field clears it, so it is omitted again.
                if (string.Equals(__pbn__thumbnail_url_source, value, StringComparison.Ordinal)) return;
                __pbn__thumbnail_url_source = value;
                // The flag is raised before the notification, so PropertyChanged handlers already
                // see IsChanged as true.
                IsChanged = true;
                OnPropertyChanged(nameof(thumbnail_url_source));
            }
        }
        /// <summary>
        /// protobuf-net calls ShouldSerializeX by naming convention. Returning false leaves the
        /// field off the wire entirely, which is how "unset" is kept apart from "set to the
        /// default".
        /// </summary>
        public bool ShouldSerializethumbnail_url_source() => __pbn__thumbnail_url_source != null;
        /// <summary>
        /// Returns the field to the unset state without going through the setter. It sets no
        /// IsChanged flag and raises no PropertyChanged event.
        /// </summary>
        public void Resetthumbnail_url_source() => __pbn__thumbnail_url_source = null;
        private string __pbn__thumbnail_url_source;
        [global::ProtoBuf.ProtoMember(2)]
        public ulong composite_target
        {
            get { return __pbn__composite_target.GetValueOrDefault(); }
            set
            {
                // The comparison goes through the getter, which reports 0 while the field is
                // unset. Assigning 0 to an unset field therefore returns early and leaves it null,
                // so it is still not serialized. Assigning 5 stores 5, and ShouldSerialize then
                // returns true.
                if (composite_target == value) return;
                __pbn__composite_target = value;
                IsChanged = true;
                OnPropertyChanged(nameof(composite_target));
            }
        }
        public bool ShouldSerializecomposite_target() => __pbn__composite_target != null;
        public void Resetcomposite_target() => __pbn__composite_target = null;
        private ulong? __pbn__composite_target;
        /// <summary>
        /// FixedSize writes this value as a fixed 64-bit field, always 8 bytes. For example, 1
        /// takes 8 bytes instead of 1 as a varint, while a value with the top bit set takes 8
        /// instead of 10.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong target_object
        {
            get { return __pbn__target_object.GetValueOrDefault(); }
            set
            {
                if (target_object == value) return;
                __pbn__target_object = value;
                IsChanged = true;
                OnPropertyChanged(nameof(target_object));
            }
        }
        public bool ShouldSerializetarget_object() => __pbn__target_object != null;
        public void Resettarget_object() => __pbn__target_object = null;
        private ulong? __pbn__target_object;
        [global::ProtoBuf.ProtoMember(4)]
        public uint no_op_version
        {
            get { return __pbn__no_op_version.GetValueOrDefault(); }
            set
            {
                if (no_op_version == value) return;
                __pbn__no_op_version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(no_op_version));
            }
        }
        public bool ShouldSerializeno_op_version() => __pbn__no_op_version != null;
        public void Resetno_op_version() => __pbn__no_op_version = null;
        private uint? __pbn__no_op_version;
        /// <summary>
        /// IsRequired makes the serializer write this field on every call, even when it is false.
        /// For that reason there is no nullable backing field and no ShouldSerialize or Reset pair.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public bool is_modded
        {
            get { return _is_modded; }
            set
            {
                if (_is_modded == value) return;
                _is_modded = value;
                IsChanged = true;
                OnPropertyChanged(nameof(is_modded));
            }
        }
        private bool _is_modded;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public bool force_rebuild_thumb
        {
            get { return _force_rebuild_thumb; }
            set
            {
                if (_force_rebuild_thumb == value) return;
                _force_rebuild_thumb = value;
                IsChanged = true;
                OnPropertyChanged(nameof(force_rebuild_thumb));
            }
        }
        private bool _force_rebuild_thumb;

        /// <summary>
        /// The list is created once and is never replaced; the property has only a getter. Changes
        /// to its contents bypass any setter, so they set no IsChanged flag and raise no
        /// PropertyChanged event.
        /// </summary>
        private readonly List<CompositeParams> _additional_composite_operations = new List<CompositeParams>();
        [global::ProtoBuf.ProtoMember(7)]
        public List<CompositeParams> additional_composite_operations => _additional_composite_operations;

        public CompositeThumbnail() { }

        /// <summary>
        /// Implemented explicitly, so it is reachable only through the IExtensible interface.
        /// Passing ref lets the library create the extension object in place the first time it is
        /// needed.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
    }

    /// <summary>
    /// Message with a single required string field holding a URL.
    /// </summary>
    [ProtoContract()]
    public class ObjectThumbnail : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public string url
        {
            get { return _url; }
            set
            {
                // Uses ordinal, case-sensitive comparison. Values that differ only in letter case
                // therefore count as a change and raise a notification.
                if (string.Equals(_url, value, StringComparison.Ordinal)) return;
                _url = value;
                IsChanged = true;
                OnPropertyChanged(nameof(url));
            }
        }
        private string _url;

        public ObjectThumbnail() { }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
    }

    /// <summary>
    /// Carries the same composite_target, target_object and repeated operations as
    /// CompositeThumbnail, but under different field numbers (1, 3 and 4 here versus 2, 3 and 7).
    /// The wire layouts therefore differ, and the two types cannot be read as each other. Field 2
    /// is an extra optional effect value.
    /// </summary>
    [ProtoContract()]
    public class CompositeImages : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        [global::ProtoBuf.ProtoMember(1)]
        public ulong composite_target
        {
            get { return __pbn__composite_target.GetValueOrDefault(); }
            set
            {
                if (composite_target == value) return;
                __pbn__composite_target = value;
                IsChanged = true;
                OnPropertyChanged(nameof(composite_target));
            }
        }
        public bool ShouldSerializecomposite_target() => __pbn__composite_target != null;
        public void Resetcomposite_target() => __pbn__composite_target = null;
        private ulong? __pbn__composite_target;

        /// <summary>
        /// The DefaultValue of 0 matches what the getter returns when the field is unset. Whether
        /// the field is written is still decided by ShouldSerializecomposite_target_effect, which
        /// tests only for null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2), DefaultValue(typeof(ulong), "0")]
        public ulong composite_target_effect
        {
            get { return __pbn__composite_target_effect.GetValueOrDefault(); }
            set
            {
                if (composite_target_effect == value) return;
                __pbn__composite_target_effect = value;
                IsChanged = true;
                OnPropertyChanged(nameof(composite_target_effect));
            }
        }
        public bool ShouldSerializecomposite_target_effect() => __pbn__composite_target_effect != null;
        public void Resetcomposite_target_effect() => __pbn__composite_target_effect = null;
        private ulong? __pbn__composite_target_effect;

        /// <summary>
        /// Encoded as fixed 64-bit, the same way as target_object in CompositeThumbnail, so both
        /// types write the same 8-byte layout for this value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong target_object
        {
            get { return __pbn__target_object.GetValueOrDefault(); }
            set
            {
                if (target_object == value) return;
                __pbn__target_object = value;
                IsChanged = true;
                OnPropertyChanged(nameof(target_object));
            }
        }
        public bool ShouldSerializetarget_object() => __pbn__target_object != null;
        public void Resettarget_object() => __pbn__target_object = null;
        private ulong? __pbn__target_object;

        /// <summary>
        /// Repeated field 4. The list is created with the object and exposed without a setter, so
        /// it is never null.
        /// </summary>
        private readonly List<CompositeParams> _additional_composite_operations = new List<CompositeParams>();
        [global::ProtoBuf.ProtoMember(4)]
        public List<CompositeParams> additional_composite_operations => _additional_composite_operations;

        public CompositeImages() { }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
    }

    /// <summary>
    /// Pairs a nested OperationList message with an optional unsigned amount.
    /// </summary>
    [ProtoContract()]
    public class HouseholdCreate : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        [global::ProtoBuf.ProtoMember(1)]
        public global::EA.Draneto.Network.OperationList operation_list
        {
            get { return _operation_list; }
            set
            {
                // Equals(object, object) first checks for the same reference or two nulls.
                // Otherwise it defers to OperationList's own Equals, so whether an
                // equal-but-distinct instance counts as unchanged depends on that type.
                if (Equals(_operation_list, value)) return;
                _operation_list = value;
                IsChanged = true;
                OnPropertyChanged(nameof(operation_list));
            }
        }
        private global::EA.Draneto.Network.OperationList _operation_list;
        [global::ProtoBuf.ProtoMember(2)]
        public uint money
        {
            get { return __pbn__money.GetValueOrDefault(); }
            set
            {
                // As with the other optional scalars, assigning 0 to an unset money field returns
                // early. The field stays unset and is not written.
                if (money == value) return;
                __pbn__money = value;
                IsChanged = true;
                OnPropertyChanged(nameof(money));
            }
        }
        public bool ShouldSerializemoney() => __pbn__money != null;
        public void Resetmoney() => __pbn__money = null;
        private uint? __pbn__money;

        public HouseholdCreate() { }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
    }

    /// <summary>
    /// Pairs a nested OperationList with an optional fixed-width zone identifier and an optional
    /// group type.
    /// </summary>
    [ProtoContract()]
    public class TravelGroupCreate : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        [global::ProtoBuf.ProtoMember(1)]
        public global::EA.Draneto.Network.OperationList operation_list
        {
            get { return _operation_list; }
            set
            {
                if (Equals(_operation_list, value)) return;
                _operation_list = value;
                IsChanged = true;
                OnPropertyChanged(nameof(operation_list));
            }
        }
        private global::EA.Draneto.Network.OperationList _operation_list;
        /// <summary>
        /// Written as fixed 64-bit, 8 bytes whatever the value, instead of as a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong zone_id
        {
            get { return __pbn__zone_id.GetValueOrDefault(); }
            set
            {
                if (zone_id == value) return;
                __pbn__zone_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(zone_id));
            }
        }
        public bool ShouldSerializezone_id() => __pbn__zone_id != null;
        public void Resetzone_id() => __pbn__zone_id = null;
        private ulong? __pbn__zone_id;
        [global::ProtoBuf.ProtoMember(3)]
        public uint group_type
        {
            get { return __pbn__group_type.GetValueOrDefault(); }
            set
            {
                if (group_type == value) return;
                __pbn__group_type = value;
                IsChanged = true;
                OnPropertyChanged(nameof(group_type));
            }
        }
        public bool ShouldSerializegroup_type() => __pbn__group_type != null;
        public void Resetgroup_type() => __pbn__group_type = null;
        private uint? __pbn__group_type;

        public TravelGroupCreate() { }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
    }

    /// <summary>
    /// Message with a single required unsigned value.
    /// </summary>
    [ProtoContract()]
    public class SetValue : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public uint value
        {
            get { return _value; }
            set
            {
                if (_value == value) return;
                _value = value;
                IsChanged = true;
                // Inside the setter, value names the implicit parameter rather than the property.
                // nameof yields the text "value" either way, so the notification still carries the
                // property's name.
                OnPropertyChanged(nameof(value));
            }
        }
        private uint _value;

        public SetValue() { }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Spelled with ProtoBuf.Extensible where the earlier classes write Extensible. Both
            // resolve to the same library type through the using directive.
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
    }

    /// <summary>
    /// Message with a single required 64-bit id. It is encoded as a varint, since no DataFormat is
    /// given.
    /// </summary>
    [ProtoContract()]
    public class SetId : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public ulong id
        {
            get { return _id; }
            set
            {
                if (_id == value) return;
                _id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(id));
            }
        }
        private ulong _id;

        public SetId() { }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
    }

    /// <summary>
    /// Message with a single required unsigned flags word. It is written even when 0 because the
    /// field is required.
    /// </summary>
    [ProtoContract()]
    public class SetBuildBuyUseFlags : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public uint use_flags
        {
            get { return _use_flags; }
            set
            {
                if (_use_flags == value) return;
                _use_flags = value;
                IsChanged = true;
                OnPropertyChanged(nameof(use_flags));
            }
        }
        private uint _use_flags;

        public SetBuildBuyUseFlags() { }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
    }

    /// <summary>
    /// Message with a single required unsigned age value.
    /// </summary>
    [ProtoContract()]
    public class SetSimAge : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public uint age
        {
            get { return _age; }
            set
            {
                if (_age == value) return;
                _age = value;
                IsChanged = true;
                OnPropertyChanged(nameof(age));
            }
        }
        private uint _age;

        public SetSimAge() { }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
    }

    /// <summary>
    /// Mixes a required progress value with an optional nested tooltip. The tooltip has no
    /// ShouldSerialize method; as a reference type, a null tooltip is simply not written.
    /// </summary>
    [ProtoContract()]
    public class SetSimAgeProgress : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public uint progress
        {
            get { return _progress; }
            set
            {
                if (_progress == value) return;
                _progress = value;
                IsChanged = true;
                OnPropertyChanged(nameof(progress));
            }
        }
        private uint _progress;
        [global::ProtoBuf.ProtoMember(2)]
        public LocalizedString aging_disabled_tooltip
        {
            get { return _aging_disabled_tooltip; }
            set
            {
                // A reference-typed field compared with Equals(object, object). Replacing the
                // tooltip with a new instance counts as a change unless LocalizedString's Equals
                // reports the two as equal.
                if (Equals(_aging_disabled_tooltip, value)) return;
                _aging_disabled_tooltip = value;
                IsChanged = true;
                OnPropertyChanged(nameof(aging_disabled_tooltip));
            }
        }
        private LocalizedString _aging_disabled_tooltip;

        public SetSimAgeProgress() { }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
    }

    /// <summary>
    /// Message with a single required unsigned gender value.
    /// </summary>
    [ProtoContract()]
    public class SetGender : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public uint gender
        {
            get { return _gender; }
            set
            {
                if (_gender == value) return;
                _gender = value;
                IsChanged = true;
                OnPropertyChanged(nameof(gender));
            }
        }
        private uint _gender;

        public SetGender() { }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
    }

    /// <summary>
    /// Message with a single required unsigned species value.
    /// </summary>
    [ProtoContract()]
    public class SetSpecies : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public uint species
        {
            get { return _species; }
            set
            {
                if (_species == value) return;
                _species = value;
                IsChanged = true;
                OnPropertyChanged(nameof(species));
            }
        }
        private uint _species;

        public SetSpecies() { }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
    }

    /// <summary>
    /// The only single-field message in this group whose field is optional. A nullable backing
    /// field lets "no death type" be sent as an absent field rather than as 0.
    /// </summary>
    [ProtoContract()]
    public class SetDeathType : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        [global::ProtoBuf.ProtoMember(1), DefaultValue(default(uint))]
        public uint death_type
        {
            get { return __pbn__death_type.GetValueOrDefault(); }
            set
            {
                if (death_type == value) return;
                __pbn__death_type = value;
                IsChanged = true;
                OnPropertyChanged(nameof(death_type));
            }
        }
        /// <summary>
        /// Returns true after any assignment that got past the setter's equality check. A first
        /// assignment of 0 never gets past it, so the field remains absent.
        /// </summary>
        public bool ShouldSerializedeath_type() => __pbn__death_type != null;
        public void Resetdeath_type() => __pbn__death_type = null;
        private uint? __pbn__death_type;

        public SetDeathType() { }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
    }

    /// <summary>
    /// Message with a single required 64-bit skill id, encoded as a varint.
    /// </summary>
    [ProtoContract()]
    public class SetCurrentSkillId : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public ulong current_skill_id
        {
            get { return _current_skill_id; }
            set
            {
                if (_current_skill_id == value) return;
                _current_skill_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(current_skill_id));
            }
        }
        private ulong _current_skill_id;

        public SetCurrentSkillId() { }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
    }

    /// <summary>
    /// Two required unsigned fields, type and index. Both are written on every serialization, and
    /// each has its own change notification.
    /// </summary>
    [ProtoContract()]
    public class ChangeSimOutfit : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public uint type
        {
            get { return _type; }
            set
            {
                if (_type == value) return;
                _type = value;
                IsChanged = true;
                OnPropertyChanged(nameof(type));
            }
        }
        private uint _type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public uint index
        {
            get { return _index; }
            set
            {
                if (_index == value) return;
                _index = value;
                IsChanged = true;
                OnPropertyChanged(nameof(index));
            }
        }
        private uint _index;

        public ChangeSimOutfit() { }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
    }

}
