/*
 * Defines two protobuf-net message contracts, TakePhoto and CompositeParams, that also act as
 * change-tracking view models. Most scalar fields use the same pattern. A nullable backing field
 * records whether a value was ever set. The getter turns null into the field's default. The setter
 * ignores assignments equal to the current effective value; otherwise it stores the value, sets
 * IsChanged and raises OnPropertyChanged. ShouldSerializeX tells protobuf-net whether to write the
 * field, and ResetX returns it to the unset state. Unknown wire fields are kept in an extension
 * object so they survive a read-then-write round trip.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace EA.Draneto.Network
{
    /// <summary>
    /// Camera and photo-session settings message, with nested enums for its options and a nested
    /// MoodCategory message; tags 1 to 24 are all used, and each tag, not the declaration order,
    /// identifies the field on the wire.
    /// </summary>
    [ProtoContract]
    public class TakePhoto : ViewModelBase, IExtensible
    {
        /// <summary>
        /// Holds fields read from the wire that match no ProtoMember tag here, so writing the
        /// object back out re-emits them instead of dropping them.
        /// </summary>
        private IExtension __pbn__extensionData;
        /// <summary>
        /// Explicit interface implementation called by protobuf-net; with createIfMissing true,
        /// Extensible.GetExtensionObject allocates the store through the ref field on first use,
        /// and with false it may hand back the current, possibly null, field.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        #region enums
        /// <summary>
        /// The numeric values are what is written to the wire, so renumbering or reusing a value
        /// changes how existing data is read; new members need fresh numbers.
        /// </summary>
        [ProtoContract]
        public enum CameraMode
        {
            FREEFORMPHOTO = 0,
            SIMPHOTO = 1,
            SELFIEPHOTO = 2,
            TWOSIMSELFIEPHOTO = 3,
            PHOTOSTUDIOPHOTO = 4,
            PAINTBYREFERENCE = 5,
            TRIPOD = 6,
            DECORATOR_MODE = 7,
            CROSSSTITCHBYREFERENCE = 8,
            PUZZLEBYREFERENCE = 9
        }


        /// <summary>
        /// Same wire rule as CameraMode: the integers, not the names, are serialized.
        /// </summary>
        [ProtoContract]
        public enum ZoomCapability
        {
            NONE = 0,
            SHORT = 1,
            LONG = 2,
            VERY_LONG = 3
        }


        /// <summary>
        /// Ordered from 0 upward; as with the other enums, only the numbers are persisted.
        /// </summary>
        [ProtoContract]
        public enum CameraQuality
        {
            CHEAP = 0,
            STANDARD = 1,
            EXPENSIVE = 2,
            SUPER_EXPENSIVE = 3
        }


        /// <summary>
        /// Shared by painting_size and puzzle_size, so a change here affects both fields.
        /// </summary>
        [ProtoContract]
        public enum PhotoSize
        {
            SMALL = 0,
            MEDIUM = 1,
            LARGE = 2,
            EXTRA_LARGE = 3
        }


        /// <summary>
        /// Two-valued enum used by the orientation field; LANDSCAPE is 0 and therefore also what an
        /// unset field reads as.
        /// </summary>
        [ProtoContract]
        public enum PhotoOrientation
        {
            LANDSCAPE = 0,
            PORTRAIT = 1
        }
        #endregion

        /// <summary>
        /// DefaultValue matches the getter's fallback: an unset field reads as FREEFORMPHOTO, the
        /// enum's 0 value.
        /// </summary>
        [ProtoMember(1), DefaultValue(CameraMode.FREEFORMPHOTO)]
        public CameraMode camera_mode
        {
            // GetValueOrDefault returns default(CameraMode), which is FREEFORMPHOTO, while the
            // backing field is null.
            get => __pbn__camera_mode.GetValueOrDefault();
            set
            {
                // Compares against the effective value rather than the raw field, so assigning
                // FREEFORMPHOTO to an unset field returns here, the field stays null and
                // ShouldSerializecamera_mode stays false.
                if (camera_mode == value)
                {
                    return;
                }

                // The value is stored before IsChanged and the notification, so handlers reading
                // camera_mode already see the new value.
                __pbn__camera_mode = value;
                IsChanged = true;
                OnPropertyChanged("camera_mode");
            }
        }
        /// <summary>
        /// protobuf-net calls this to decide whether to write tag 1; the test is whether a value
        /// was ever stored, not whether it differs from the default.
        /// </summary>
        public bool ShouldSerializecamera_mode() => __pbn__camera_mode != null;
        /// <summary>
        /// Clears the field back to unset without touching IsChanged or raising a property
        /// notification, so bound views are not told about the reset.
        /// </summary>
        public void Resetcamera_mode() => __pbn__camera_mode = null;
        /// <summary>
        /// Null means "not present"; any stored value, including FREEFORMPHOTO, means "present and
        /// serialized".
        /// </summary>
        private CameraMode? __pbn__camera_mode;

        [ProtoMember(2), DefaultValue(ZoomCapability.NONE)]
        public ZoomCapability zoom_capability
        {
            get => __pbn__zoom_capability.GetValueOrDefault();
            set
            {
                if (zoom_capability == value)
                {
                    return;
                }

                __pbn__zoom_capability = value;
                IsChanged = true;
                OnPropertyChanged("zoom_capability");
            }
        }
        public bool ShouldSerializezoom_capability() => __pbn__zoom_capability != null;
        public void Resetzoom_capability() => __pbn__zoom_capability = null;
        private ZoomCapability? __pbn__zoom_capability;

        [ProtoMember(3), DefaultValue(CameraQuality.CHEAP)]
        public CameraQuality camera_quality
        {
            get => __pbn__camera_quality.GetValueOrDefault();
            set
            {
                if (camera_quality == value)
                {
                    return;
                }

                __pbn__camera_quality = value;
                IsChanged = true;
                OnPropertyChanged("camera_quality");
            }
        }
        public bool ShouldSerializecamera_quality() => __pbn__camera_quality != null;
        public void Resetcamera_quality() => __pbn__camera_quality = null;
        private CameraQuality? __pbn__camera_quality;

        /// <summary>
        /// Has no DefaultValue attribute, yet the getter still yields false when unset, and a false
        /// assignment to an unset field is ignored by the equality check.
        /// </summary>
        [ProtoMember(4)]
        public bool hide_photographer
        {
            get => __pbn__hide_photographer.GetValueOrDefault();
            set
            {
                if (hide_photographer == value)
                {
                    return;
                }

                __pbn__hide_photographer = value;
                IsChanged = true;
                OnPropertyChanged("hide_photographer");
            }
        }
        public bool ShouldSerializehide_photographer() => __pbn__hide_photographer != null;
        public void Resethide_photographer() => __pbn__hide_photographer = null;
        private bool? __pbn__hide_photographer;

        [ProtoMember(5)]
        public float success_chance
        {
            get => __pbn__success_chance.GetValueOrDefault();
            set
            {
                // Exact float equality: setting 0.5 twice changes nothing the second time, but NaN
                // never equals itself, so every NaN assignment counts as a change and raises a
                // notification.
                if (success_chance == value)
                {
                    return;
                }

                __pbn__success_chance = value;
                IsChanged = true;
                OnPropertyChanged("success_chance");
            }
        }
        public bool ShouldSerializesuccess_chance() => __pbn__success_chance != null;
        public void Resetsuccess_chance() => __pbn__success_chance = null;
        private float? __pbn__success_chance;

        [ProtoMember(6), DefaultValue("")]
        public string camera_position_bone_name
        {
            // An unset field reads as an empty string, never null.
            get => __pbn__camera_position_bone_name ?? "";
            set
            {
                // Unlike the value-typed properties, this compares with the raw field: on an unset
                // field, assigning "" stores "" and makes the field serializable, and assigning
                // null to a field holding "" stores null and clears it.
                if (string.Equals(__pbn__camera_position_bone_name, value, StringComparison.Ordinal))
                {
                    return;
                }

                __pbn__camera_position_bone_name = value;
                IsChanged = true;
                OnPropertyChanged("camera_position_bone_name");
            }
        }
        /// <summary>
        /// True for an empty string that was explicitly assigned, so "" is written to the wire
        /// while null is not.
        /// </summary>
        public bool ShouldSerializecamera_position_bone_name() => __pbn__camera_position_bone_name != null;
        public void Resetcamera_position_bone_name() => __pbn__camera_position_bone_name = null;
        private string __pbn__camera_position_bone_name;

        /// <summary>
        /// Tag 8 is declared before tag 7 (sim_photo_infos further down); protobuf-net matches
        /// members by tag number, so declaration order does not matter.
        /// </summary>
        [ProtoMember(8)]
        public bool filters_disabled
        {
            get => __pbn__filters_disabled.GetValueOrDefault();
            set
            {
                if (filters_disabled == value)
                {
                    return;
                }

                __pbn__filters_disabled = value;
                IsChanged = true;
                OnPropertyChanged("filters_disabled");
            }
        }
        public bool ShouldSerializefilters_disabled() => __pbn__filters_disabled != null;
        public void Resetfilters_disabled() => __pbn__filters_disabled = null;
        private bool? __pbn__filters_disabled;

        [ProtoMember(9)]
        public bool single_shot_mode
        {
            get => __pbn__single_shot_mode.GetValueOrDefault();
            set
            {
                if (single_shot_mode == value)
                {
                    return;
                }

                __pbn__single_shot_mode = value;
                IsChanged = true;
                OnPropertyChanged("single_shot_mode");
            }
        }
        public bool ShouldSerializesingle_shot_mode() => __pbn__single_shot_mode != null;
        public void Resetsingle_shot_mode() => __pbn__single_shot_mode = null;
        private bool? __pbn__single_shot_mode;

        [ProtoMember(10), DefaultValue(PhotoSize.SMALL)]
        public PhotoSize painting_size
        {
            get => __pbn__painting_size.GetValueOrDefault();
            set
            {
                if (painting_size == value)
                {
                    return;
                }

                __pbn__painting_size = value;
                IsChanged = true;
                OnPropertyChanged("painting_size");
            }
        }
        public bool ShouldSerializepainting_size() => __pbn__painting_size != null;
        public void Resetpainting_size() => __pbn__painting_size = null;
        private PhotoSize? __pbn__painting_size;

        /// <summary>
        /// Uses the same ordinal, raw-field comparison as camera_position_bone_name, so "" and null
        /// are treated as different states.
        /// </summary>
        [ProtoMember(11), DefaultValue("")]
        public string sim_mood_asm_param_name
        {
            get => __pbn__sim_mood_asm_param_name ?? "";
            set
            {
                if (string.Equals(__pbn__sim_mood_asm_param_name, value, StringComparison.Ordinal))
                {
                    return;
                }

                __pbn__sim_mood_asm_param_name = value;
                IsChanged = true;
                OnPropertyChanged("sim_mood_asm_param_name");
            }
        }
        public bool ShouldSerializesim_mood_asm_param_name() => __pbn__sim_mood_asm_param_name != null;
        public void Resetsim_mood_asm_param_name() => __pbn__sim_mood_asm_param_name = null;
        private string __pbn__sim_mood_asm_param_name;

        /// <summary>
        /// FixedSize writes the value as a fixed 8-byte field instead of a varint, so the reader
        /// must use the same format for tag 12.
        /// </summary>
        [ProtoMember(12, DataFormat = DataFormat.FixedSize)]
        public ulong camera_position_bone_object
        {
            get => __pbn__camera_position_bone_object.GetValueOrDefault();
            set
            {
                if (camera_position_bone_object == value)
                {
                    return;
                }

                __pbn__camera_position_bone_object = value;
                IsChanged = true;
                OnPropertyChanged("camera_position_bone_object");
            }
        }
        public bool ShouldSerializecamera_position_bone_object() => __pbn__camera_position_bone_object != null;
        public void Resetcamera_position_bone_object() => __pbn__camera_position_bone_object = null;
        private ulong? __pbn__camera_position_bone_object;

        /// <summary>
        /// Also fixed 8-byte encoding; an unset value reads as 0 and a 0 assignment to an unset
        /// field is ignored.
        /// </summary>
        [ProtoMember(13, DataFormat = DataFormat.FixedSize)]
        public ulong target_object
        {
            get => __pbn__target_object.GetValueOrDefault();
            set
            {
                if (target_object == value)
                {
                    return;
                }

                __pbn__target_object = value;
                IsChanged = true;
                OnPropertyChanged("target_object");
            }
        }
        public bool ShouldSerializetarget_object() => __pbn__target_object != null;
        public void Resettarget_object() => __pbn__target_object = null;
        private ulong? __pbn__target_object;

        /// <summary>
        /// Unsigned, so negative counts cannot be represented; 0 is both the unset reading and an
        /// ignored assignment on an unset field.
        /// </summary>
        [ProtoMember(14)]
        public uint num_photos_per_session
        {
            get => __pbn__num_photos_per_session.GetValueOrDefault();
            set
            {
                if (num_photos_per_session == value)
                {
                    return;
                }

                __pbn__num_photos_per_session = value;
                IsChanged = true;
                OnPropertyChanged("num_photos_per_session");
            }
        }
        public bool ShouldSerializenum_photos_per_session() => __pbn__num_photos_per_session != null;
        public void Resetnum_photos_per_session() => __pbn__num_photos_per_session = null;
        private uint? __pbn__num_photos_per_session;

        /// <summary>
        /// Get-only and created eagerly, so the list is never null and deserialization fills it in
        /// place; adding or removing items does not set IsChanged or raise a property notification.
        /// </summary>
        [ProtoMember(7)]
        public List<SimPhotoInfo> sim_photo_infos { get; } = new List<SimPhotoInfo>();

        /// <summary>
        /// Has no nullable wrapper or ShouldSerialize/Reset pair; the getter returns the stored
        /// Vector3 as is, and protobuf-net's own rules decide whether it is written.
        /// </summary>
        [ProtoMember(15)]
        public Vector3 camera_position_offset
        {
            get => __pbn__camera_position_offset;
            set
            {
                // object.Equals treats two nulls as equal and otherwise defers to the current
                // value's Equals, so an assignment equal to the current value does nothing.
                if (object.Equals(__pbn__camera_position_offset, value))
                {
                    return;
                }

                __pbn__camera_position_offset = value;
                IsChanged = true;
                OnPropertyChanged("camera_position_offset");
            }
        }
        private Vector3 __pbn__camera_position_offset;

        [ProtoMember(16), DefaultValue(true)]
        public bool rotate_target
        {
            // Unset reads as true, so assigning true to an unset field is ignored, while assigning
            // false stores it and marks it for serialization.
            get => __pbn__rotate_target ?? true;
            set
            {
                if (rotate_target == value)
                {
                    return;
                }

                __pbn__rotate_target = value;
                IsChanged = true;
                OnPropertyChanged("rotate_target");
            }
        }
        public bool ShouldSerializerotate_target() => __pbn__rotate_target != null;
        public void Resetrotate_target() => __pbn__rotate_target = null;
        private bool? __pbn__rotate_target;

        [ProtoMember(17, DataFormat = DataFormat.FixedSize)]
        public ulong[] objects_to_hide
        {
            get => __pbn__objects_to_hide;
            set
            {
                // Arrays do not override Equals, so this is a reference comparison: the same array
                // instance is ignored, but a new array with identical contents still counts as a
                // change.
                if (object.Equals(__pbn__objects_to_hide, value))
                {
                    return;
                }

                __pbn__objects_to_hide = value;
                IsChanged = true;
                OnPropertyChanged("objects_to_hide");
            }
        }
        private ulong[] __pbn__objects_to_hide;

        /// <summary>
        /// Nested message grouping three icons with a list of parameter value strings; its change
        /// tracking is separate from the enclosing TakePhoto's.
        /// </summary>
        [ProtoContract]
        public class MoodCategory : ViewModelBase, IExtensible
        {
            /// <summary>
            /// Same unknown-field store as on TakePhoto, kept per MoodCategory instance.
            /// </summary>
            private IExtension __pbn__extensionData;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            /// <summary>
            /// Icon references are compared with object.Equals, so whether an equal but distinct
            /// IconInfo counts as a change depends on how IconInfo defines Equals.
            /// </summary>
            [ProtoMember(1)]
            public IconInfo mood_category_up_icon
            {
                get => __pbn__mood_category_up_icon;
                set
                {
                    if (object.Equals(__pbn__mood_category_up_icon, value))
                    {
                        return;
                    }

                    __pbn__mood_category_up_icon = value;
                    IsChanged = true;
                    OnPropertyChanged("mood_category_up_icon");
                }
            }
            private IconInfo __pbn__mood_category_up_icon;

            [ProtoMember(2)]
            public IconInfo mood_category_down_icon
            {
                get => __pbn__mood_category_down_icon;
                set
                {
                    if (object.Equals(__pbn__mood_category_down_icon, value))
                    {
                        return;
                    }

                    __pbn__mood_category_down_icon = value;
                    IsChanged = true;
                    OnPropertyChanged("mood_category_down_icon");
                }
            }
            private IconInfo __pbn__mood_category_down_icon;

            [ProtoMember(3)]
            public IconInfo mood_category_over_icon
            {
                get => __pbn__mood_category_over_icon;
                set
                {
                    if (object.Equals(__pbn__mood_category_over_icon, value))
                    {
                        return;
                    }

                    __pbn__mood_category_over_icon = value;
                    IsChanged = true;
                    OnPropertyChanged("mood_category_over_icon");
                }
            }
            private IconInfo __pbn__mood_category_over_icon;

            /// <summary>
            /// Never null; filled in place when read, and edits to it raise no notification.
            /// </summary>
            [ProtoMember(4)]
            public List<string> mood_param_values { get; } = new List<string>();
        }

        /// <summary>
        /// Repeated nested messages under tag 18; each MoodCategory tracks its own IsChanged, which
        /// this list does not forward.
        /// </summary>
        [ProtoMember(18)]
        public List<MoodCategory> mood_categories { get; } = new List<MoodCategory>();

        /// <summary>
        /// DefaultValue(false) matches the getter's fallback, so assigning false to an unset field
        /// leaves it unset.
        /// </summary>
        [ProtoMember(20), DefaultValue(false)]
        public bool randomize_target_sim_order
        {
            get => __pbn__randomize_target_sim_order.GetValueOrDefault();
            set
            {
                if (randomize_target_sim_order == value)
                {
                    return;
                }

                __pbn__randomize_target_sim_order = value;
                IsChanged = true;
                OnPropertyChanged("randomize_target_sim_order");
            }
        }
        public bool ShouldSerializerandomize_target_sim_order() => __pbn__randomize_target_sim_order != null;
        public void Resetrandomize_target_sim_order() => __pbn__randomize_target_sim_order = null;
        private bool? __pbn__randomize_target_sim_order;

        /// <summary>
        /// Reuses PhotoSize; unset reads as SMALL, the same fallback as painting_size.
        /// </summary>
        [ProtoMember(21), DefaultValue(PhotoSize.SMALL)]
        public PhotoSize puzzle_size
        {
            get => __pbn__puzzle_size.GetValueOrDefault();
            set
            {
                if (puzzle_size == value)
                {
                    return;
                }

                __pbn__puzzle_size = value;
                IsChanged = true;
                OnPropertyChanged("puzzle_size");
            }
        }
        public bool ShouldSerializepuzzle_size() => __pbn__puzzle_size != null;
        public void Resetpuzzle_size() => __pbn__puzzle_size = null;
        private PhotoSize? __pbn__puzzle_size;

        /// <summary>
        /// Tag 19 appears after tags 20 and 21 in the class; wire identity comes from the number
        /// alone.
        /// </summary>
        [ProtoMember(19)]
        public List<string> clip_index_values { get; } = new List<string>();

        [ProtoMember(22), DefaultValue(PhotoOrientation.LANDSCAPE)]
        public PhotoOrientation orientation
        {
            // An unset field reads as LANDSCAPE, the 0 value of PhotoOrientation.
            get => __pbn__orientation.GetValueOrDefault();
            set
            {
                if (orientation == value)
                {
                    return;
                }

                __pbn__orientation = value;
                IsChanged = true;
                OnPropertyChanged("orientation");
            }
        }
        public bool ShouldSerializeorientation() => __pbn__orientation != null;
        public void Resetorientation() => __pbn__orientation = null;
        private PhotoOrientation? __pbn__orientation;

        [ProtoMember(23), DefaultValue(true)]
        public bool allow_change_orientation
        {
            // Unset reads as true, like rotate_target; only an explicit false, or an explicit true
            // after a Reset, gets stored.
            get => __pbn__allow_change_orientation ?? true;
            set
            {
                if (allow_change_orientation == value)
                {
                    return;
                }

                __pbn__allow_change_orientation = value;
                IsChanged = true;
                OnPropertyChanged("allow_change_orientation");
            }
        }
        public bool ShouldSerializeallow_change_orientation() => __pbn__allow_change_orientation != null;
        public void Resetallow_change_orientation() => __pbn__allow_change_orientation = null;
        private bool? __pbn__allow_change_orientation;

        [ProtoMember(24), DefaultValue(true)]
        public bool allow_change_size
        {
            // Same true-by-default rule as allow_change_orientation; Resetallow_change_size
            // restores the true reading without any notification.
            get => __pbn__allow_change_size ?? true;
            set
            {
                if (allow_change_size == value)
                {
                    return;
                }

                __pbn__allow_change_size = value;
                IsChanged = true;
                OnPropertyChanged("allow_change_size");
            }
        }
        public bool ShouldSerializeallow_change_size() => __pbn__allow_change_size != null;
        public void Resetallow_change_size() => __pbn__allow_change_size = null;
        private bool? __pbn__allow_change_size;
    }

    /// <summary>
    /// Message of texture hash, base and overlay scale and offset, overlay colour and a technique
    /// number, with the same nullable-field and change-tracking pattern as TakePhoto.
    /// </summary>
    [ProtoContract]
    public class CompositeParams : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// This DefaultValue form converts the string "0" to a ulong, which matches the getter's 0
        /// fallback.
        /// </summary>
        [DefaultValue(typeof(ulong), "0"), ProtoMember(1)]
        public ulong texture_hash
        {
            get => __pbn__texture_hash.GetValueOrDefault();
            set
            {
                if (texture_hash == value)
                {
                    return;
                }

                __pbn__texture_hash = value;
                IsChanged = true;
                OnPropertyChanged("texture_hash");
            }
        }
        public bool ShouldSerializetexture_hash() => __pbn__texture_hash != null;
        public void Resettexture_hash() => __pbn__texture_hash = null;
        private ulong? __pbn__texture_hash;

        [DefaultValue(1.0f), ProtoMember(2)]
        public float base_scale_x
        {
            // Unset reads as 1.0f: on a fresh object, assigning 1.0f is ignored and the field
            // stays unset, while assigning 2.0f stores it, sets IsChanged and makes
            // ShouldSerializebase_scale_x true.
            get => __pbn__base_scale_x ?? 1.0f;
            set
            {
                if (base_scale_x == value)
                {
                    return;
                }

                __pbn__base_scale_x = value;
                IsChanged = true;
                OnPropertyChanged("base_scale_x");
            }
        }
        public bool ShouldSerializebase_scale_x() => __pbn__base_scale_x != null;
        public void Resetbase_scale_x() => __pbn__base_scale_x = null;
        private float? __pbn__base_scale_x;

        [ProtoMember(3), DefaultValue(1.0f)]
        public float base_scale_y
        {
            // Same 1.0f fallback as base_scale_x, so a fresh object reads as an unscaled 1.0 by
            // 1.0.
            get => __pbn__base_scale_y ?? 1.0f;
            set
            {
                if (base_scale_y == value)
                {
                    return;
                }

                __pbn__base_scale_y = value;
                IsChanged = true;
                OnPropertyChanged("base_scale_y");
            }
        }
        public bool ShouldSerializebase_scale_y() => __pbn__base_scale_y != null;
        public void Resetbase_scale_y() => __pbn__base_scale_y = null;
        private float? __pbn__base_scale_y;

        [DefaultValue(0.0f), ProtoMember(4)]
        public float base_offset_x
        {
            // Unset reads as 0.0f; assigning -0.0f to an unset field is also ignored, because
            // -0.0f == 0.0f in float comparison.
            get => __pbn__base_offset_x.GetValueOrDefault();
            set
            {
                if (base_offset_x == value)
                {
                    return;
                }

                __pbn__base_offset_x = value;
                IsChanged = true;
                OnPropertyChanged("base_offset_x");
            }
        }
        public bool ShouldSerializebase_offset_x() => __pbn__base_offset_x != null;
        public void Resetbase_offset_x() => __pbn__base_offset_x = null;
        private float? __pbn__base_offset_x;

        [DefaultValue(0.0f), ProtoMember(5)]
        public float base_offset_y
        {
            get => __pbn__base_offset_y.GetValueOrDefault();
            set
            {
                if (base_offset_y == value)
                {
                    return;
                }

                __pbn__base_offset_y = value;
                IsChanged = true;
                OnPropertyChanged("base_offset_y");
            }
        }
        public bool ShouldSerializebase_offset_y() => __pbn__base_offset_y != null;
        public void Resetbase_offset_y() => __pbn__base_offset_y = null;
        private float? __pbn__base_offset_y;

        [DefaultValue(1.0f), ProtoMember(6)]
        public float overlay_scale_x
        {
            // Overlay scales fall back to 1.0f like the base scales; each axis is tracked and
            // serialized on its own.
            get => __pbn__overlay_scale_x ?? 1.0f;
            set
            {
                if (overlay_scale_x == value)
                {
                    return;
                }

                __pbn__overlay_scale_x = value;
                IsChanged = true;
                OnPropertyChanged("overlay_scale_x");
            }
        }
        public bool ShouldSerializeoverlay_scale_x() => __pbn__overlay_scale_x != null;
        public void Resetoverlay_scale_x() => __pbn__overlay_scale_x = null;
        private float? __pbn__overlay_scale_x;

        [ProtoMember(7), DefaultValue(1.0f)]
        public float overlay_scale_y
        {
            get => __pbn__overlay_scale_y ?? 1.0f;
            set
            {
                if (overlay_scale_y == value)
                {
                    return;
                }

                __pbn__overlay_scale_y = value;
                IsChanged = true;
                OnPropertyChanged("overlay_scale_y");
            }
        }
        public bool ShouldSerializeoverlay_scale_y() => __pbn__overlay_scale_y != null;
        public void Resetoverlay_scale_y() => __pbn__overlay_scale_y = null;
        private float? __pbn__overlay_scale_y;

        [DefaultValue(0.0f), ProtoMember(8)]
        public float overlay_offset_x
        {
            // Unset reads as 0.0f; as with every float here, NaN never compares equal, so it
            // always counts as a change.
            get => __pbn__overlay_offset_x.GetValueOrDefault();
            set
            {
                if (overlay_offset_x == value)
                {
                    return;
                }

                __pbn__overlay_offset_x = value;
                IsChanged = true;
                OnPropertyChanged("overlay_offset_x");
            }
        }
        public bool ShouldSerializeoverlay_offset_x() => __pbn__overlay_offset_x != null;
        public void Resetoverlay_offset_x() => __pbn__overlay_offset_x = null;
        private float? __pbn__overlay_offset_x;

        [DefaultValue(0.0f), ProtoMember(9)]
        public float overlay_offset_y
        {
            get => __pbn__overlay_offset_y.GetValueOrDefault();
            set
            {
                if (overlay_offset_y == value)
                {
                    return;
                }

                __pbn__overlay_offset_y = value;
                IsChanged = true;
                OnPropertyChanged("overlay_offset_y");
            }
        }
        public bool ShouldSerializeoverlay_offset_y() => __pbn__overlay_offset_y != null;
        public void Resetoverlay_offset_y() => __pbn__overlay_offset_y = null;
        private float? __pbn__overlay_offset_y;

        /// <summary>
        /// No ShouldSerialize/Reset pair, so a colour cannot be returned to the unset state through
        /// this class; change detection uses object.Equals as with camera_position_offset.
        /// </summary>
        [ProtoMember(10)]
        public Vector3 overlay_color
        {
            get => __pbn__overlay_color;
            set
            {
                if (object.Equals(__pbn__overlay_color, value))
                {
                    return;
                }

                __pbn__overlay_color = value;
                IsChanged = true;
                OnPropertyChanged("overlay_color");
            }
        }
        private Vector3 __pbn__overlay_color;

        /// <summary>
        /// Unset reads as 0, matching DefaultValue(0u); assigning 0 to an unset field is ignored,
        /// so 0 is written only if it was stored while another value was present.
        /// </summary>
        [DefaultValue(0u), ProtoMember(11)]
        public uint technique
        {
            get => __pbn__technique.GetValueOrDefault();
            set
            {
                if (technique == value)
                {
                    return;
                }

                __pbn__technique = value;
                IsChanged = true;
                OnPropertyChanged("technique");
            }
        }
        public bool ShouldSerializetechnique() => __pbn__technique != null;
        public void Resettechnique() => __pbn__technique = null;
        private uint? __pbn__technique;
    }
}
