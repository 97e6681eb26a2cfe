/*
 * Holds a versioned reference to a lot footprint: a uint version followed by one resource key,
 * read with ReadTGI and written with WriteTGI in that order.
 */
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO {
    public class LotFootprintReferenceResource : PackedResource, IVersionResource {
        public static uint Type = 0xC0084996;

        uint version;
        ResourceKey lotFootprint;

        /// <summary>
        /// Creates an empty key because Read passes this existing instance to ReadTGI rather than
        /// assigning a new one, so LotFootprint must be non-null before Read.
        /// </summary>
        public LotFootprintReferenceResource(IResourceKey key) : base(key) {
            LotFootprint = new ResourceKey();
        }

        public LotFootprintReferenceResource() : this(new ResourceKey(Type)) { }

        public uint Version {
            get { return version; }
            set {
                if (version == value) return;
                version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        public ResourceKey LotFootprint {
            get { return lotFootprint; }
            set {
                // Goes through object.Equals, so whether two distinct keys count as equal depends
                // on ResourceKey's own Equals.
                if (Equals(lotFootprint, value)) return;
                lotFootprint = value;
                IsChanged = true;
                OnPropertyChanged(nameof(LotFootprint));
            }
        }

        public override void Read(Stream stream) {
            var br = new BinaryStreamWrapper(stream);
            Version = br.ReadUInt32();
            this.CheckVersion(1, 0);
            // Fills the current LotFootprint object in place, so the setter does not run and no
            // change notification is raised for this key.
            br.ReadTGI(LotFootprint);
        }

        public override void Write(Stream stream) {
            var br = new BinaryStreamWrapper(stream);
            br.Write(Version);
            br.WriteTGI(LotFootprint);
        }
    }
}
