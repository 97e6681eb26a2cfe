/*
 * A protobuf-net message that is also a bindable view model. It holds three optional float audio
 * settings, a list of per-channel gameplay values, and a nested message type for each list entry.
 * The optional scalars live in nullable backing fields, so "never set" can be told apart from
 * zero. The getters hide that difference by returning the type default, and the ShouldSerialize
 * methods expose it to the serializer. Each setter that stores a new value sets IsChanged and
 * raises a property-changed notification through the base class.
 */
using ProtoBuf;
using System.Collections.Generic;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class ConfigureAwarenessSourceObject : ViewModelBase, IExtensible
    {
        /// <summary>
        /// Holds fields the serializer does not map to a member, so they are written back out when
        /// the object is serialized again. Extensible.GetExtensionObject creates it lazily when
        /// createIfMissing is true.
        /// </summary>
        private IExtension __pbn__extensionData;
        private float? __pbn__audio_volume_multiplier;
        private float? __pbn__audio_full_volume_radius;
        private float? __pbn__audio_falloff_radius;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(4)]
        public float audio_volume_multiplier { get => __pbn__audio_volume_multiplier.GetValueOrDefault(); set { if (audio_volume_multiplier == value) return; __pbn__audio_volume_multiplier = value; IsChanged = true; OnPropertyChanged(); } }
        public bool ShouldSerializeaudio_volume_multiplier() => __pbn__audio_volume_multiplier != null;
        public void Resetaudio_volume_multiplier() => __pbn__audio_volume_multiplier = null;
        [ProtoMember(5)]
        public float audio_full_volume_radius { get => __pbn__audio_full_volume_radius.GetValueOrDefault(); set { if (audio_full_volume_radius == value) return; __pbn__audio_full_volume_radius = value; IsChanged = true; OnPropertyChanged(); } }
        public bool ShouldSerializeaudio_full_volume_radius() => __pbn__audio_full_volume_radius != null;
        public void Resetaudio_full_volume_radius() => __pbn__audio_full_volume_radius = null;
        [ProtoMember(6)]
        public float audio_falloff_radius { get => __pbn__audio_falloff_radius.GetValueOrDefault(); set { if (audio_falloff_radius == value) return; __pbn__audio_falloff_radius = value; IsChanged = true; OnPropertyChanged(); } }
        public bool ShouldSerializeaudio_falloff_radius() => __pbn__audio_falloff_radius != null;
        public void Resetaudio_falloff_radius() => __pbn__audio_falloff_radius = null;
        [ProtoMember(3)]
        public List<GameplayChannelValue> gameplay_channel_values { get; } = new List<GameplayChannelValue>();

        [ProtoContract]
        public class GameplayChannelValue : ViewModelBase, IExtensible
        {
            private IExtension __pbn__extensionData;
            private AwarenessChannelName _name;
            private float _value;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            /// <summary>
            /// Both members are required plain fields with no unset state, so each is written on
            /// every serialization, even when it is 0.
            /// </summary>
            [ProtoMember(1, IsRequired = true)]
            public AwarenessChannelName name { get => _name; set { if (_name == value) return; _name = value; IsChanged = true; OnPropertyChanged(); } }
            [ProtoMember(2, IsRequired = true)]
            public float value { get => _value; set { if (_value == value) return; _value = value; IsChanged = true; OnPropertyChanged(); } }
        }
    }
}
