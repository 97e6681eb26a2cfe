/*
 * Saves a sound resource and a packed channel value as a protobuf-net message, attached to
 * PersistenceMaster.PersistableData as extension field 21047. Setters skip equal values, and
 * otherwise store them, set IsChanged and raise OnPropertyChanged. channel_values_int lives in a
 * nullable field, so it reads as 0 until assigned and is serialized only after that.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
    [ProtoContract()]
    public class PersistableStoredAudioComponent : ViewModelBase, IExtensible
    {
        private Network.SoundResource __pbn__sound_resource;
        [ProtoBuf.ProtoMember(1)]
        public Network.SoundResource sound_resource
        {
            get { return this.__pbn__sound_resource; }
            // Object.Equals defers to SoundResource's own Equals, so whether a distinct but equal
            // resource counts as unchanged depends on that type.
            set { if (Object.Equals(this.__pbn__sound_resource, value)) return; this.__pbn__sound_resource = value; IsChanged = true; OnPropertyChanged("sound_resource"); }
        }

        private uint? __pbn__channel_values_int;
        [ProtoBuf.ProtoMember(2)]
        public uint channel_values_int
        {
            get { return __pbn__channel_values_int.GetValueOrDefault(); }
            // Assigning 0 while unset is swallowed by the getter-based check, so the field stays
            // out of the output.
            set { if (channel_values_int == value) return; __pbn__channel_values_int = value; IsChanged = true; OnPropertyChanged("channel_values_int"); }
        }
        public bool ShouldSerializechannel_values_int() => __pbn__channel_values_int != null;
        /// <summary>
        /// Clears the value without setting IsChanged or raising a notification.
        /// </summary>
        public void Resetchannel_values_int() => __pbn__channel_values_int = null;

        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        public static class Extensions
        {
            /// <summary>
            /// Returns null when the container is null. Both helpers must use field number 21047.
            /// </summary>
            public static PersistableStoredAudioComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
                => obj == null ? default(PersistableStoredAudioComponent) : ProtoBuf.Extensible.GetValue<PersistableStoredAudioComponent>(obj, 21047);
            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableStoredAudioComponent value)
                => ProtoBuf.Extensible.AppendValue<PersistableStoredAudioComponent>(obj, 21047, value);
        }
    }
}
