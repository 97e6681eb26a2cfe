/*
 * Declares the BuffUpdate protobuf-net message and the MotiveOverlay entries it keeps in a list,
 * exposing most fields as change-tracked view-model properties. Each setter returns early when the
 * new value equals what the getter reports; otherwise it stores the value, sets IsChanged and
 * calls OnPropertyChanged with the property name. Optional scalars live in nullable backing fields
 * whose getters substitute a default while null, and the matching ShouldSerialize methods let
 * protobuf-net write a field only after a value has been stored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
    public class BuffUpdate : ViewModelBase, global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Receives fields whose tags this class does not declare when protobuf-net reads a
        /// message, so they can be written back out; GetExtensionObject creates it only when asked
        /// with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private ulong _buff_id = default;
        /// <summary>
        /// IsRequired makes protobuf-net write buff_id even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        
        public ulong buff_id { get => _buff_id; set { if (_buff_id == value) { return; }; _buff_id = value; IsChanged = true; OnPropertyChanged("buff_id"); } }
        /// <summary>
        /// The setter compares against the getter, which reads 0 while unset, so assigning 0 to a
        /// fresh instance is a no-op: __pbn__sim_id stays null, ShouldSerializesim_id returns false
        /// and nothing is written. Assigning 5 stores it; Resetsim_id later clears it without
        /// setting IsChanged or calling OnPropertyChanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        
        public ulong sim_id
        {
          get { return __pbn__sim_id.GetValueOrDefault(); }
          set { if (sim_id == value) { return; }; __pbn__sim_id = value; IsChanged = true; OnPropertyChanged("sim_id"); }
        }
        public bool ShouldSerializesim_id() => __pbn__sim_id != null;
        public void Resetsim_id() => __pbn__sim_id = null;
        private ulong? __pbn__sim_id;
        private LocalizedString _reason = default;
        /// <summary>
        /// object.Equals treats null over null as unchanged and null against non-null as a change;
        /// otherwise LocalizedString's own Equals decides.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4)]
        
        public LocalizedString reason { get => _reason; set { if (object.Equals(_reason, value)) { return; }; _reason = value; IsChanged = true; OnPropertyChanged("reason"); } }
        [global::ProtoBuf.ProtoMember(5)]
        
        public ulong timeout
        {
          get { return __pbn__timeout.GetValueOrDefault(); }
          set { if (timeout == value) { return; }; __pbn__timeout = value; IsChanged = true; OnPropertyChanged("timeout"); }
        }
        public bool ShouldSerializetimeout() => __pbn__timeout != null;
        public void Resettimeout() => __pbn__timeout = null;
        private ulong? __pbn__timeout;

        [global::ProtoBuf.ProtoMember(6)]
        
        public bool is_mood_buff
        {
          get { return __pbn__is_mood_buff.GetValueOrDefault(); }
          set { if (is_mood_buff == value) { return; }; __pbn__is_mood_buff = value; IsChanged = true; OnPropertyChanged("is_mood_buff"); }
        }
        public bool ShouldSerializeis_mood_buff() => __pbn__is_mood_buff != null;
        public void Resetis_mood_buff() => __pbn__is_mood_buff = null;
        private bool? __pbn__is_mood_buff;

        /// <summary>
        /// The getter's fallback matches the DefaultValue attribute, so assigning
        /// BUFF_PROGRESS_NONE to an unset instance leaves it unset and unwritten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7), global::System.ComponentModel.DefaultValue(BuffProgressArrow.BUFF_PROGRESS_NONE)]
        
        public BuffProgressArrow buff_progress
        {
          get { return __pbn__buff_progress ?? BuffProgressArrow.BUFF_PROGRESS_NONE; }
          set { if (buff_progress == value) { return; }; __pbn__buff_progress = value; IsChanged = true; OnPropertyChanged("buff_progress"); }
        }
        public bool ShouldSerializebuff_progress() => __pbn__buff_progress != null;
        public void Resetbuff_progress() => __pbn__buff_progress = null;
        private BuffProgressArrow? __pbn__buff_progress;

        /// <summary>
        /// FixedSize writes this as a fixed 8-byte value rather than a varint, so every value,
        /// small or large, costs exactly 8 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        
        public ulong commodity_guid
        {
          get { return __pbn__commodity_guid.GetValueOrDefault(); }
          set { if (commodity_guid == value) { return; }; __pbn__commodity_guid = value; IsChanged = true; OnPropertyChanged("commodity_guid"); }
        }
        public bool ShouldSerializecommodity_guid() => __pbn__commodity_guid != null;
        public void Resetcommodity_guid() => __pbn__commodity_guid = null;
        private ulong? __pbn__commodity_guid;

        /// <summary>
        /// Unset reads as 1f, not 0, so assigning 1f to a fresh instance does nothing and the field
        /// is omitted, while 0.5f is stored and written; Resetrate_multiplier brings the getter
        /// back to 1f. NaN never equals itself, so each NaN assignment stores it and calls
        /// OnPropertyChanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9), global::System.ComponentModel.DefaultValue(1f)]
        
        public float rate_multiplier
        {
          get { return __pbn__rate_multiplier ?? 1f; }
          set { if (rate_multiplier == value) { return; }; __pbn__rate_multiplier = value; IsChanged = true; OnPropertyChanged("rate_multiplier"); }
        }
        public bool ShouldSerializerate_multiplier() => __pbn__rate_multiplier != null;
        public void Resetrate_multiplier() => __pbn__rate_multiplier = null;
        private float? __pbn__rate_multiplier;

        [global::ProtoBuf.ProtoMember(10)]
        
        public ulong mood_type_override
        {
          get { return __pbn__mood_type_override.GetValueOrDefault(); }
          set { if (mood_type_override == value) { return; }; __pbn__mood_type_override = value; IsChanged = true; OnPropertyChanged("mood_type_override"); }
        }
        public bool ShouldSerializemood_type_override() => __pbn__mood_type_override != null;
        public void Resetmood_type_override() => __pbn__mood_type_override = null;
        private ulong? __pbn__mood_type_override;

        [global::ProtoBuf.ProtoMember(11)]
        
        public ulong transition_into_buff_id
        {
          get { return __pbn__transition_into_buff_id.GetValueOrDefault(); }
          set { if (transition_into_buff_id == value) { return; }; __pbn__transition_into_buff_id = value; IsChanged = true; OnPropertyChanged("transition_into_buff_id"); }
        }
        public bool ShouldSerializetransition_into_buff_id() => __pbn__transition_into_buff_id != null;
        public void Resettransition_into_buff_id() => __pbn__transition_into_buff_id = null;
        private ulong? __pbn__transition_into_buff_id;

        [global::ProtoBuf.ProtoMember(13)]
        
        public uint update_type
        {
          get { return __pbn__update_type.GetValueOrDefault(); }
          set { if (update_type == value) { return; }; __pbn__update_type = value; IsChanged = true; OnPropertyChanged("update_type"); }
        }
        public bool ShouldSerializeupdate_type() => __pbn__update_type != null;
        public void Resetupdate_type() => __pbn__update_type = null;
        private uint? __pbn__update_type;

        /// <summary>
        /// Falls back to DEFAULT as the attribute states; because C# enums accept any int, a cast
        /// value other than DEFAULT or BURNOUT still passes the setter.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14), global::System.ComponentModel.DefaultValue(BuffDisplayType.DEFAULT)]
        
        public BuffDisplayType display_type
        {
          get { return __pbn__display_type ?? BuffDisplayType.DEFAULT; }
          set { if (display_type == value) { return; }; __pbn__display_type = value; IsChanged = true; OnPropertyChanged("display_type"); }
        }
        public bool ShouldSerializedisplay_type() => __pbn__display_type != null;
        public void Resetdisplay_type() => __pbn__display_type = null;
        private BuffDisplayType? __pbn__display_type;
        private LocalizedString _pack_specific_description = default;
        [global::ProtoBuf.ProtoMember(15)]
        
        public LocalizedString pack_specific_description { get => _pack_specific_description; set { if (object.Equals(_pack_specific_description, value)) { return; }; _pack_specific_description = value; IsChanged = true; OnPropertyChanged("pack_specific_description"); } }
        /// <summary>
        /// Tag numbers, not declaration order, identify fields on the wire, so this list keeps tag
        /// 12 though declared after tag 15. It is created once with no setter, protobuf-net adds
        /// decoded entries into it, and adding or removing entries sets neither IsChanged nor any
        /// notification.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12)]
        
        public List<MotiveOverlay> motive_overlays { get; } = new List<MotiveOverlay>();

        [global::ProtoBuf.ProtoContract()]
        public enum BuffDisplayType
        {
            DEFAULT = 0,
            BURNOUT = 1,
        }
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract()]
    public class MotiveOverlay : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private MotiveOverlayType _overlay_type = default;
        /// <summary>
        /// Required, so every entry in motive_overlays carries overlay_type on the wire even at its
        /// default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        
        public MotiveOverlayType overlay_type { get => _overlay_type; set { if (_overlay_type == value) { return; }; _overlay_type = value; IsChanged = true; OnPropertyChanged("overlay_type"); } }
        /// <summary>
        /// Same fixed 8-byte encoding and null-means-unset behaviour as BuffUpdate.commodity_guid.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        
        public ulong commodity_guid
        {
          get { return __pbn__commodity_guid.GetValueOrDefault(); }
          set { if (commodity_guid == value) { return; }; __pbn__commodity_guid = value; IsChanged = true; OnPropertyChanged("commodity_guid"); }
        }
        public bool ShouldSerializecommodity_guid() => __pbn__commodity_guid != null;
        public void Resetcommodity_guid() => __pbn__commodity_guid = null;
        private ulong? __pbn__commodity_guid;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
