/*
 * Carries one record of six required values, keyed by plex_id, as a protobuf-net message that is
 * also a view model. Each setter skips an equal value. Otherwise it stores the value, sets the
 * inherited IsChanged flag and raises OnPropertyChanged with the member name.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract()]
    public class PlexRatingMessage : ViewModelBase, ProtoBuf.IExtensible
    {
        /// <summary>
        /// All six tags are required, so protobuf-net writes each one even when it holds zero.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public uint plex_id {
            get { return _plex_id; }
            set {
                if (_plex_id == value) return;
                _plex_id = value;
                IsChanged = true;
                OnPropertyChanged("plex_id");
            }
        }

        /// <summary>
        /// The three ratings are signed ints while the two counts below are uints, so only the
        /// ratings can hold negative values.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public int size_rating {
            get { return _size_rating; }
            set { if (_size_rating == value) return; _size_rating = value; IsChanged = true; OnPropertyChanged("size_rating"); }
        }
        [ProtoMember(3, IsRequired = true)]
        public int amenity_rating {
            get { return _amenity_rating; }
            set { if (_amenity_rating == value) return; _amenity_rating = value; IsChanged = true; OnPropertyChanged("amenity_rating"); }
        }
        [ProtoMember(4, IsRequired = true)]
        public int environment_rating {
            get { return _environment_rating; }
            set { if (_environment_rating == value) return; _environment_rating = value; IsChanged = true; OnPropertyChanged("environment_rating"); }
        }

        [ProtoMember(5, IsRequired = true)]
        public uint real_bed_count {
            get { return _real_bed_count; }
            set { if (_real_bed_count == value) return; _real_bed_count = value; IsChanged = true; OnPropertyChanged("real_bed_count"); }
        }

        [ProtoMember(6, IsRequired = true)]
        public uint real_toilet_count {
            get { return _real_toilet_count; }
            set { if (_real_toilet_count == value) return; _real_toilet_count = value; IsChanged = true; OnPropertyChanged("real_toilet_count"); }
        }
        /// <summary>
        /// Keeps wire fields that match no tag so a round trip through this type does not drop
        /// them.
        /// </summary>
        private ProtoBuf.IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        private uint _plex_id;
        private int _size_rating;
        private int _amenity_rating;
        private int _environment_rating;
        private uint _real_bed_count;
        private uint _real_toilet_count;
    }
}
