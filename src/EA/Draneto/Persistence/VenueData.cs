/*
 * Defines protobuf-net message classes for saved state: venue data, street-director data,
 * conditional layers, ambient sources, interactions, world locations and zone time stamps. Each
 * class also derives from ViewModelBase, so every setter that changes a value sets IsChanged and
 * calls OnPropertyChanged. Optional scalar fields live in nullable backing fields. Their getters
 * hide null as a default value, while paired ShouldSerialize/Reset methods let protobuf-net leave
 * unset fields out. Messages nest: SuperInteractionSaveState holds lists of InteractionSaveData
 * and a TransitioningInteraction, which wraps another InteractionSaveData. Wire fields with no
 * matching member are kept in per-object extension data, so they are written back on save.
 */
using System.Collections.Generic;
using System.ComponentModel;

using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
    /// <summary>
    /// Venue message: two optional fixed64 ids under tags 1 and 2, and three nested messages under
    /// tags 3 to 5.
    /// </summary>
    [ProtoContract]
    public class VenueData : ViewModelBase, IExtensible
    {
        /// <summary>
        /// Holds wire fields that match no ProtoMember in this class, so a read-then-write round
        /// trip keeps them instead of dropping them.
        /// </summary>
        private IExtension __pbn__extensionData;
        /// <summary>
        /// Null means unset. The getter then reads 0 and ShouldSerialize returns false, so the
        /// field is left out of the output. That keeps "never set" apart from a stored 0.
        /// </summary>
        private ulong? __pbn__background_situation_id;
        private ulong? __pbn__special_event_id;

        /// <summary>
        /// Explicit IExtensible implementation used by protobuf-net. It passes the backing field by
        /// ref so the helper can allocate it on first need and keep it for later calls.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// FixedSize writes this ulong as eight fixed bytes instead of a varint. Changing the tag
        /// or the DataFormat changes how existing saved bytes are read.
        /// </summary>
        [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
        public ulong background_situation_id
        {
            get => __pbn__background_situation_id.GetValueOrDefault();
            set
            {
                // Compares against the getter, not the backing field. On a fresh object, assigning
                // 0 returns here: the field stays null, it is not serialized, and nothing is
                // flagged. Assigning 5 stores it and sets IsChanged.
                if (background_situation_id == value)
                    return;
                __pbn__background_situation_id = value;
                IsChanged = true;
                // The property name is passed as a string literal, so renaming the property needs
                // this string renamed too.
                OnPropertyChanged("background_situation_id");
            }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerialize plus the member name by convention. Setting 5 and
        /// then 0 stores 0, because the getter read 5, so HasValue is true and 0 is written
        /// explicitly.
        /// </summary>
        public bool ShouldSerializebackground_situation_id() => __pbn__background_situation_id.HasValue;
        /// <summary>
        /// Returns the field to unset without setting IsChanged or calling OnPropertyChanged.
        /// </summary>
        public void Resetbackground_situation_id() => __pbn__background_situation_id = null;

        [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
        public ulong special_event_id
        {
            get => __pbn__special_event_id.GetValueOrDefault();
            set
            {
                if (special_event_id == value)
                    return;
                __pbn__special_event_id = value;
                IsChanged = true;
                OnPropertyChanged("special_event_id");
            }
        }
        public bool ShouldSerializespecial_event_id() => __pbn__special_event_id.HasValue;
        public void Resetspecial_event_id() => __pbn__special_event_id = null;

        private ZoneDirectorData _ZoneDirectorData;
        [ProtoMember(3)]
        public ZoneDirectorData zone_director
        {
            get => _ZoneDirectorData;
            set
            {
                // Static object.Equals treats null and null as equal, so assigning null over null
                // is a no-op. For non-null values it defers to the value's own Equals.
                if (Equals(_ZoneDirectorData, value))
                    return;
                _ZoneDirectorData = value;
                IsChanged = true;
                OnPropertyChanged("zone_director");
            }
        }

        private PersistableCivicPolicyProviderData _PersistableCivicPolicyProviderData;
        [ProtoMember(4)]
        public PersistableCivicPolicyProviderData civic_provider_data
        {
            get => _PersistableCivicPolicyProviderData;
            set
            {
                if (Equals(_PersistableCivicPolicyProviderData, value))
                    return;
                _PersistableCivicPolicyProviderData = value;
                IsChanged = true;
                OnPropertyChanged("civic_provider_data");
            }
        }

        private VenueBusinessData _VenueBusinessData;
        [ProtoMember(5)]
        public VenueBusinessData business_data
        {
            get => _VenueBusinessData;
            set
            {
                if (Equals(_VenueBusinessData, value))
                    return;
                _VenueBusinessData = value;
                IsChanged = true;
                OnPropertyChanged("business_data");
            }
        }
    }


    /// <summary>
    /// Director message: a resource key, id arrays, raw custom bytes, and a list of situation
    /// messages under tag 6.
    /// </summary>
    [ProtoContract]
    public class OpenStreetDirectorData : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private byte[] __pbn__custom_data;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private EA.Draneto.Network.ResourceKey _ResourceKey;
        [ProtoMember(1)]
        public EA.Draneto.Network.ResourceKey resource_key
        {
            get => _ResourceKey;
            set
            {
                // Same null-safe equality guard as the other reference-typed setters. Only an
                // unequal value flags a change.
                if (Equals(_ResourceKey, value))
                    return;
                _ResourceKey = value;
                IsChanged = true;
                OnPropertyChanged("resource_key");
            }
        }

        /// <summary>
        /// Arrays do not override Equals, so the setter's check is by reference. A new array with
        /// identical contents still counts as a change. Writing into the existing array's elements
        /// bypasses the setter entirely.
        /// </summary>
        private ulong[] _CreatedObjects;
        [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
        public ulong[] created_objects
        {
            get => _CreatedObjects;
            set
            {
                if (Equals(_CreatedObjects, value))
                    return;
                _CreatedObjects = value;
                IsChanged = true;
                OnPropertyChanged("created_objects");
            }
        }

        /// <summary>
        /// Read-only list with no setter: protobuf-net fills this existing instance when reading.
        /// Adding or removing items goes through no setter here, so it sets no IsChanged and calls
        /// no OnPropertyChanged from this class.
        /// </summary>
        private readonly List<ZoneDirectorSituationData> _Situations = new List<ZoneDirectorSituationData>();
        /// <summary>
        /// Declared before tag 3. On the wire, fields are identified by tag number, not by source
        /// order.
        /// </summary>
        [ProtoMember(6)]
        public List<ZoneDirectorSituationData> situations => _Situations;

        private ulong[] _SituationIds;
        /// <summary>
        /// No FixedSize here, so each id is a varint, unlike created_objects and the two layer
        /// arrays. Moving between the two formats changes the encoding of saved data.
        /// </summary>
        [ProtoMember(3)]
        public ulong[] situation_ids
        {
            get => _SituationIds;
            set
            {
                if (Equals(_SituationIds, value))
                    return;
                _SituationIds = value;
                IsChanged = true;
                OnPropertyChanged("situation_ids");
            }
        }

        /// <summary>
        /// The only optional member here whose unset state is null itself rather than a nullable
        /// wrapper.
        /// </summary>
        [ProtoMember(4)]
        public byte[] custom_data
        {
            get => __pbn__custom_data;
            set
            {
                // For a reference type the getter returns the field directly. The comparison is
                // therefore by reference: equal bytes in a new array still count as a change.
                if (Equals(custom_data, value))
                    return;
                __pbn__custom_data = value;
                IsChanged = true;
                OnPropertyChanged("custom_data");
            }
        }
        /// <summary>
        /// Only null means unset. An empty array is non-null, so the field is still written, as
        /// zero-length bytes.
        /// </summary>
        public bool ShouldSerializecustom_data() => __pbn__custom_data != null;
        /// <summary>
        /// Clears without flagging a change, like the other Reset methods.
        /// </summary>
        public void Resetcustom_data() => __pbn__custom_data = null;

        private ulong[] _LoadedLayers;
        [ProtoMember(5, DataFormat = DataFormat.FixedSize)]
        public ulong[] loaded_layers
        {
            get => _LoadedLayers;
            set
            {
                // Reference comparison again. Replace the whole array to get a change flagged.
                if (Equals(_LoadedLayers, value))
                    return;
                _LoadedLayers = value;
                IsChanged = true;
                OnPropertyChanged("loaded_layers");
            }
        }

        private ulong[] _LoadedLayerGuids;
        /// <summary>
        /// Tag 7 follows tag 6 (situations). Any new member needs an unused tag number in this
        /// class.
        /// </summary>
        [ProtoMember(7, DataFormat = DataFormat.FixedSize)]
        public ulong[] loaded_layer_guids
        {
            get => _LoadedLayerGuids;
            set
            {
                if (Equals(_LoadedLayerGuids, value))
                    return;
                _LoadedLayerGuids = value;
                IsChanged = true;
                OnPropertyChanged("loaded_layer_guids");
            }
        }
    }


    /// <summary>
    /// One conditional-layer entry: a layer hash, fixed64 object ids, and a conditional_layer
    /// value.
    /// </summary>
    [ProtoContract]
    public class ConditionalLayerInfo : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__layer_hash;
        private ulong? __pbn__conditional_layer;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// No FixedSize, so the hash is a varint. A value at or above 2^63 then takes 10 bytes
        /// instead of the 8 a fixed64 would use.
        /// </summary>
        [ProtoMember(1)]
        public ulong layer_hash
        {
            get => __pbn__layer_hash.GetValueOrDefault();
            set
            {
                // Assigning 0 to an unset hash is a no-op. The field stays omitted and reads back
                // as 0 either way.
                if (layer_hash == value)
                    return;
                __pbn__layer_hash = value;
                IsChanged = true;
                OnPropertyChanged("layer_hash");
            }
        }
        public bool ShouldSerializelayer_hash() => __pbn__layer_hash.HasValue;
        public void Resetlayer_hash() => __pbn__layer_hash = null;

        private ulong[] _ObjectIds;
        [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
        public ulong[] object_ids
        {
            get => _ObjectIds;
            set
            {
                if (Equals(_ObjectIds, value))
                    return;
                _ObjectIds = value;
                IsChanged = true;
                OnPropertyChanged("object_ids");
            }
        }

        /// <summary>
        /// Same unset rules as layer_hash: varint encoding, 0 when unset, omitted until a differing
        /// value is stored.
        /// </summary>
        [ProtoMember(3)]
        public ulong conditional_layer
        {
            get => __pbn__conditional_layer.GetValueOrDefault();
            set
            {
                if (conditional_layer == value)
                    return;
                __pbn__conditional_layer = value;
                IsChanged = true;
                OnPropertyChanged("conditional_layer");
            }
        }
        public bool ShouldSerializeconditional_layer() => __pbn__conditional_layer.HasValue;
        public void Resetconditional_layer() => __pbn__conditional_layer = null;
    }


    /// <summary>
    /// Wrapper message holding only the repeated conditional-layer entries under tag 1.
    /// </summary>
    [ProtoContract]
    public class ConditionalLayerServiceData : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Filled in place by protobuf-net on read. Editing its contents flags nothing in this
        /// class.
        /// </summary>
        private readonly List<ConditionalLayerInfo> _LayerInfos = new List<ConditionalLayerInfo>();
        [ProtoMember(1)]
        public List<ConditionalLayerInfo> layer_infos => _LayerInfos;
    }


    /// <summary>
    /// Ambient source message: a varint source type, varint situation ids, and a list of situation
    /// messages.
    /// </summary>
    [ProtoContract]
    public class AmbientSourceData : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private uint? __pbn__source_type;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public uint source_type
        {
            // An unset source type reads as 0, the same as an explicitly stored 0. Only
            // ShouldSerializesource_type tells them apart.
            get => __pbn__source_type.GetValueOrDefault();
            set
            {
                if (source_type == value)
                    return;
                __pbn__source_type = value;
                IsChanged = true;
                OnPropertyChanged("source_type");
            }
        }
        public bool ShouldSerializesource_type() => __pbn__source_type.HasValue;
        public void Resetsource_type() => __pbn__source_type = null;

        private ulong[] _SituationIds;
        /// <summary>
        /// Varint ids, as in OpenStreetDirectorData.situation_ids. Tag numbers are per message, so
        /// tag 2 here does not match tag 3 there.
        /// </summary>
        [ProtoMember(2)]
        public ulong[] situation_ids
        {
            get => _SituationIds;
            set
            {
                if (Equals(_SituationIds, value))
                    return;
                _SituationIds = value;
                IsChanged = true;
                OnPropertyChanged("situation_ids");
            }
        }

        private readonly List<ZoneDirectorSituationData> _Situations = new List<ZoneDirectorSituationData>();
        /// <summary>
        /// Tag 3 here and tag 6 in OpenStreetDirectorData carry the same element type. Each message
        /// keeps its own numbering.
        /// </summary>
        [ProtoMember(3)]
        public List<ZoneDirectorSituationData> situations => _Situations;
    }


    /// <summary>
    /// Wrapper message holding the repeated ambient sources under tag 1.
    /// </summary>
    [ProtoContract]
    public class AmbientServiceData : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private readonly List<AmbientSourceData> _Sources = new List<AmbientSourceData>();
        [ProtoMember(1)]
        public List<AmbientSourceData> sources => _Sources;
    }


    /// <summary>
    /// Saved interaction: a required fixed64 interaction value plus optional target, source,
    /// priority, part-group index and start time.
    /// </summary>
    [ProtoContract]
    public class InteractionSaveData : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        /// <summary>
        /// Plain ulong rather than nullable, because the field is required. It has no unset state
        /// and no ShouldSerialize/Reset pair.
        /// </summary>
        private ulong _interaction;
        private ulong? __pbn__target_id;
        private uint? __pbn__source;
        private uint? __pbn__priority;
        private uint? __pbn__target_part_group_index;
        private ulong? __pbn__start_time;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// IsRequired makes protobuf-net always write this field, including when the value is 0.
        /// </summary>
        [ProtoMember(1, DataFormat = DataFormat.FixedSize, IsRequired = true)]
        public ulong interaction
        {
            get => _interaction;
            set
            {
                // Compares the field directly. There is no hidden default, so any different value,
                // including 0, is stored and flagged.
                if (_interaction == value)
                    return;
                
                _interaction = value; 
                IsChanged = true;
                OnPropertyChanged("interaction");
            } 
        }

        /// <summary>
        /// Fixed64, like interaction. The remaining numeric members of this class are varints.
        /// </summary>
        [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
        public ulong target_id
        {
            get => __pbn__target_id.GetValueOrDefault();
            set
            {
                if (target_id == value)
                    return;
                __pbn__target_id = value;
                IsChanged = true;
                OnPropertyChanged("target_id");
            }
        }
        public bool ShouldSerializetarget_id() => __pbn__target_id.HasValue;
        public void Resettarget_id() => __pbn__target_id = null;

        /// <summary>
        /// source, priority and target_part_group_index are uint varints. Each reads 0 until set
        /// and is omitted while unset.
        /// </summary>
        [ProtoMember(3)]
        public uint source
        {
            get => __pbn__source.GetValueOrDefault();
            set
            {
                if (source == value)
                    return;
                __pbn__source = value;
                IsChanged = true;
                OnPropertyChanged("source");
            }
        }
        public bool ShouldSerializesource() => __pbn__source.HasValue;
        public void Resetsource() => __pbn__source = null;

        [ProtoMember(4)]
        public uint priority
        {
            get => __pbn__priority.GetValueOrDefault();
            set
            {
                if (priority == value)
                    return;
                __pbn__priority = value;
                IsChanged = true;
                OnPropertyChanged("priority");
            }
        }
        public bool ShouldSerializepriority() => __pbn__priority.HasValue;
        public void Resetpriority() => __pbn__priority = null;

        [ProtoMember(5)]
        public uint target_part_group_index
        {
            get => __pbn__target_part_group_index.GetValueOrDefault();
            set
            {
                if (target_part_group_index == value)
                    return;
                __pbn__target_part_group_index = value;
                IsChanged = true;
                OnPropertyChanged("target_part_group_index");
            }
        }
        public bool ShouldSerializetarget_part_group_index() => __pbn__target_part_group_index.HasValue;
        public void Resettarget_part_group_index() => __pbn__target_part_group_index = null;

        /// <summary>
        /// Unlike interaction and target_id, start_time has no FixedSize, so it is written as a
        /// varint.
        /// </summary>
        [ProtoMember(6)]
        public ulong start_time
        {
            get => __pbn__start_time.GetValueOrDefault();
            set
            {
                if (start_time == value)
                    return;
                __pbn__start_time = value;
                IsChanged = true;
                OnPropertyChanged("start_time");
            }
        }
        public bool ShouldSerializestart_time() => __pbn__start_time.HasValue;
        public void Resetstart_time() => __pbn__start_time = null;
    }


    /// <summary>
    /// Transition message: an optional nested InteractionSaveData under tag 1 and four optional
    /// fixed64 values under tags 2 to 5.
    /// </summary>
    [ProtoContract]
    public class TransitioningInteraction : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__posture_aspect_body;
        private ulong? __pbn__posture_carry_left;
        private ulong? __pbn__posture_carry_right;
        private ulong? __pbn__posture_carry_back;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// When null, protobuf-net writes nothing for tag 1. A non-null value is written as a
        /// nested message carrying its own required interaction field.
        /// </summary>
        private InteractionSaveData _BaseInteractionData;
        [ProtoMember(1)]
        public InteractionSaveData base_interaction_data
        {
            get => _BaseInteractionData;
            set
            {
                if (Equals(_BaseInteractionData, value))
                    return;
                _BaseInteractionData = value;
                IsChanged = true;
                OnPropertyChanged("base_interaction_data");
            }
        }

        /// <summary>
        /// The four ulong members share one pattern: fixed64, read as 0 when unset, written only
        /// after a differing value has been stored.
        /// </summary>
        [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
        public ulong posture_aspect_body
        {
            get => __pbn__posture_aspect_body.GetValueOrDefault();
            set
            {
                if (posture_aspect_body == value)
                    return;
                __pbn__posture_aspect_body = value;
                IsChanged = true;
                OnPropertyChanged("posture_aspect_body");
            }
        }
        public bool ShouldSerializeposture_aspect_body() => __pbn__posture_aspect_body.HasValue;
        public void Resetposture_aspect_body() => __pbn__posture_aspect_body = null;

        [ProtoMember(3, DataFormat = DataFormat.FixedSize)]
        public ulong posture_carry_left
        {
            get => __pbn__posture_carry_left.GetValueOrDefault();
            set
            {
                if (posture_carry_left == value)
                    return;
                __pbn__posture_carry_left = value;
                IsChanged = true;
                OnPropertyChanged("posture_carry_left");
            }
        }
        public bool ShouldSerializeposture_carry_left() => __pbn__posture_carry_left.HasValue;
        public void Resetposture_carry_left() => __pbn__posture_carry_left = null;

        [ProtoMember(4, DataFormat = DataFormat.FixedSize)]
        public ulong posture_carry_right
        {
            get => __pbn__posture_carry_right.GetValueOrDefault();
            set
            {
                if (posture_carry_right == value)
                    return;
                __pbn__posture_carry_right = value;
                IsChanged = true;
                OnPropertyChanged("posture_carry_right");
            }
        }
        public bool ShouldSerializeposture_carry_right() => __pbn__posture_carry_right.HasValue;
        public void Resetposture_carry_right() => __pbn__posture_carry_right = null;

        [ProtoMember(5, DataFormat = DataFormat.FixedSize)]
        public ulong posture_carry_back
        {
            get => __pbn__posture_carry_back.GetValueOrDefault();
            set
            {
                if (posture_carry_back == value)
                    return;
                __pbn__posture_carry_back = value;
                IsChanged = true;
                OnPropertyChanged("posture_carry_back");
            }
        }
        public bool ShouldSerializeposture_carry_back() => __pbn__posture_carry_back.HasValue;
        public void Resetposture_carry_back() => __pbn__posture_carry_back = null;
    }

    /// <summary>
    /// Interaction state message: the current interaction list, one transitioning interaction, and
    /// a queued list.
    /// </summary>
    [ProtoContract]
    public class SuperInteractionSaveState : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// interactions and queued_interactions hold the same element type and are told apart only
        /// by tags 1 and 3. Swapping the tags would swap the lists in saved data.
        /// </summary>
        private readonly List<InteractionSaveData> _Interactions = new List<InteractionSaveData>();
        [ProtoMember(1)]
        public List<InteractionSaveData> interactions => _Interactions;

        /// <summary>
        /// May stay null, in which case tag 2 is omitted.
        /// </summary>
        private TransitioningInteraction _TransitioningInteraction;
        [ProtoMember(2)]
        public TransitioningInteraction transitioning_interaction
        {
            get => _TransitioningInteraction;
            set
            {
                if (Equals(_TransitioningInteraction, value))
                    return;
                _TransitioningInteraction = value;
                IsChanged = true;
                OnPropertyChanged("transitioning_interaction");
            }
        }

        private readonly List<InteractionSaveData> _QueuedInteractions = new List<InteractionSaveData>();
        /// <summary>
        /// Also filled in place on read. Its contents change without any setter running.
        /// </summary>
        [ProtoMember(3)]
        public List<InteractionSaveData> queued_interactions => _QueuedInteractions;
    }


    /// <summary>
    /// Location message: seven float components under tags 1 to 7, an int level, and a surface_id
    /// whose unset value is 1.
    /// </summary>
    [ProtoContract]
    public class WorldLocation : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private float? __pbn__x;
        private float? __pbn__y;
        private float? __pbn__z;
        private float? __pbn__rot_x;
        private float? __pbn__rot_y;
        private float? __pbn__rot_z;
        private float? __pbn__rot_w;
        private int? __pbn__level;
        private uint? __pbn__surface_id;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// protobuf floats are always four fixed bytes, so these members take no DataFormat.
        /// </summary>
        [ProtoMember(1)]
        public float x
        {
            get => __pbn__x.GetValueOrDefault();
            set
            {
                // Float equality: NaN never equals itself, so assigning NaN always stores and
                // flags a change. -0f equals 0f, so assigning -0f to an unset coordinate is a
                // no-op.
                if (x == value)
                    return;
                __pbn__x = value;
                IsChanged = true;
                OnPropertyChanged("x");
            }
        }
        public bool ShouldSerializex() => __pbn__x.HasValue;
        public void Resetx() => __pbn__x = null;

        [ProtoMember(2)]
        public float y
        {
            get => __pbn__y.GetValueOrDefault();
            set
            {
                if (y == value)
                    return;
                __pbn__y = value;
                IsChanged = true;
                OnPropertyChanged("y");
            }
        }
        public bool ShouldSerializey() => __pbn__y.HasValue;
        public void Resety() => __pbn__y = null;

        [ProtoMember(3)]
        public float z
        {
            get => __pbn__z.GetValueOrDefault();
            set
            {
                if (z == value)
                    return;
                __pbn__z = value;
                IsChanged = true;
                OnPropertyChanged("z");
            }
        }
        public bool ShouldSerializez() => __pbn__z.HasValue;
        public void Resetz() => __pbn__z = null;

        [ProtoMember(4)]
        public float rot_x
        {
            get => __pbn__rot_x.GetValueOrDefault();
            set
            {
                if (rot_x == value)
                    return;
                __pbn__rot_x = value;
                IsChanged = true;
                OnPropertyChanged("rot_x");
            }
        }
        public bool ShouldSerializerot_x() => __pbn__rot_x.HasValue;
        public void Resetrot_x() => __pbn__rot_x = null;

        [ProtoMember(5)]
        public float rot_y
        {
            get => __pbn__rot_y.GetValueOrDefault();
            set
            {
                if (rot_y == value)
                    return;
                __pbn__rot_y = value;
                IsChanged = true;
                OnPropertyChanged("rot_y");
            }
        }
        public bool ShouldSerializerot_y() => __pbn__rot_y.HasValue;
        public void Resetrot_y() => __pbn__rot_y = null;

        [ProtoMember(6)]
        public float rot_z
        {
            get => __pbn__rot_z.GetValueOrDefault();
            set
            {
                if (rot_z == value)
                    return;
                __pbn__rot_z = value;
                IsChanged = true;
                OnPropertyChanged("rot_z");
            }
        }
        public bool ShouldSerializerot_z() => __pbn__rot_z.HasValue;
        public void Resetrot_z() => __pbn__rot_z = null;

        [ProtoMember(7)]
        public float rot_w
        {
            get => __pbn__rot_w.GetValueOrDefault();
            set
            {
                if (rot_w == value)
                    return;
                __pbn__rot_w = value;
                IsChanged = true;
                OnPropertyChanged("rot_w");
            }
        }
        public bool ShouldSerializerot_w() => __pbn__rot_w.HasValue;
        public void Resetrot_w() => __pbn__rot_w = null;

        /// <summary>
        /// int is a plain varint here. A negative level such as -1 takes 10 bytes on the wire,
        /// while small positive levels take one.
        /// </summary>
        [ProtoMember(8)]
        public int level
        {
            get => __pbn__level.GetValueOrDefault();
            set
            {
                if (level == value)
                    return;
                __pbn__level = value;
                IsChanged = true;
                OnPropertyChanged("level");
            }
        }
        public bool ShouldSerializelevel() => __pbn__level.HasValue;
        public void Resetlevel() => __pbn__level = null;

        /// <summary>
        /// DefaultValue tells protobuf-net the implicit value is 1. It matches the getter's
        /// fallback.
        /// </summary>
        [DefaultValue(1u)]
        [ProtoMember(9)]
        public uint surface_id
        {
            // An unset field reads as 1, not 0. Assigning 1 to an unset field returns early, so it
            // stays omitted and a reader gets 1 again. Assigning 0 stores 0 and writes it.
            get => __pbn__surface_id ?? 1u;
            set
            {
                if (surface_id == value)
                    return;
                __pbn__surface_id = value;
                IsChanged = true;
                OnPropertyChanged("surface_id");
            }
        }
        /// <summary>
        /// After setting 3 and then 1, the getter read 3, so 1 is stored, HasValue is true, and 1
        /// is written explicitly.
        /// </summary>
        public bool ShouldSerializesurface_id() => __pbn__surface_id.HasValue;
        public void Resetsurface_id() => __pbn__surface_id = null;
    }


    /// <summary>
    /// Message with three optional fixed64 time values under tags 1 to 3.
    /// </summary>
    [ProtoContract]
    public class ZoneTimeStamp : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__game_time_expire;
        private ulong? __pbn__time_sim_info_was_saved;
        private ulong? __pbn__time_sim_was_saved;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
        public ulong game_time_expire
        {
            // An unset expiry reads as 0, the same as a stored 0. Use
            // ShouldSerializegame_time_expire to tell whether a value was present.
            get => __pbn__game_time_expire.GetValueOrDefault();
            set
            {
                if (game_time_expire == value)
                    return;
                __pbn__game_time_expire = value;
                IsChanged = true;
                OnPropertyChanged("game_time_expire");
            }
        }
        public bool ShouldSerializegame_time_expire() => __pbn__game_time_expire.HasValue;
        public void Resetgame_time_expire() => __pbn__game_time_expire = null;

        /// <summary>
        /// Same pattern: writing 0 to an unset field is a no-op, while writing 0 over a nonzero
        /// value stores 0 and serializes it.
        /// </summary>
        [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
        public ulong time_sim_info_was_saved
        {
            get => __pbn__time_sim_info_was_saved.GetValueOrDefault();
            set
            {
                if (time_sim_info_was_saved == value)
                    return;
                __pbn__time_sim_info_was_saved = value;
                IsChanged = true;
                OnPropertyChanged("time_sim_info_was_saved");
            }
        }
        public bool ShouldSerializetime_sim_info_was_saved() => __pbn__time_sim_info_was_saved.HasValue;
        public void Resettime_sim_info_was_saved() => __pbn__time_sim_info_was_saved = null;

        [ProtoMember(3, DataFormat = DataFormat.FixedSize)]
        public ulong time_sim_was_saved
        {
            // Setting a different value stores it, sets IsChanged and notifies under this
            // property's name. Reset undoes the stored value without either effect.
            get => __pbn__time_sim_was_saved.GetValueOrDefault();
            set
            {
                if (time_sim_was_saved == value)
                    return;
                __pbn__time_sim_was_saved = value;
                IsChanged = true;
                OnPropertyChanged("time_sim_was_saved");
            }
        }
        public bool ShouldSerializetime_sim_was_saved() => __pbn__time_sim_was_saved.HasValue;
        public void Resettime_sim_was_saved() => __pbn__time_sim_was_saved = null;
    }
}
