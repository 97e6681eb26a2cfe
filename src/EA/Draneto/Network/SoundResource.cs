/*
 * A protobuf-net message holding two resource keys, a sound and a music track snippet, with
 * view-model change tracking.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class SoundResource : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ResourceKey _sound;
        private ResourceKey _musicTrackSnippet;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public ResourceKey sound { get => _sound; set { if (object.Equals(_sound, value)) return; _sound = value; IsChanged = true; OnPropertyChanged(); } }
        [ProtoMember(2)]
        public ResourceKey music_track_snippet { get => _musicTrackSnippet; set { if (object.Equals(_musicTrackSnippet, value)) return; _musicTrackSnippet = value; IsChanged = true; OnPropertyChanged(); } }
    }
}
