using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    /// <summary>
    /// One rating entry for a unit in a shared building. All six fields are required, so each one
    /// is always written, zeros included.
    /// </summary>
    [ProtoContract()]
    public class PlexRatingMessage : ViewModelBase, ProtoBuf.IExtensible
    {
        [ProtoMember(1, IsRequired = true)]
        public uint plex_id {
            get { return cky; }
            set {
                // Equal values return early, so IsChanged and the change notice fire only on a
                // real edit.
                if (cky == value) return;
                cky = value;
                IsChanged = true;
                OnPropertyChanged("plex_id");
            }
        }

        [ProtoMember(2, IsRequired = true)]
        public int size_rating {
            get { return ckz; }
            set { if (ckz == value) return; ckz = value; IsChanged = true; OnPropertyChanged("size_rating"); }
        }
        [ProtoMember(3, IsRequired = true)]
        public int amenity_rating {
            get { return cla; }
            set { if (cla == value) return; cla = value; IsChanged = true; OnPropertyChanged("amenity_rating"); }
        }
        [ProtoMember(4, IsRequired = true)]
        public int environment_rating {
            get { return clb; }
            set { if (clb == value) return; clb = value; IsChanged = true; OnPropertyChanged("environment_rating"); }
        }

        /// <summary>
        /// The bed and toilet counts are unsigned, so they cannot be negative. The three ratings
        /// are signed ints.
        /// </summary>
        [ProtoMember(5, IsRequired = true)]
        public uint real_bed_count {
            get { return clc; }
            set { if (clc == value) return; clc = value; IsChanged = true; OnPropertyChanged("real_bed_count"); }
        }

        [ProtoMember(6, IsRequired = true)]
        public uint real_toilet_count {
            get { return cld; }
            set { if (cld == value) return; cld = value; IsChanged = true; OnPropertyChanged("real_toilet_count"); }
        }
        /// <summary>
        /// Holds fields this class does not declare, so they survive a read and write.
        /// </summary>
        private ProtoBuf.IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        private uint cky;
        private int ckz;
        private int cla;
        private int clb;
        private uint clc;
        private uint cld;
    }
}
