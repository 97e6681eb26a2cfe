/*
 * Camera shake parameters sent as a protobuf message and bound as a view model. Duration is
 * required and always written; frequency, amplitude, octaves and fade multiplier are optional,
 * each backed by a nullable field that protobuf-net checks through its ShouldSerialize method
 * before writing. Every setter ignores an unchanged value and otherwise marks the object changed
 * and notifies.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ProtoBuf;
using System.Windows;
using ProtoBuf.Meta;
using System.IO.Compression;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
    public class InitCameraShake : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// IsRequired makes protobuf-net write duration even when it is 0, so it has a plain float
        /// field with no ShouldSerialize or Reset pair.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public float duration
        {
            get => _duration;
            set
            {
                // Float equality: NaN never equals itself, so assigning NaN counts as a change
                // every time, while 0 and -0 compare equal and are ignored.
                if (_duration == value)
                    return;
                _duration = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        private float _duration;

        [global::ProtoBuf.ProtoMember(2)]
        public float frequency
        {
            get => __pbn__frequency.GetValueOrDefault();
            set
            {
                // Unset reads as 0, so setting 0 on a fresh message returns early and frequency is
                // still omitted from the wire.
                if (frequency == value)
                    return;
                __pbn__frequency = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializefrequency() => __pbn__frequency != null;
        /// <summary>
        /// Returns frequency to unset, so it is omitted on the next write; IsChanged and the
        /// notification are left alone.
        /// </summary>
        public void Resetfrequency() => __pbn__frequency = null;
        private float? __pbn__frequency;

        [global::ProtoBuf.ProtoMember(3)]
        public float amplitude
        {
            get => __pbn__amplitude.GetValueOrDefault();
            set
            {
                if (amplitude == value)
                    return;
                __pbn__amplitude = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeamplitude() => __pbn__amplitude != null;
        public void Resetamplitude() => __pbn__amplitude = null;
        private float? __pbn__amplitude;

        [global::ProtoBuf.ProtoMember(4)]
        public uint octaves
        {
            get => __pbn__octaves.GetValueOrDefault();
            set
            {
                if (octaves == value)
                    return;
                __pbn__octaves = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeoctaves() => __pbn__octaves != null;
        public void Resetoctaves() => __pbn__octaves = null;
        private uint? __pbn__octaves;

        [global::ProtoBuf.ProtoMember(5)]
        public float fade_multiplier
        {
            get => __pbn__fade_multiplier.GetValueOrDefault();
            set
            {
                if (fade_multiplier == value)
                    return;
                __pbn__fade_multiplier = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializefade_multiplier() => __pbn__fade_multiplier != null;
        public void Resetfade_multiplier() => __pbn__fade_multiplier = null;
        private float? __pbn__fade_multiplier;
    }
}
