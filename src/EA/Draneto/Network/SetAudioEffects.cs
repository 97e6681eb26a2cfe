/*
 * Defines a protobuf message that holds a list of audio effect entries. Each entry is a nested
 * message with a required key and effect id and an optional track flags value. Every property
 * setter returns early when the value is unchanged. Otherwise it stores the value, sets IsChanged
 * and raises a change notification named after the property. Fields on the wire that the contract
 * does not know are kept in per-instance extension data through GetExtensionObject, so they
 * survive being serialized again.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

[ProtoContract]
public class SetAudioEffects : ViewModelBase, IExtensible
{
    private IExtension __pbn__extensionData;

    /// <summary>
    /// The list is get-only and created up front, so it is never null. During deserialization
    /// protobuf-net adds entries to this same list rather than replacing it, and adding or removing
    /// entries raises no notification here.
    /// </summary>
    [ProtoMember(1)]
    public List<SetAudioEffects.AudioEffect> audio_effects { get; } = new List<SetAudioEffects.AudioEffect>();

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
        Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoContract]
    public class AudioEffect : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong _key;
        private ulong _effect_id;
        /// <summary>
        /// Null means field 3 is absent. The getter then reports 0, and ShouldSerializetrack_flags
        /// writes field 3 only when this holds a value.
        /// </summary>
        private uint? __pbn__track_flags;

        [ProtoMember(1, IsRequired = true)]
        public ulong key
        {
            get { return this._key; }
            set
            {
                if ((long)this._key == (long)value)
                    return;
                this._key = value;
                this.IsChanged = true;
                this.OnPropertyChanged("key");
            }
        }

        [ProtoMember(2, IsRequired = true)]
        public ulong effect_id
        {
            get { return this._effect_id; }
            set
            {
                if ((long)this._effect_id == (long)value)
                    return;
                this._effect_id = value;
                this.IsChanged = true;
                this.OnPropertyChanged("effect_id");
            }
        }

        [ProtoMember(3)]
        public uint track_flags
        {
            get { return this.__pbn__track_flags.GetValueOrDefault(); }
            set
            {
                // The check compares against the getter, so assigning 0 while the field is unset
                // returns here and leaves the field absent and unserialized.
                if ((int)this.track_flags == (int)value)
                    return;
                this.__pbn__track_flags = new uint?(value);
                this.IsChanged = true;
                this.OnPropertyChanged("track_flags");
            }
        }

        public bool ShouldSerializetrack_flags() => this.__pbn__track_flags.HasValue;

        public void Resettrack_flags() => this.__pbn__track_flags = new uint?();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }
}
