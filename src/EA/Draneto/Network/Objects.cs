/*
 * Declares protobuf-net message contracts that double as bindable view models. Each property
 * setter first compares the incoming value with the current one and returns early on a match.
 * Otherwise it stores the value, sets IsChanged and raises a property-changed notification, so
 * repeated identical assignments produce no events. Required members use plain backing fields.
 * Optional members use nullable backing fields plus ShouldSerialize/Reset pairs that protobuf-net
 * consults, so an optional field is written only once it has been given a value. Every class also
 * holds an extension object for fields the contract does not declare.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using SolneNia.ViewModels;
using EA.Draneto.Persistence;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class SetLightColor : ViewModelBase, IExtensible
    {
        /// <summary>
        /// Holder for fields read from the wire that have no matching ProtoMember; it stays null
        /// until protobuf-net asks for it with createIfMissing set.
        /// </summary>
        private IExtension _extensionData;
        private Vector3 _color;
        /// <summary>
        /// Explicit IExtensible implementation delegating to protobuf-net's helper, which allocates
        /// _extensionData on first demand and reuses it afterwards, so unknown fields survive a
        /// read-then-write round trip.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref _extensionData, createIfMissing);
        [ProtoMember(1)]
        public Vector3 color
        {
            get => _color;
            // The static Equals call handles null on either side; when it reports a match the
            // setter exits before touching IsChanged, so reassigning an equal colour raises no
            // notification.
            set { if (Equals(_color, value)) return; _color = value; IsChanged = true; OnPropertyChanged(nameof(color)); }
        }
    }

    [ProtoContract]
    public class SetHauntedLight : ViewModelBase, IExtensible
    {
        private IExtension _extensionData;
        private bool _start;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref _extensionData, createIfMissing);
        /// <summary>
        /// IsRequired makes protobuf-net write this field even when it holds false, so the encoded
        /// message always carries an explicit value for it.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public bool start
        {
            get => _start;
            set { if (_start == value) return; _start = value; IsChanged = true; OnPropertyChanged(nameof(start)); }
        }
    }

    [ProtoContract]
    public class SetCensorState : ViewModelBase, IExtensible
    {
        private IExtension _extensionData;
        private uint _censor_state;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref _extensionData, createIfMissing);
        [ProtoMember(1, IsRequired = true)]
        public uint censor_state
        {
            get => _censor_state;
            set { if (_censor_state == value) return; _censor_state = value; IsChanged = true; OnPropertyChanged(nameof(censor_state)); }
        }
    }

    [ProtoContract]
    public class FadeOpacity : ViewModelBase, IExtensible
    {
        private IExtension _extensionData;
        private float _duration;
        private float _target_value;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref _extensionData, createIfMissing);
        [ProtoMember(1, IsRequired = true)]
        public float duration
        {
            get => _duration;
            // Float comparison uses ==, so 0.0f and -0.0f count as equal and swapping one for the
            // other is ignored, while NaN never equals itself and every NaN assignment counts as a
            // change.
            set { if (_duration == value) return; _duration = value; IsChanged = true; OnPropertyChanged(nameof(duration)); }
        }
        [ProtoMember(2, IsRequired = true)]
        public float target_value
        {
            get => _target_value;
            set { if (_target_value == value) return; _target_value = value; IsChanged = true; OnPropertyChanged(nameof(target_value)); }
        }
    }

    [ProtoContract]
    public class SetStandInModel : ViewModelBase, IExtensible
    {
        private IExtension _extensionData;
        private ResourceKey _model_key;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref _extensionData, createIfMissing);
        [ProtoMember(1, IsRequired = true)]
        public ResourceKey model_key
        {
            get => _model_key;
            set { if (Equals(_model_key, value)) return; _model_key = value; IsChanged = true; OnPropertyChanged(nameof(model_key)); }
        }
    }

    [ProtoContract]
    public class FadeFadeablePartOpacity : ViewModelBase, IExtensible
    {
        private IExtension _extensionData;
        private float _duration;
        private float _target_value;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref _extensionData, createIfMissing);
        [ProtoMember(1, IsRequired = true)]
        public float duration
        {
            get => _duration;
            // Same duration/target pair as FadeOpacity with the same field numbers and types, so
            // the two messages share a wire layout and differ only by type.
            set { if (_duration == value) return; _duration = value; IsChanged = true; OnPropertyChanged(nameof(duration)); }
        }
        [ProtoMember(2, IsRequired = true)]
        public float target_value
        {
            get => _target_value;
            set { if (_target_value == value) return; _target_value = value; IsChanged = true; OnPropertyChanged(nameof(target_value)); }
        }
    }

    [ProtoContract]
    public class SetObjectDefStateIndex : ViewModelBase, IExtensible
    {
        private IExtension _extensionData;
        private uint _object_def_state_index;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref _extensionData, createIfMissing);
        [ProtoMember(1, IsRequired = true)]
        public uint object_def_state_index
        {
            get => _object_def_state_index;
            set { if (_object_def_state_index == value) return; _object_def_state_index = value; IsChanged = true; OnPropertyChanged(nameof(object_def_state_index)); }
        }
    }

    [ProtoContract]
    public class SetMoney : ViewModelBase, IExtensible
    {
        private IExtension _extensionData;
        private uint _money;
        /// <summary>
        /// Nullable backing fields record whether reason and vfx_amount were ever assigned; the
        /// public properties hide this by returning 0 when unset.
        /// </summary>
        private uint? _reason;
        private int? _vfx_amount;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref _extensionData, createIfMissing);
        [ProtoMember(1, IsRequired = true)]
        public uint money
        {
            get => _money;
            set { if (_money == value) return; _money = value; IsChanged = true; OnPropertyChanged(nameof(money)); }
        }
        [ProtoMember(2, IsRequired = false)]
        public uint reason
        {
            get => _reason.GetValueOrDefault();
            // The guard compares against the getter, not the backing field. On a fresh object,
            // assigning 0 hits the early return: reason reads 0, 0 == 0, _reason stays null and
            // field 2 is still omitted. Assigning 5 and then 0 does store 0, and that 0 is then
            // serialised.
            set { if (reason == value) return; _reason = value; IsChanged = true; OnPropertyChanged(nameof(reason)); }
        }
        /// <summary>
        /// protobuf-net calls this by name before writing field 2, so the field is emitted only
        /// while _reason holds a value.
        /// </summary>
        public bool ShouldSerializereason() => _reason != null;
        /// <summary>
        /// Returns the member to the unset state by writing the field directly, bypassing the
        /// setter, so neither IsChanged nor PropertyChanged is touched.
        /// </summary>
        public void Resetreason() => _reason = null;
        [ProtoMember(3, IsRequired = false)]
        public int vfx_amount
        {
            get => _vfx_amount.GetValueOrDefault();
            // Signed, unlike money and reason, so negative amounts can be carried; the same
            // compare-against-getter rule means an initial assignment of 0 leaves it unset.
            set { if (vfx_amount == value) return; _vfx_amount = value; IsChanged = true; OnPropertyChanged(nameof(vfx_amount)); }
        }
        public bool ShouldSerializevfx_amount() => _vfx_amount != null;
        public void Resetvfx_amount() => _vfx_amount = null;
    }

    [ProtoContract]
    public class InitializeCollection : ViewModelBase, IExtensible
    {
        private IExtension _extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref _extensionData, createIfMissing);
        /// <summary>
        /// Get-only and created with the object, so protobuf-net fills it in place and callers
        /// never see null. Adding or removing entries does not set IsChanged or raise
        /// PropertyChanged.
        /// </summary>
        [ProtoMember(1)]
        public List<CollectionData> household_collections { get; } = new List<CollectionData>();
    }

    [ProtoContract]
    public class SetPainting : ViewModelBase, IExtensible
    {
        private IExtension _extensionData;
        private ulong _painting;
        private uint _reveal_level;
        /// <summary>
        /// Five optional members follow, each with a nullable field and ShouldSerialize/Reset
        /// methods named after the property, the naming protobuf-net looks for.
        /// </summary>
        private bool? _use_overlay;
        private uint? _effect;
        private ulong? _stage_texture_id;
        private ulong? _overlay_texture_id;
        private ulong? _reveal_texture_id;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref _extensionData, createIfMissing);
        [ProtoMember(1, IsRequired = true)]
        public ulong painting
        {
            get => _painting;
            set { if (_painting == value) return; _painting = value; IsChanged = true; OnPropertyChanged(nameof(painting)); }
        }
        [ProtoMember(2, IsRequired = true)]
        public uint reveal_level
        {
            get => _reveal_level;
            set { if (_reveal_level == value) return; _reveal_level = value; IsChanged = true; OnPropertyChanged(nameof(reveal_level)); }
        }
        /// <summary>
        /// DefaultValue(false) matches what the getter returns when _use_overlay is null, so the
        /// attribute and the property agree on the unset value.
        /// </summary>
        [ProtoMember(3, IsRequired = false), DefaultValue(false)]
        public bool use_overlay
        {
            get => _use_overlay.GetValueOrDefault();
            set { if (use_overlay == value) return; _use_overlay = value; IsChanged = true; OnPropertyChanged(nameof(use_overlay)); }
        }
        public bool ShouldSerializeuse_overlay() => _use_overlay != null;
        public void Resetuse_overlay() => _use_overlay = null;
        [ProtoMember(4, IsRequired = false), DefaultValue(uint.MaxValue)]
        public uint effect
        {
            // The unset value is uint.MaxValue rather than 0, via the null-coalescing operator,
            // mirroring the DefaultValue attribute. Assigning uint.MaxValue to a fresh object is
            // therefore ignored by the setter's guard, while assigning 0 is stored and serialised.
            get => _effect ?? uint.MaxValue;
            set { if (effect == value) return; _effect = value; IsChanged = true; OnPropertyChanged(nameof(effect)); }
        }
        public bool ShouldSerializeeffect() => _effect != null;
        public void Reseteffect() => _effect = null;
        [ProtoMember(5, IsRequired = false)]
        public ulong stage_texture_id
        {
            get => _stage_texture_id.GetValueOrDefault();
            set { if (stage_texture_id == value) return; _stage_texture_id = value; IsChanged = true; OnPropertyChanged(nameof(stage_texture_id)); }
        }
        public bool ShouldSerializestage_texture_id() => _stage_texture_id != null;
        public void Resetstage_texture_id() => _stage_texture_id = null;
        /// <summary>
        /// The three texture ids are independent optional fields; any subset may be present on the
        /// wire, and an absent one reads as 0.
        /// </summary>
        [ProtoMember(6, IsRequired = false)]
        public ulong overlay_texture_id
        {
            get => _overlay_texture_id.GetValueOrDefault();
            set { if (overlay_texture_id == value) return; _overlay_texture_id = value; IsChanged = true; OnPropertyChanged(nameof(overlay_texture_id)); }
        }
        public bool ShouldSerializeoverlay_texture_id() => _overlay_texture_id != null;
        public void Resetoverlay_texture_id() => _overlay_texture_id = null;
        [ProtoMember(7, IsRequired = false)]
        public ulong reveal_texture_id
        {
            get => _reveal_texture_id.GetValueOrDefault();
            set { if (reveal_texture_id == value) return; _reveal_texture_id = value; IsChanged = true; OnPropertyChanged(nameof(reveal_texture_id)); }
        }
        public bool ShouldSerializereveal_texture_id() => _reveal_texture_id != null;
        public void Resetreveal_texture_id() => _reveal_texture_id = null;
    }

    [ProtoContract]
    public class SetPuzzle : ViewModelBase, IExtensible
    {
        private IExtension _extensionData;
        private ulong _puzzle;
        private uint _reveal_level;
        private uint? _effect;
        /// <summary>
        /// Similar to SetPainting but without an overlay flag, and the field numbers differ (effect
        /// is 3 here, 4 there), so the two messages are not wire-compatible.
        /// </summary>
        private ulong? _overlay_texture_id;
        private ulong? _reveal_texture_id_A;
        private ulong? _reveal_texture_id_B;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref _extensionData, createIfMissing);
        [ProtoMember(1, IsRequired = true)]
        public ulong puzzle
        {
            get => _puzzle;
            set { if (_puzzle == value) return; _puzzle = value; IsChanged = true; OnPropertyChanged(nameof(puzzle)); }
        }
        [ProtoMember(2, IsRequired = true)]
        public uint reveal_level
        {
            get => _reveal_level;
            set { if (_reveal_level == value) return; _reveal_level = value; IsChanged = true; OnPropertyChanged(nameof(reveal_level)); }
        }
        [ProtoMember(3, IsRequired = false), DefaultValue(uint.MaxValue)]
        public uint effect
        {
            get => _effect ?? uint.MaxValue;
            set { if (effect == value) return; _effect = value; IsChanged = true; OnPropertyChanged(nameof(effect)); }
        }
        public bool ShouldSerializeeffect() => _effect != null;
        public void Reseteffect() => _effect = null;
        [ProtoMember(4, IsRequired = false)]
        public ulong overlay_texture_id
        {
            get => _overlay_texture_id.GetValueOrDefault();
            set { if (overlay_texture_id == value) return; _overlay_texture_id = value; IsChanged = true; OnPropertyChanged(nameof(overlay_texture_id)); }
        }
        public bool ShouldSerializeoverlay_texture_id() => _overlay_texture_id != null;
        public void Resetoverlay_texture_id() => _overlay_texture_id = null;
        [ProtoMember(5, IsRequired = false)]
        public ulong reveal_texture_id_A
        {
            get => _reveal_texture_id_A.GetValueOrDefault();
            set { if (reveal_texture_id_A == value) return; _reveal_texture_id_A = value; IsChanged = true; OnPropertyChanged(nameof(reveal_texture_id_A)); }
        }
        public bool ShouldSerializereveal_texture_id_A() => _reveal_texture_id_A != null;
        public void Resetreveal_texture_id_A() => _reveal_texture_id_A = null;
        [ProtoMember(6, IsRequired = false)]
        public ulong reveal_texture_id_B
        {
            get => _reveal_texture_id_B.GetValueOrDefault();
            set { if (reveal_texture_id_B == value) return; _reveal_texture_id_B = value; IsChanged = true; OnPropertyChanged(nameof(reveal_texture_id_B)); }
        }
        public bool ShouldSerializereveal_texture_id_B() => _reveal_texture_id_B != null;
        public void Resetreveal_texture_id_B() => _reveal_texture_id_B = null;
    }
}
