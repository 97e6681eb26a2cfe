/*
 * A linked resource holding a version number and a list of BonePose entries. It is stored as the
 * version, an entry count and then each entry in order. ReadData replaces the whole list, and
 * WriteData writes it back in the same layout.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.Collections.ObjectModel;
using System.IO;

namespace SolneNia.Data.IO.Animation
{
    public class BonePoseResource : LinkedResource, IVersionResource
    {
        private uint version;
        private ObservableCollection<BonePose> deltas;

        public static uint Type = 0x0355E0A6;

        public BonePoseResource(IResourceKey key) : base(key)
        {
            Deltas = new ObservableCollection<BonePose>();
        }

        public BonePoseResource() : this(new ResourceKey(0))
        {
        }

        public uint Version
        {
            get { return version; }
            set
            {
                if (version == value) { return; }
                version = value;
                IsChanged = true;
                OnPropertyChanged("Version");
            }
        }

        public ObservableCollection<BonePose> Deltas
        {
            get { return deltas; }
            set
            {
                if (object.Equals(deltas, value)) { return; }
                deltas = value;
                IsChanged = true;
                OnPropertyChanged("Deltas");
            }
        }

        public override void ReadData(Stream stream, IReferenceList references)
        {
            BinaryStreamWrapper br = new BinaryStreamWrapper(stream);
            Version = br.ReadUInt32();
            // Version is set before CheckVersion runs, so the check sees the value just read from
            // the stream.
            this.CheckVersion(1, 0);
            int count = br.ReadInt32();

            // Clearing first lets a second read replace the entries instead of appending; a count
            // of zero or less leaves the list empty.
            Deltas.Clear();
            for (int i = 0; i < count; i++)
            {
                BonePose entry = new BonePose();
                entry.Read(stream);
                Deltas.Add(entry);
            }
        }

        protected override string Tag => "";

        public override void WriteData(Stream stream, IReferenceList references)
        {
            BinaryStreamWrapper bw = new BinaryStreamWrapper(stream);
            bw.Write(Version);
            // The count is written as a signed 32-bit integer, matching the ReadInt32 in ReadData.
            bw.Write(Deltas.Count);
            foreach (var entry in Deltas)
            {
                entry.Write(stream);
            }
        }
    }
}
