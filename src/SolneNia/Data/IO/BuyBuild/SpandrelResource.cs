/*
 * Reads and writes a versioned binary spandrel record holding four lists of model entries, seven
 * model keys, two season fields from version 8, a material variant, a prototype id and swatch
 * colors. The constructor creates every key and list, and Read then refills those same objects:
 * ReadModelList clears and fills each list, and ReadITG fills each key. Read and Write use one
 * field order, with the lists before the seasons and the keys after them, so a change to one needs
 * the same change to the other. AllModels gathers the fixed keys and the keys of all list entries
 * into one distinct sequence.
 */
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SolneNia.Data.IO.BuyBuild
{
    public class SpandrelResource : BuyBuildSwatchVariantResource, IBuyBuildModelResource
    {
        public static uint Type = 0x3F0C529A;

        private uint materialVariant;
        private IResourceKey modelKey7;
        private IResourceKey modelKey6;
        private IResourceKey modelKey5;
        private IResourceKey modelKey4;
        private IResourceKey modelKey3;
        private IResourceKey modelKey2;
        private IResourceKey modelKey1;
        private List<BuildModelEntry> modelList4;
        private List<BuildModelEntry> modelList3;
        private List<BuildModelEntry> modelList2;
        private List<BuildModelEntry> modelList1;
        private ulong seasons1;
        private byte seasons2;

        public override uint MaterialVariant
        {
            get { return materialVariant; }
            set { if (materialVariant == value) return; materialVariant = value; IsChanged = true; OnPropertyChanged(); }
        }

        public IResourceKey ModelKey7
        {
            get { return modelKey7; }
            set { if (Equals(modelKey7, value)) return; modelKey7 = value; IsChanged = true; OnPropertyChanged(); }
        }

        public IResourceKey ModelKey6
        {
            get { return modelKey6; }
            set { if (Equals(modelKey6, value)) return; modelKey6 = value; IsChanged = true; OnPropertyChanged(); }
        }

        public IResourceKey ModelKey5
        {
            get { return modelKey5; }
            set { if (Equals(modelKey5, value)) return; modelKey5 = value; IsChanged = true; OnPropertyChanged(); }
        }

        public IResourceKey ModelKey4
        {
            get { return modelKey4; }
            set { if (Equals(modelKey4, value)) return; modelKey4 = value; IsChanged = true; OnPropertyChanged(); }
        }

        public IResourceKey ModelKey3
        {
            get { return modelKey3; }
            set { if (Equals(modelKey3, value)) return; modelKey3 = value; IsChanged = true; OnPropertyChanged(); }
        }

        public IResourceKey ModelKey2
        {
            get { return modelKey2; }
            set { if (Equals(modelKey2, value)) return; modelKey2 = value; IsChanged = true; OnPropertyChanged(); }
        }

        public IResourceKey ModelKey1
        {
            get { return modelKey1; }
            set { if (Equals(modelKey1, value)) return; modelKey1 = value; IsChanged = true; OnPropertyChanged(); }
        }

        public List<BuildModelEntry> ModelList4
        {
            get { return modelList4; }
            set { if (Equals(modelList4, value)) return; modelList4 = value; IsChanged = true; OnPropertyChanged(); }
        }

        public List<BuildModelEntry> ModelList3
        {
            get { return modelList3; }
            set { if (Equals(modelList3, value)) return; modelList3 = value; IsChanged = true; OnPropertyChanged(); }
        }

        public List<BuildModelEntry> ModelList2
        {
            get { return modelList2; }
            set { if (Equals(modelList2, value)) return; modelList2 = value; IsChanged = true; OnPropertyChanged(); }
        }

        public List<BuildModelEntry> ModelList1
        {
            get { return modelList1; }
            set { if (Equals(modelList1, value)) return; modelList1 = value; IsChanged = true; OnPropertyChanged(); }
        }

        /// <summary>
        /// Each key starts with Model.Type as its type. Because the fields begin null, each setter
        /// call here marks the resource changed.
        /// </summary>
        public SpandrelResource(IResourceKey key)
            : base(key)
        {
            ModelKey1 = new ResourceKey(Model.Type);
            ModelKey2 = new ResourceKey(Model.Type);
            ModelKey3 = new ResourceKey(Model.Type);
            ModelKey4 = new ResourceKey(Model.Type);
            ModelKey5 = new ResourceKey(Model.Type);
            ModelKey6 = new ResourceKey(Model.Type);
            ModelKey7 = new ResourceKey(Model.Type);
            ModelList1 = new List<BuildModelEntry>();
            ModelList2 = new List<BuildModelEntry>();
            ModelList3 = new List<BuildModelEntry>();
            ModelList4 = new List<BuildModelEntry>();
        }

        public SpandrelResource() : this(new ResourceKey(Type)) { }

        /// <summary>
        /// Reads a one-byte count, then that many entries, each reading itself from the base
        /// stream. The list passed in is cleared and refilled rather than replaced, so the list
        /// objects made by the constructor stay in place. A count of 0 leaves the list empty.
        /// </summary>
        private void ReadModelList(BinaryStreamWrapper s, List<BuildModelEntry> l)
        {
            var c = s.ReadByte();
            l.Clear();
            for (int i = 0; i < c; ++i)
            {
                var e = new BuildModelEntry();
                e.Read(s.BaseStream);
                l.Add(e);
            }
        }

        /// <summary>
        /// Writes the count as one byte, so a list of more than 255 entries does not fit this
        /// format. Each entry then writes itself to the base stream.
        /// </summary>
        private void WriteModelList(BinaryStreamWrapper s, List<BuildModelEntry> l)
        {
            s.Write((byte)l.Count);
            foreach (var e in l)
            {
                e.Write(s.BaseStream);
            }
        }

        private void WriteUList(BinaryStreamWrapper s, List<uint> l)
        {
            s.Write((ushort)l.Count);
            foreach (var e in l)
            {
                s.Write(e);
            }
        }

        public override void Read(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);

            Version = s.ReadUInt32();
            // The version is checked against 8 before the rest of the record is read.
            this.CheckVersion(8);

            Common.Read(stream);
            // The four lists come straight after the base block, in order 1 to 4, and Write emits
            // them in the same order.
            ReadModelList(s, ModelList1);
            ReadModelList(s, ModelList2);
            ReadModelList(s, ModelList3);
            ReadModelList(s, ModelList4);
            // The season fields are read only for version 8 and up, and only when the stream still
            // has bytes left. Position and Length need a stream that supports seeking. Older data
            // leaves Seasons1 and Seasons2 at their earlier values.
            if (Version >= 8 && stream.Position < stream.Length)
            {
                Seasons1 = s.ReadUInt64();
                Seasons2 = s.ReadByte();
            }
            // Each key is filled in place in the object made by the constructor, in order 1 to 7.
            s.ReadITG(ModelKey1);
            s.ReadITG(ModelKey2);
            s.ReadITG(ModelKey3);
            s.ReadITG(ModelKey4);
            s.ReadITG(ModelKey5);
            s.ReadITG(ModelKey6);
            s.ReadITG(ModelKey7);
            MaterialVariant = s.ReadUInt32();
            PrototypeId = s.ReadUInt64();
            // One byte holds the color count, so at most 255 colors fit.
            var count = s.ReadByte();
            this.SwatchColors.Clear();
            for (int i = 0; i < count; ++i)
                this.SwatchColors.Add(s.ReadColor());
        }

        public ulong Seasons1
        {
            get { return seasons1; }
            set { if (seasons1 == value) return; seasons1 = value; IsChanged = true; OnPropertyChanged(); }
        }

        public byte Seasons2
        {
            get { return seasons2; }
            set { if (seasons2 == value) return; seasons2 = value; IsChanged = true; OnPropertyChanged(); }
        }

        public override void Write(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);

            s.Write(Version);
            Common.Write(stream);
            WriteModelList(s, ModelList1);
            WriteModelList(s, ModelList2);
            WriteModelList(s, ModelList3);
            WriteModelList(s, ModelList4);
            // From version 8 the season fields are always written, in the place where Read expects
            // them.
            if (Version >= 8)
            {
                s.Write(Seasons1);
                s.Write(Seasons2);
            }
            s.WriteITG(ModelKey1);
            s.WriteITG(ModelKey2);
            s.WriteITG(ModelKey3);
            s.WriteITG(ModelKey4);
            s.WriteITG(ModelKey5);
            s.WriteITG(ModelKey6);
            s.WriteITG(ModelKey7);
            s.Write(MaterialVariant);
            s.Write(PrototypeId);
            s.Write((byte)SwatchColors.Count);
            foreach (var c in SwatchColors)
                s.Write(c);
        }

        /// <summary>
        /// The seven fixed keys come first, then the keys of every entry in the four lists. Union
        /// drops duplicates by the default equality of each element type, both among the entries
        /// and in the final key sequence, so a key that appears twice is returned once. The fixed
        /// keys are always included, whatever their values.
        /// </summary>
        public IEnumerable<IResourceKey> AllModels()
        {
            return new IResourceKey[] {
                ModelKey1,
                ModelKey2,
                ModelKey3,
                ModelKey4,
                ModelKey5,
                ModelKey6,
                ModelKey7,
            }.Union(ModelList1.Union(ModelList2).Union(ModelList3).Union(ModelList4).Select(x=>x.Key));
        }
    }
}
