/*
 * Declares protobuf-net message contracts that also serve as bindable view models, one class per
 * message, each holding only flat fields and nested messages. protobuf-net reads and writes the
 * public properties through their accessors, so values read from a payload pass through the same
 * setters a view uses. Each setter ignores a value equal to the current one; otherwise it stores
 * the value, sets the inherited IsChanged flag and raises PropertyChanged with the property name.
 * Optional scalars live in nullable fields where null means absent. Getters map null to a
 * fallback, ShouldSerializeX reports presence, and ResetX clears it without notifying. Fields
 * found in a payload that match no ProtoMember are kept per instance in an extension slot so they
 * can be written back out.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System;
using System.ComponentModel;

namespace EA.Draneto.Network
{
    /// <summary>
    /// A pair of required unsigned integers at tags 1 and 2. IsRequired makes protobuf-net write
    /// both fields even when they are zero, so the encoded message always carries both values.
    /// </summary>
    [ProtoContract]
    public class OutfitTypeAndIndex : ViewModelBase, IExtensible
    {
        /// <summary>
        /// Holds fields from incoming data that match no ProtoMember on this class. It stays null
        /// until GetExtensionObject is asked with createIfMissing set to true.
        /// </summary>
        private IExtension __pbn__extensionData;
        private uint _type;
        private uint _index;

        /// <summary>
        /// This explicit IExtensible member is what protobuf-net uses to store unrecognised fields
        /// while reading and to emit them again while writing. Extensible.GetExtensionObject
        /// allocates into the ref field only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// The number 1 is the field's identity on the wire. Renaming the property leaves payloads
        /// compatible, but changing the number does not.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public uint type
        {
            get
            {
                return _type;
            }
            set
            {
                // The early return means that assigning the current value, for example type 3 over
                // 3, neither sets IsChanged nor notifies bindings.
                if (_type == value)
                {
                    return;
                }
                _type = value;
                // IsChanged is set before the notification, so PropertyChanged handlers already
                // see the object as modified.
                IsChanged = true;
                // The literal must match the property name exactly, because bindings keyed on
                // "type" refresh only for that string.
                OnPropertyChanged("type");
            }
        }

        /// <summary>
        /// Same change-tracking pattern as type. The required flag means an index of 0 is still
        /// encoded.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public uint index
        {
            get
            {
                return _index;
            }
            set
            {
                if (_index == value)
                {
                    return;
                }
                _index = value;
                IsChanged = true;
                OnPropertyChanged("index");
            }
        }
    }

    /// <summary>
    /// Combines a required flag at tag 1, which is always encoded, with an optional flag at tag 2
    /// that is encoded only after it has been assigned a value different from what its getter
    /// reports.
    /// </summary>
    [ProtoContract]
    public class SetWallsUpOrDown : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private bool _walls_up;
        /// <summary>
        /// Null means this field was never assigned or has been reset, and then tag 2 is left out
        /// of the output.
        /// </summary>
        private bool? __pbn__hide_livable_plexes;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1, IsRequired = true)]
        public bool walls_up
        {
            get
            {
                return _walls_up;
            }
            set
            {
                if (_walls_up == value)
                {
                    return;
                }
                _walls_up = value;
                IsChanged = true;
                OnPropertyChanged("walls_up");
            }
        }

        [ProtoMember(2)]
        public bool hide_livable_plexes
        {
            get
            {
                // An absent value and an explicit false both read as false here. Only
                // ShouldSerializehide_livable_plexes tells them apart.
                return __pbn__hide_livable_plexes ?? default(bool);
            }
            set
            {
                // The comparison uses the getter, not the nullable field. Example: while the field
                // is null the getter gives false, so assigning false returns early, the field
                // stays null and tag 2 is not written. Assigning true and then false stores an
                // explicit false, which is written.
                if (hide_livable_plexes == value)
                {
                    return;
                }
                __pbn__hide_livable_plexes = value;
                IsChanged = true;
                OnPropertyChanged("hide_livable_plexes");
            }
        }
        /// <summary>
        /// protobuf-net looks for ShouldSerialize followed by the exact property name before
        /// writing tag 2. Renaming the property without renaming this method breaks that link.
        /// </summary>
        public bool ShouldSerializehide_livable_plexes()
        {
            return __pbn__hide_livable_plexes != null;
        }

        /// <summary>
        /// Clearing presence here neither sets IsChanged nor raises PropertyChanged. Listeners are
        /// therefore not told when the getter's result falls from true back to false.
        /// </summary>
        public void Resethide_livable_plexes()
        {
            __pbn__hide_livable_plexes = null;
        }
    }

    /// <summary>
    /// A required bool at tag 1 plus an optional lot id at tag 2. The lot id has no DataFormat, so
    /// it is encoded as a varint, unlike the ids marked FixedSize further on.
    /// </summary>
    [ProtoContract]
    public class OverrideWallsUp : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private bool _enable_override;
        private ulong? __pbn__lot_id;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1, IsRequired = true)]
        public bool enable_override
        {
            get
            {
                return _enable_override;
            }
            set
            {
                if (_enable_override == value)
                {
                    return;
                }
                _enable_override = value;
                IsChanged = true;
                OnPropertyChanged("enable_override");
            }
        }

        [ProtoMember(2)]
        public ulong lot_id
        {
            get
            {
                return __pbn__lot_id ?? default(ulong);
            }
            set
            {
                // Because the comparison goes through the getter, assigning 0 while the field is
                // absent changes nothing and leaves tag 2 unwritten.
                if (lot_id == value)
                {
                    return;
                }
                __pbn__lot_id = value;
                IsChanged = true;
                OnPropertyChanged("lot_id");
            }
        }
        /// <summary>
        /// Returns true once any value other than the getter's fallback has been assigned, or after
        /// a value was read from a payload that differs from that fallback.
        /// </summary>
        public bool ShouldSerializelot_id()
        {
            return __pbn__lot_id != null;
        }

        public void Resetlot_id()
        {
            __pbn__lot_id = null;
        }
    }

    /// <summary>
    /// One optional bool. While it is unset, the getter returns false.
    /// </summary>
    [ProtoContract]
    public class SetCanLiveDrag : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private bool? __pbn__can_live_drag;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
        public bool can_live_drag
        {
            get
            {
                return __pbn__can_live_drag ?? default(bool);
            }
            set
            {
                // A false read from a payload meets an unset field whose getter already says
                // false, so the setter returns early. The field stays null and writing the object
                // again omits tag 1.
                if (can_live_drag == value)
                {
                    return;
                }
                __pbn__can_live_drag = value;
                IsChanged = true;
                OnPropertyChanged("can_live_drag");
            }
        }
        public bool ShouldSerializecan_live_drag()
        {
            return __pbn__can_live_drag != null;
        }

        public void Resetcan_live_drag()
        {
            // Returns the message to the state where tag 1 is not written, without notifying
            // listeners.
            __pbn__can_live_drag = null;
        }
    }

    /// <summary>
    /// Six optional fields: two object-id fields with fixed-size encoding at tags 1 and 3, varint
    /// scalars at tags 2, 4 and 5, and a nested message at tag 6. Only the four scalar fields have
    /// presence methods. The array and the nested message use null for absence.
    /// </summary>
    [ProtoContract]
    public class LiveDragStart : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__live_drag_object_id;
        private uint? __pbn__drag_start_system;
        /// <summary>
        /// A repeated field with no ShouldSerialize method. Both a null array and an empty array
        /// produce no entries for tag 3 on the wire.
        /// </summary>
        private ulong[] _drop_object_ids;
        private ulong? __pbn__stack_id;
        /// <summary>
        /// The field is an int with the default encoding, so a negative sell value takes ten bytes
        /// as a varint.
        /// </summary>
        private int? __pbn__sell_value;
        private IconInfo _icon_info;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// FixedSize makes each value take exactly eight bytes whatever its size. Both sides must
        /// agree on this encoding, so changing it breaks decoding of existing payloads.
        /// </summary>
        [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
        public ulong live_drag_object_id
        {
            get
            {
                return __pbn__live_drag_object_id ?? default(ulong);
            }
            set
            {
                if (live_drag_object_id == value)
                {
                    return;
                }
                __pbn__live_drag_object_id = value;
                IsChanged = true;
                OnPropertyChanged("live_drag_object_id");
            }
        }
        public bool ShouldSerializelive_drag_object_id()
        {
            return __pbn__live_drag_object_id != null;
        }

        public void Resetlive_drag_object_id()
        {
            __pbn__live_drag_object_id = null;
        }

        /// <summary>
        /// Plain varint encoding. The getter reports 0 both when the value is absent and when 0 was
        /// set.
        /// </summary>
        [ProtoMember(2)]
        public uint drag_start_system
        {
            get
            {
                return __pbn__drag_start_system ?? default(uint);
            }
            set
            {
                if (drag_start_system == value)
                {
                    return;
                }
                __pbn__drag_start_system = value;
                IsChanged = true;
                OnPropertyChanged("drag_start_system");
            }
        }
        public bool ShouldSerializedrag_start_system()
        {
            return __pbn__drag_start_system != null;
        }

        public void Resetdrag_start_system()
        {
            __pbn__drag_start_system = null;
        }

        /// <summary>
        /// FixedSize applies to every element, so each id in the array costs eight bytes plus its
        /// tag.
        /// </summary>
        [ProtoMember(3, DataFormat = DataFormat.FixedSize)]
        public ulong[] drop_object_ids
        {
            get
            {
                return _drop_object_ids;
            }
            set
            {
                // object.Equals compares arrays by reference. A new array with identical ids
                // counts as a change and notifies. Writing into the existing array's elements goes
                // around the setter, so IsChanged is not set and nothing is raised.
                if (object.Equals(_drop_object_ids, value))
                {
                    return;
                }
                _drop_object_ids = value;
                IsChanged = true;
                OnPropertyChanged("drop_object_ids");
            }
        }

        /// <summary>
        /// Varint encoded, unlike the fixed-size object ids in the same message.
        /// </summary>
        [ProtoMember(4)]
        public ulong stack_id
        {
            get
            {
                return __pbn__stack_id ?? default(ulong);
            }
            set
            {
                if (stack_id == value)
                {
                    return;
                }
                __pbn__stack_id = value;
                IsChanged = true;
                OnPropertyChanged("stack_id");
            }
        }
        public bool ShouldSerializestack_id()
        {
            return __pbn__stack_id != null;
        }

        public void Resetstack_id()
        {
            __pbn__stack_id = null;
        }

        /// <summary>
        /// Setting 0 while the value is absent is ignored, so a zero sell value can only be marked
        /// present by a payload whose reading first stores a non-zero value.
        /// </summary>
        [ProtoMember(5)]
        public int sell_value
        {
            get
            {
                return __pbn__sell_value ?? default(int);
            }
            set
            {
                if (sell_value == value)
                {
                    return;
                }
                __pbn__sell_value = value;
                IsChanged = true;
                OnPropertyChanged("sell_value");
            }
        }
        public bool ShouldSerializesell_value()
        {
            return __pbn__sell_value != null;
        }

        public void Resetsell_value()
        {
            __pbn__sell_value = null;
        }

        /// <summary>
        /// A nested message at tag 6. A null reference is simply not written.
        /// </summary>
        [ProtoMember(6)]
        public IconInfo icon_info
        {
            get
            {
                return _icon_info;
            }
            set
            {
                // object.Equals is true for the same reference or for two nulls. Otherwise it
                // defers to IconInfo's own Equals, which decides whether a distinct but similar
                // instance counts as a change.
                if (object.Equals(_icon_info, value))
                {
                    return;
                }
                _icon_info = value;
                IsChanged = true;
                OnPropertyChanged("icon_info");
            }
        }
    }

    /// <summary>
    /// Carries tags 1 and 2 with the same numbers and encodings as in LiveDragStart. It adds an end
    /// system at tag 3 and a second fixed-size object id at tag 4, and all four fields are
    /// optional.
    /// </summary>
    [ProtoContract]
    public class LiveDragEnd : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__live_drag_object_id;
        private uint? __pbn__drag_start_system;
        private uint? __pbn__drag_end_system;
        private ulong? __pbn__next_drag_object_id;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// Keeps the eight-byte FixedSize encoding, matching the same id's tag in the other drag
        /// messages.
        /// </summary>
        [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
        public ulong live_drag_object_id
        {
            get
            {
                return __pbn__live_drag_object_id ?? default(ulong);
            }
            set
            {
                if (live_drag_object_id == value)
                {
                    return;
                }
                __pbn__live_drag_object_id = value;
                IsChanged = true;
                OnPropertyChanged("live_drag_object_id");
            }
        }
        public bool ShouldSerializelive_drag_object_id()
        {
            return __pbn__live_drag_object_id != null;
        }

        public void Resetlive_drag_object_id()
        {
            __pbn__live_drag_object_id = null;
        }

        [ProtoMember(2)]
        public uint drag_start_system
        {
            get
            {
                return __pbn__drag_start_system ?? default(uint);
            }
            set
            {
                if (drag_start_system == value)
                {
                    return;
                }
                __pbn__drag_start_system = value;
                IsChanged = true;
                OnPropertyChanged("drag_start_system");
            }
        }
        public bool ShouldSerializedrag_start_system()
        {
            return __pbn__drag_start_system != null;
        }

        public void Resetdrag_start_system()
        {
            __pbn__drag_start_system = null;
        }

        /// <summary>
        /// Varint encoded. While the value is absent it reads as 0, the same as an explicit 0.
        /// </summary>
        [ProtoMember(3)]
        public uint drag_end_system
        {
            get
            {
                return __pbn__drag_end_system ?? default(uint);
            }
            set
            {
                if (drag_end_system == value)
                {
                    return;
                }
                __pbn__drag_end_system = value;
                IsChanged = true;
                OnPropertyChanged("drag_end_system");
            }
        }
        public bool ShouldSerializedrag_end_system()
        {
            return __pbn__drag_end_system != null;
        }

        public void Resetdrag_end_system()
        {
            __pbn__drag_end_system = null;
        }

        /// <summary>
        /// Also FixedSize, so this id costs eight bytes whenever it is present.
        /// </summary>
        [ProtoMember(4, DataFormat = DataFormat.FixedSize)]
        public ulong next_drag_object_id
        {
            get
            {
                return __pbn__next_drag_object_id ?? default(ulong);
            }
            set
            {
                // Assigning 0 to an absent field is ignored through the getter comparison, so
                // ShouldSerializenext_drag_object_id stays false.
                if (next_drag_object_id == value)
                {
                    return;
                }
                __pbn__next_drag_object_id = value;
                IsChanged = true;
                OnPropertyChanged("next_drag_object_id");
            }
        }
        public bool ShouldSerializenext_drag_object_id()
        {
            return __pbn__next_drag_object_id != null;
        }

        public void Resetnext_drag_object_id()
        {
            __pbn__next_drag_object_id = null;
        }
    }

    /// <summary>
    /// Uses the same three tags, types and encodings as the first three fields of LiveDragEnd, all
    /// optional, with no fourth field.
    /// </summary>
    [ProtoContract]
    public class LiveDragCancel : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__live_drag_object_id;
        private uint? __pbn__drag_start_system;
        private uint? __pbn__drag_end_system;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
        public ulong live_drag_object_id
        {
            get
            {
                return __pbn__live_drag_object_id ?? default(ulong);
            }
            set
            {
                if (live_drag_object_id == value)
                {
                    return;
                }
                __pbn__live_drag_object_id = value;
                IsChanged = true;
                OnPropertyChanged("live_drag_object_id");
            }
        }
        public bool ShouldSerializelive_drag_object_id()
        {
            return __pbn__live_drag_object_id != null;
        }

        public void Resetlive_drag_object_id()
        {
            __pbn__live_drag_object_id = null;
        }

        /// <summary>
        /// If this tag's number or type drifts from the other drag messages, code that treats these
        /// messages alike will stop working.
        /// </summary>
        [ProtoMember(2)]
        public uint drag_start_system
        {
            get
            {
                return __pbn__drag_start_system ?? default(uint);
            }
            set
            {
                if (drag_start_system == value)
                {
                    return;
                }
                __pbn__drag_start_system = value;
                IsChanged = true;
                OnPropertyChanged("drag_start_system");
            }
        }
        public bool ShouldSerializedrag_start_system()
        {
            return __pbn__drag_start_system != null;
        }

        public void Resetdrag_start_system()
        {
            __pbn__drag_start_system = null;
        }

        [ProtoMember(3)]
        public uint drag_end_system
        {
            get
            {
                return __pbn__drag_end_system ?? default(uint);
            }
            set
            {
                if (drag_end_system == value)
                {
                    return;
                }
                __pbn__drag_end_system = value;
                IsChanged = true;
                OnPropertyChanged("drag_end_system");
            }
        }
        public bool ShouldSerializedrag_end_system()
        {
            return __pbn__drag_end_system != null;
        }

        public void Resetdrag_end_system()
        {
            __pbn__drag_end_system = null;
        }
    }

    /// <summary>
    /// One required bool. IsRequired means false is still written, so a receiver can tell an
    /// explicit false from a missing message body.
    /// </summary>
    [ProtoContract]
    public class SetPhoneSilence : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private bool _silence;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1, IsRequired = true)]
        public bool silence
        {
            get
            {
                return _silence;
            }
            set
            {
                if (_silence == value)
                {
                    return;
                }
                _silence = value;
                IsChanged = true;
                OnPropertyChanged("silence");
            }
        }
    }

    /// <summary>
    /// Field numbering starts at 2. If a payload carries tag 1, protobuf-net places it in the
    /// extension data instead of dropping it.
    /// </summary>
    [ProtoContract]
    public class SetBabySkinTone : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        /// <summary>
        /// Null means absent. A non-null value, including the empty string, marks the field
        /// present.
        /// </summary>
        private string __pbn__cloth_file_name;
        private ulong? __pbn__bassinet_id;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// DefaultValue("") records the empty string as the implicit value, which matches what the
        /// getter returns while the field is null.
        /// </summary>
        [ProtoMember(2)]
        [DefaultValue("")]
        public string cloth_file_name
        {
            get
            {
                return __pbn__cloth_file_name ?? "";
            }
            set
            {
                // Unlike the numeric fields, this comparison uses the raw field with ordinal
                // rules. Example: while the field is null, assigning "" is not equal to null, so
                // "" is stored, IsChanged is set and ShouldSerialize becomes true. Assigning null
                // over "abc" clears presence and still notifies.
                if (string.Equals(__pbn__cloth_file_name, value, StringComparison.Ordinal))
                {
                    return;
                }
                __pbn__cloth_file_name = value;
                IsChanged = true;
                OnPropertyChanged("cloth_file_name");
            }
        }
        /// <summary>
        /// True whenever the raw field is non-null, including an empty string that was assigned
        /// directly.
        /// </summary>
        public bool ShouldSerializecloth_file_name()
        {
            return __pbn__cloth_file_name != null;
        }


        public void Resetcloth_file_name()
        {
            __pbn__cloth_file_name = null;
        }

        /// <summary>
        /// Fixed eight-byte encoding at tag 3. An absent bassinet id reads as 0.
        /// </summary>
        [ProtoMember(3, DataFormat = DataFormat.FixedSize)]
        public ulong bassinet_id
        {
            get
            {
                return __pbn__bassinet_id ?? default(ulong);
            }
            set
            {
                if (bassinet_id == value)
                {
                    return;
                }
                __pbn__bassinet_id = value;
                IsChanged = true;
                OnPropertyChanged("bassinet_id");
            }
        }
        public bool ShouldSerializebassinet_id()
        {
            return __pbn__bassinet_id != null;
        }

        public void Resetbassinet_id()
        {
            __pbn__bassinet_id = null;
        }
    }

    /// <summary>
    /// Two optional nested messages. Each is absent when its reference is null, and neither has
    /// presence methods.
    /// </summary>
    [ProtoContract]
    public class SetAwayAction : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ResourceKey _icon;
        private LocalizedString _tooltip;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
        public ResourceKey icon
        {
            get
            {
                return _icon;
            }
            set
            {
                // object.Equals defers to ResourceKey's own Equals for distinct instances, so a
                // copy that compares equal under that type is ignored.
                if (object.Equals(_icon, value))
                {
                    return;
                }
                _icon = value;
                IsChanged = true;
                OnPropertyChanged("icon");
            }
        }

        [ProtoMember(2)]
        public LocalizedString tooltip
        {
            get
            {
                return _tooltip;
            }
            set
            {
                // LocalizedString's own Equals decides whether a newly built tooltip counts as a
                // change.
                if (object.Equals(_tooltip, value))
                {
                    return;
                }
                _tooltip = value;
                IsChanged = true;
                OnPropertyChanged("tooltip");
            }
        }
    }

    /// <summary>
    /// One required unsigned id at tag 3, varint encoded. It is written even when it is 0, and tags
    /// 1 and 2 from a payload fall into the extension data.
    /// </summary>
    [ProtoContract]
    public class SetObjectDefinitionId : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong _def_id;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(3, IsRequired = true)]
        public ulong def_id
        {
            get
            {
                return _def_id;
            }
            set
            {
                // Because the field is required and not nullable, setting 0 over 0 is ignored, but
                // 0 is still encoded.
                if (_def_id == value)
                {
                    return;
                }
                _def_id = value;
                IsChanged = true;
                OnPropertyChanged("def_id");
            }
        }
    }

    /// <summary>
    /// An optional id at tag 1 with presence tracking, two nested Vector3 messages at tags 2 and 4
    /// that are absent when null, and an optional bool at tag 3.
    /// </summary>
    [ProtoContract]
    public class FocusCamera : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__id;
        private Vector3 _location;
        private bool? __pbn__follow_mode;
        private Vector3 _position;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
        public ulong id
        {
            get
            {
                return __pbn__id ?? default(ulong);
            }
            set
            {
                if (id == value)
                {
                    return;
                }
                __pbn__id = value;
                IsChanged = true;
                OnPropertyChanged("id");
            }
        }
        public bool ShouldSerializeid()
        {
            return __pbn__id != null;
        }

        public void Resetid()
        {
            __pbn__id = null;
        }

        [ProtoMember(2)]
        public Vector3 location
        {
            get
            {
                return _location;
            }
            set
            {
                // object.Equals defers to Vector3's Equals. Whether a new instance with the same
                // coordinates counts as a change depends on that type.
                if (object.Equals(_location, value))
                {
                    return;
                }
                _location = value;
                IsChanged = true;
                OnPropertyChanged("location");
            }
        }

        [ProtoMember(3)]
        public bool follow_mode
        {
            get
            {
                return __pbn__follow_mode ?? default(bool);
            }
            set
            {
                // As with the other optional bools, assigning false while the field is unset
                // leaves it absent, so tag 3 is only ever written once it is true, or once it goes
                // from true to false.
                if (follow_mode == value)
                {
                    return;
                }
                __pbn__follow_mode = value;
                IsChanged = true;
                OnPropertyChanged("follow_mode");
            }
        }
        public bool ShouldSerializefollow_mode()
        {
            return __pbn__follow_mode != null;
        }

        public void Resetfollow_mode()
        {
            __pbn__follow_mode = null;
        }

        [ProtoMember(4)]
        public Vector3 position
        {
            get
            {
                return _position;
            }
            set
            {
                // Compared and handled exactly like location, but stored under tag 4.
                if (object.Equals(_position, value))
                {
                    return;
                }
                _position = value;
                IsChanged = true;
                OnPropertyChanged("position");
            }
        }
    }

    /// <summary>
    /// Only an optional id at tag 1. An unset id and an id of 0 both read as 0, and only
    /// ShouldSerializeid separates them.
    /// </summary>
    [ProtoContract]
    public class CancelFocusCamera : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__id;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
        public ulong id
        {
            get
            {
                return __pbn__id ?? default(ulong);
            }
            set
            {
                if (id == value)
                {
                    return;
                }
                __pbn__id = value;
                IsChanged = true;
                OnPropertyChanged("id");
            }
        }
        public bool ShouldSerializeid()
        {
            return __pbn__id != null;
        }

        public void Resetid()
        {
            __pbn__id = null;
        }
    }

    /// <summary>
    /// An optional lot id plus an optional float whose fallback is 1, not 0.
    /// </summary>
    [ProtoContract]
    public class FocusCameraOnLot : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__lot_id;
        private float? __pbn__lerp_time;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
        public ulong lot_id
        {
            get
            {
                return __pbn__lot_id ?? default(ulong);
            }
            set
            {
                if (lot_id == value)
                {
                    return;
                }
                __pbn__lot_id = value;
                IsChanged = true;
                OnPropertyChanged("lot_id");
            }
        }
        public bool ShouldSerializelot_id()
        {
            return __pbn__lot_id != null;
        }

        public void Resetlot_id()
        {
            __pbn__lot_id = null;
        }

        /// <summary>
        /// DefaultValue(1f) records the same fallback that the getter uses, so both describe an
        /// absent lerp time as 1.
        /// </summary>
        [ProtoMember(2)]
        [DefaultValue(1f)]
        public float lerp_time
        {
            get
            {
                // An absent lerp time reads as 1 second-unit, not 0. Code that checks for zero to
                // detect absence will not see it.
                return __pbn__lerp_time ?? 1f;
            }
            set
            {
                // Float equality is exact. Example: while the value is unset the getter gives 1,
                // so assigning 1f returns early and the field stays absent, while assigning 0.5f
                // stores it and marks it present. NaN is never equal to itself, so every NaN
                // assignment stores the value and notifies.
                if (lerp_time == value)
                {
                    return;
                }
                __pbn__lerp_time = value;
                IsChanged = true;
                OnPropertyChanged("lerp_time");
            }
        }
        public bool ShouldSerializelerp_time()
        {
            return __pbn__lerp_time != null;
        }

        public void Resetlerp_time()
        {
            // After this reset the getter reports 1 again, and tag 2 is no longer written.
            __pbn__lerp_time = null;
        }
    }

    /// <summary>
    /// Three optional unsigned day counts at tags 1 to 3, all varint encoded. Each reads as 0 while
    /// it is absent.
    /// </summary>
    [ProtoContract]
    public class SetSimAgeProgressTooltipData : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private uint? __pbn__current_day;
        private uint? __pbn__ready_to_age_day;
        private uint? __pbn__days_alive;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
        public uint current_day
        {
            get
            {
                return __pbn__current_day ?? default(uint);
            }
            set
            {
                // Assigning 0 to an unset count returns early, so a day count of 0 is never marked
                // present through this setter.
                if (current_day == value)
                {
                    return;
                }
                __pbn__current_day = value;
                IsChanged = true;
                OnPropertyChanged("current_day");
            }
        }
        public bool ShouldSerializecurrent_day()
        {
            return __pbn__current_day != null;
        }

        public void Resetcurrent_day()
        {
            __pbn__current_day = null;
        }

        [ProtoMember(2)]
        public uint ready_to_age_day
        {
            get
            {
                return __pbn__ready_to_age_day ?? default(uint);
            }
            set
            {
                if (ready_to_age_day == value)
                {
                    return;
                }
                __pbn__ready_to_age_day = value;
                IsChanged = true;
                OnPropertyChanged("ready_to_age_day");
            }
        }
        public bool ShouldSerializeready_to_age_day()
        {
            return __pbn__ready_to_age_day != null;
        }

        public void Resetready_to_age_day()
        {
            __pbn__ready_to_age_day = null;
        }

        /// <summary>
        /// Handled the same way as the two counts before it. There is no check that relates this
        /// value to current_day or ready_to_age_day.
        /// </summary>
        [ProtoMember(3)]
        public uint days_alive
        {
            get
            {
                return __pbn__days_alive ?? default(uint);
            }
            set
            {
                if (days_alive == value)
                {
                    return;
                }
                __pbn__days_alive = value;
                IsChanged = true;
                OnPropertyChanged("days_alive");
            }
        }
        public bool ShouldSerializedays_alive()
        {
            return __pbn__days_alive != null;
        }

        /// <summary>
        /// Clears presence only, without setting IsChanged or raising PropertyChanged.
        /// </summary>
        public void Resetdays_alive()
        {
            __pbn__days_alive = null;
        }
    }
}
