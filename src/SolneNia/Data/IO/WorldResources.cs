/*
 * Parses and serializes a set of small binary world resources, each a class with typed properties
 * and a Read/Write pair that walks the stream in one fixed field order. Read checks a
 * four-character tag where a format has one, reads the version, passes it to CheckVersion, and
 * then fills the properties in stream order. Write emits the same fields in the same order, so the
 * two methods must be edited together. Every property setter skips equal values, then sets
 * IsChanged and raises OnPropertyChanged, so loading a resource also marks it changed.
 * QueryableWorldMaskResource only reads: it keeps a one-byte-per-pixel mask and rebuilds a
 * three-byte-per-pixel image from it on demand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Numerics;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO
{
    /// <summary>
    /// Water mask record: a tag, a version, two image keys with floats and integers between them,
    /// and, when the version is above 1, two counted lists of 32-bit values.
    /// </summary>
    public class WaterMaskResource : PackedResource, IVersionResource
    {
        /// <summary>
        /// Resource type id that the parameterless constructor uses to build this resource's key.
        /// </summary>
        public static uint Type = 0x47FDDFBC;

        /// <summary>
        /// Four-character tag that must open the stream; Read rejects anything else and Write emits
        /// it first.
        /// </summary>
        private const string MAGIC = "WMSK";

        private uint _Version;
        public uint Version
        {
            get { return _Version; }
            // The setter is private, so Version changes only through the constructor and Read;
            // Write therefore emits either the version last read or the default of 2.
            private set
            {
                if (_Version == value) return;
                _Version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        /// <summary>
        /// Read fills key objects in place, so these must be non-null before Read runs; the
        /// constructor creates them.
        /// </summary>
        private ResourceKey _WaterMaskImage;
        public ResourceKey WaterMaskImage
        {
            get { return _WaterMaskImage; }
            set
            {
                // Static Equals checks reference identity first, so assigning the same key
                // instance again raises no notification.
                if (Equals(_WaterMaskImage, value)) return;
                _WaterMaskImage = value;
                IsChanged = true;
                OnPropertyChanged(nameof(WaterMaskImage));
            }
        }

        private float _F1;
        public float F1
        {
            get { return _F1; }
            set
            {
                if (_F1 == value) return;
                _F1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(F1));
            }
        }

        private float _F2;
        public float F2
        {
            get { return _F2; }
            set
            {
                if (_F2 == value) return;
                _F2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(F2));
            }
        }

        private uint _U1;
        public uint U1
        {
            get { return _U1; }
            set
            {
                if (_U1 == value) return;
                _U1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(U1));
            }
        }

        private uint _U2;
        public uint U2
        {
            get { return _U2; }
            set
            {
                if (_U2 == value) return;
                _U2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(U2));
            }
        }

        private ResourceKey _LeafOverlayImage;
        public ResourceKey LeafOverlayImage
        {
            get { return _LeafOverlayImage; }
            set
            {
                if (Equals(_LeafOverlayImage, value)) return;
                _LeafOverlayImage = value;
                IsChanged = true;
                OnPropertyChanged(nameof(LeafOverlayImage));
            }
        }

        private float _F3;
        public float F3
        {
            get { return _F3; }
            set
            {
                if (_F3 == value) return;
                _F3 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(F3));
            }
        }

        private float _F4;
        public float F4
        {
            get { return _F4; }
            set
            {
                if (_F4 == value) return;
                _F4 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(F4));
            }
        }

        /// <summary>
        /// Present in the stream only when Version is above 1; for older versions both lists stay
        /// as the constructor left them.
        /// </summary>
        private List<uint> _L1;
        public List<uint> L1
        {
            get { return _L1; }
            set
            {
                // List<uint> does not override Equals, so this compares references. A different
                // list with the same contents still counts as a change, while editing the current
                // list in place raises nothing.
                if (Equals(_L1, value)) return;
                _L1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(L1));
            }
        }

        private List<uint> _L2;
        public List<uint> L2
        {
            get { return _L2; }
            set
            {
                if (Equals(_L2, value)) return;
                _L2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(L2));
            }
        }

        /// <summary>
        /// Sets Version to 2 and creates empty keys and lists, because Read adds to and fills these
        /// objects rather than replacing them. Reading twice into one instance therefore appends to
        /// L1 and L2 a second time.
        /// </summary>
        public WaterMaskResource(IResourceKey k) : base(k)
        {
            Version = 0x2;
            WaterMaskImage = new ResourceKey();
            LeafOverlayImage = new ResourceKey();
            L1 = new List<uint>();
            L2 = new List<uint>();
        }

        public WaterMaskResource() : this(new ResourceKey(Type)) { }

        /// <summary>
        /// The order of reads is the layout on disk: tag, version, water mask key, F1, F2, U1, U2,
        /// leaf overlay key, F3, F4, then the two lists when the version allows them.
        /// </summary>
        public override void Read(Stream stream)
        {
            var reader = new BinaryStreamWrapper(stream);

            // A mismatched tag stops the read before any property is touched.
            if (reader.ReadChars(4) != MAGIC)
                throw new InvalidDataException($"Expected {MAGIC}");

            Version = reader.ReadUInt32();

            // Runs after Version is assigned, so any check it makes sees the value just read.
            this.CheckVersion(0x2);

            // The existing key instance is passed and not reassigned, so the WaterMaskImage setter
            // does not run and no change notification is raised for it.
            reader.ReadITG(WaterMaskImage);

            F1 = reader.ReadFloat();
            F2 = reader.ReadFloat();

            U1 = reader.ReadUInt32();
            U2 = reader.ReadUInt32();

            reader.ReadITG(LeafOverlayImage);

            F3 = reader.ReadFloat();
            F4 = reader.ReadFloat();

            if (Version > 0x1)
            {
                // The count is read as a signed 16-bit value. A negative count makes the loop run
                // zero times, and a count of 3 reads three 32-bit values.
                var count = reader.ReadInt16();
                for (var i = 0; i < count; i++)
                    L1.Add(reader.ReadUInt32());

                count = reader.ReadInt16();
                for (var i = 0; i < count; i++)
                    L2.Add(reader.ReadUInt32());
            }
        }

        /// <summary>
        /// Must mirror Read field for field; adding or moving a field in only one of the two
        /// methods shifts every later value.
        /// </summary>
        public override void Write(Stream stream)
        {
            var writer = new BinaryStreamWrapper(stream);

            writer.WriteChars(MAGIC);

            writer.Write(Version);

            writer.WriteITG(WaterMaskImage);

            writer.Write(F1);
            writer.Write(F2);

            writer.Write(U1);
            writer.Write(U2);

            writer.WriteITG(LeafOverlayImage);

            writer.Write(F3);
            writer.Write(F4);

            if (Version > 0x1)
            {
                // The count is cast to 16 bits to match the 16-bit count that Read expects, and
                // the entries follow directly after it.
                writer.Write((ushort)L1.Count);
                foreach (var l in L1)
                    writer.Write(l);

                writer.Write((ushort)L2.Count);
                foreach (var l in L2)
                    writer.Write(l);
            }
        }
    }

    /// <summary>
    /// Read-only mask image laid out as a tag, a version, width, height, one byte per pixel, then
    /// four floats.
    /// </summary>
    public class QueryableWorldMaskResource : Sims4Image, IVersionResource
    {
        public static uint Type = 0x0119B36D;

        private const string MAGIC = "QWMK";
        
        private uint _Version;
        public uint Version
        {
            get { return _Version; }
            set
            {
                if (_Version == value) return;
                _Version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        public override string Extension => "PNG";

        /// <summary>
        /// Rebuilt on every get from Pixels, Width and Height, which is why their setters also
        /// announce RawImageData. Before loading, mult3 widens the single-byte pixels to three
        /// bytes each.
        /// </summary>
        public override byte[] RawImageData
        {
            get { 
                var i = TC.CreateImage(Width, Height, false);
                i.LoadPixels(Width, Height, mult3(Pixels), 3);
                return i.SaveBytes();
            }
        }

        /// <summary>
        /// Copies each gray byte into three consecutive bytes. For input {10, 200} the result is
        /// {10, 10, 10, 200, 200, 200}, and the output is always three times the input length.
        /// </summary>
        private byte[] mult3(byte[] b)
        {
            var r = new byte[b.Length * 3];
            for(int i = 0; i < b.Length; i++)
            {
                var j = i * 3;
                r[j] = b[i];
                r[j + 1] = b[i];
                r[j + 2] = b[i];
            }
            
            return r;
        }

        private int _Width;
        /// <summary>
        /// The new modifier hides the base class Width, so code that holds this object through a
        /// base-typed reference sees the base value, not this one.
        /// </summary>
        public new int Width
        {
            get { return _Width;}
            private set
            {
                if(_Width == value) return;
                _Width = value;
                IsChanged = true;
                OnPropertyChanged(nameof(RawImageData));
                OnPropertyChanged(nameof(Width));
            }
        }

        private int _Height;
        public new int Height
        {
            get { return _Height; }
            private set
            {
                if (_Height == value) return;
                _Height = value;
                IsChanged = true;
                OnPropertyChanged(nameof(RawImageData));
                OnPropertyChanged(nameof(Height));
            }
        }

        private byte[] _Pixels;
        /// <summary>
        /// Browsable(false) keeps the raw byte array out of property grids that honour this
        /// attribute.
        /// </summary>
        [Browsable(false)]
        public byte[] Pixels
        {
            get { return _Pixels; }
            private set
            {
                if (Equals(_Pixels, value)) return;
                _Pixels = value;
                IsChanged = true;
                OnPropertyChanged(nameof(RawImageData));
                OnPropertyChanged(nameof(Pixels));
            }
        }

        private float _F1;
        public float F1
        {
            get { return _F1; }
            private set
            {
                if (_F1 == value) return;
                _F1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(F1));
            }
        }

        private float _F2;
        public float F2
        {
            get { return _F2; }
            private set
            {
                if (_F2 == value) return;
                _F2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(F2));
            }
        }

        /// <summary>
        /// U1 and U2 are 32-bit floats here, unlike the uint fields of the same names in the other
        /// classes.
        /// </summary>
        private float _U1;
        public float U1
        {
            get { return _U1; }
            private set
            {
                if (_U1 == value) return;
                _U1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(U1));
            }
        }

        private float _U2;
        public float U2
        {
            get { return _U2; }
            private set
            {
                if (_U2 == value) return;
                _U2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(U2));
            }
        }

        /// <summary>
        /// Nothing is initialized here; Width, Height and Pixels keep their defaults until Read
        /// runs.
        /// </summary>
        public QueryableWorldMaskResource(IResourceKey k) : base(k)
        {
        }

        public QueryableWorldMaskResource() : this(new ResourceKey(Type)) { }

        public override void Read(Stream stream)
        {
            var reader = new BinaryStreamWrapper(stream);

            if (reader.ReadChars(4) != MAGIC)
                throw new InvalidDataException($"Expected {MAGIC}");

            Version = reader.ReadUInt32();

            // Checked after the version is stored, as in the other resources, here against version
            // 1.
            this.CheckVersion(0x1);

            // Width and Height must be read before Pixels, because their product is the pixel byte
            // count.
            Width = reader.ReadInt32();
            Height = reader.ReadInt32();

            // One byte per pixel: a 256 by 128 mask reads 256 * 128 = 32768 bytes.
            Pixels = reader.ReadBytes(Width * Height);

            F1 = reader.ReadFloat();
            F2 = reader.ReadFloat();

            U1 = reader.ReadFloat();
            U2 = reader.ReadFloat();
        }
    }

    /// <summary>
    /// Pointer to a world manifest: a version followed by one resource key, with no leading tag.
    /// </summary>
    public class WorldManifestReferenceResource : PackedResource, IVersionResource
    {
		public static uint Type = 0x20D81496; 

        private uint _Version;
        public uint Version
        {
            get { return _Version; }
            set {
                if (_Version == value) return;
                _Version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        /// <summary>
        /// Initialized at declaration because Read fills this key in place and the constructor sets
        /// nothing.
        /// </summary>
        private ResourceKey _WorldManifestKey = new ResourceKey();
        public ResourceKey WorldManifestKey
        {
            get { return _WorldManifestKey; }
            set {
                if (Equals(_WorldManifestKey, value)) return;
                _WorldManifestKey = value;
                IsChanged = true;
                OnPropertyChanged(nameof(WorldManifestKey));
            }
        }

        public WorldManifestReferenceResource(IResourceKey key) : base(key)
        {
            
        }

        public WorldManifestReferenceResource() : this(new ResourceKey(Type)) { }

        public override void Read(Stream stream)
        {
            var reader = new BinaryStreamWrapper(stream);
            // With no tag, the first four bytes of the stream are taken as the version.
            Version = reader.ReadUInt32();
            this.CheckVersion(0x1);
            reader.ReadITG(WorldManifestKey);
        }

        public override void Write(Stream stream)
        {
            var writer = new BinaryStreamWrapper(stream);
            writer.Write(Version);
            writer.WriteITG(WorldManifestKey);
        }
    }

    /// <summary>
    /// Manifest that lists model, road polygon and terrain tree keys plus a list of 2D points,
    /// framed by a tag and a version.
    /// </summary>
    public class WorldManifestResource : PackedResource, IVersionResource
    {
        public static uint Type = 0x78C8BCE4;

        private uint _Version;
        public uint Version
        {
            get { return _Version; }
            set {
                if (_Version == value) return;
                _Version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        private List<ResourceKey> _Models;
        public List<ResourceKey> Models
        {
            get { return _Models; }
            set {
                if (Equals(_Models, value)) return;
                _Models = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Models));
            }
        }

        private List<ResourceKey> _WorldRoadPolygons;
        public List<ResourceKey> WorldRoadPolygons
        {
            get { return _WorldRoadPolygons; }
            set {
                if (Equals(_WorldRoadPolygons, value)) return;
                _WorldRoadPolygons = value;
                IsChanged = true;
                OnPropertyChanged(nameof(WorldRoadPolygons));
            }
        }

        private List<ResourceKey> _TerrainKDTrees;
        public List<ResourceKey> TerrainKDTrees
        {
            get { return _TerrainKDTrees; }
            set {
                if (Equals(_TerrainKDTrees, value)) return;
                _TerrainKDTrees = value;
                IsChanged = true;
                OnPropertyChanged(nameof(TerrainKDTrees));
            }
        }

        private ResourceKey _TerrainKDTree;
        public ResourceKey TerrainKDTree
        {
            get { return _TerrainKDTree; }
            set {
                if (Equals(_TerrainKDTree, value)) return;
                _TerrainKDTree = value;
                IsChanged = true;
                OnPropertyChanged(nameof(TerrainKDTree));
            }
        }

        private List<Vector2> _Points;
        public List<Vector2> Points
        {
            get { return _Points; }
            set {
                if (Equals(_Points, value)) return;
                _Points = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Points));
            }
        }

        private uint _U1;
        public uint U1
        {
            get { return _U1; }
            private set {
                if (_U1 == value) return;
                _U1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(U1));
            }
        }

        private uint _U2;
        public uint U2
        {
            get { return _U2; }
            private set {
                if (_U2 == value) return;
                _U2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(U2));
            }
        }

        private uint _U3;
        public uint U3
        {
            get { return _U3; }
            private set {
                if (_U3 == value) return;
                _U3 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(U3));
            }
        }

        /// <summary>
        /// Tag checked by Read; the exception message repeats the same text literally.
        /// </summary>
        private const string Tag = "WMRF";

        /// <summary>
        /// Creates every collection and the single terrain key, because Read adds to and fills
        /// them. Version is not set here, so a new instance writes 0 until a version is assigned.
        /// </summary>
        public WorldManifestResource(IResourceKey k) : base(k)
        {
            Models = new List<ResourceKey>();
            WorldRoadPolygons = new List<ResourceKey>();
            TerrainKDTrees = new List<ResourceKey>();
            TerrainKDTree = new ResourceKey();
            Points = new List<Vector2>();
        }

        public WorldManifestResource() : this(new ResourceKey(Type)) { }

        /// <summary>
        /// Layout: tag, version, counted Models keys, counted WorldRoadPolygons keys, U1, U2, U3,
        /// the single TerrainKDTree key, counted TerrainKDTrees keys, then counted points.
        /// </summary>
        public override void Read(Stream stream)
        {
            var reader = new BinaryStreamWrapper(stream);
            if (reader.ReadChars(4) != Tag)
                throw new InvalidDataException("Expected tag WMRF");
            Version = reader.ReadUInt32();
            this.CheckVersion(0x5);

            // Counts here are signed 32-bit values, and zero or negative counts read no entries.
            // Each entry gets a new ResourceKey that ReadITG fills.
            var c2 = reader.ReadInt32();
            for(var i = 0 ; i < c2; i++)
            {
                var k2 = new ResourceKey();
                reader.ReadITG(k2);
                Models.Add(k2);
            }

            var c3 = reader.ReadInt32();
            for (var i = 0; i < c3; i++)
            {
                var k3 = new ResourceKey();
                reader.ReadITG(k3);
                WorldRoadPolygons.Add(k3);
            }

            // The three integers sit between the road polygon list and the terrain keys, not at
            // the end.
            U1 = reader.ReadUInt32();
            U2 = reader.ReadUInt32();
            U3 = reader.ReadUInt32();

            // The single terrain key comes before the TerrainKDTrees list in the stream, even
            // though the list property is declared first.
            reader.ReadITG(TerrainKDTree);

            var c5 = reader.ReadInt32();
            for (var i = 0; i < c5; i++)
            {
                var k5 = new ResourceKey();
                reader.ReadITG(k5);
                TerrainKDTrees.Add(k5);
            }

            // Each point is two floats. C# evaluates constructor arguments left to right, so the
            // first float becomes X; a count of 2 consumes four floats.
            var c6 = reader.ReadInt32();
            for (var i = 0; i < c6; i++)
            {
                Points.Add(new Vector2(reader.ReadFloat(), reader.ReadFloat()));
            }
        }

        /// <summary>
        /// Writes each count as a 32-bit value taken from the list's Count, so each count always
        /// matches the entries that follow it.
        /// </summary>
        public override void Write(Stream stream)
        {
            var writer = new BinaryStreamWrapper(stream);
            writer.WriteChars(Tag);
            writer.Write(Version);

            writer.Write(Models.Count);
            foreach (var k2 in Models)
                writer.WriteITG(k2);

            writer.Write(WorldRoadPolygons.Count);
            foreach (var k3 in WorldRoadPolygons)
                writer.WriteITG(k3);
            
            writer.Write(U1);
            writer.Write(U2);
            writer.Write(U3);

            writer.WriteITG(TerrainKDTree);

            writer.Write(TerrainKDTrees.Count);
            foreach (var k5 in TerrainKDTrees)
                writer.WriteITG(k5);

            // X is written before Y, matching the argument order Read uses.
            writer.Write(Points.Count);
            foreach (var p in Points)
            {
                writer.Write(p.X);
                writer.Write(p.Y);
            }
        }
    }

    /// <summary>
    /// Camera settings record: a version followed by three floats, with no leading tag.
    /// </summary>
    public class WorldCameraInfoResource : PackedResource, IVersionResource
    {
        public static uint Type = 0x892C4B8A;

        public WorldCameraInfoResource(IResourceKey key) : base(key) { }

        public WorldCameraInfoResource() : this(new ResourceKey(Type)) { }

        private uint _Version;
        public uint Version
        {
            get { return _Version; }
            set
            {
                if (_Version == value) return;
                _Version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        private float _F1;
        public float F1
        {
            get { return _F1; }
            set
            {
                if (_F1 == value) return;
                _F1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(F1));
            }
        }

        private float _F2;
        public float F2
        {
            get { return _F2; }
            set
            {
                if (_F2 == value) return;
                _F2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(F2));
            }
        }

        private float _F3;
        public float F3
        {
            get { return _F3; }
            set
            {
                if (_F3 == value) return;
                _F3 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(F3));
            }
        }

        /// <summary>
        /// The version is the first value in the stream, and CheckVersion is given 2 here.
        /// </summary>
        public override void Read(Stream stream)
        {
            var reader = new BinaryStreamWrapper(stream);

            Version = reader.ReadUInt32();
            this.CheckVersion(0x2);

            F1 = reader.ReadFloat();
            F2 = reader.ReadFloat();
            F3 = reader.ReadFloat();
        }

        /// <summary>
        /// Writes the same four values in the same order as Read.
        /// </summary>
        public override void Write(Stream stream)
        {
            var writer = new BinaryStreamWrapper(stream);
            writer.Write(Version);
            writer.Write(F1);
            writer.Write(F2);
            writer.Write(F3);
        }
    }
    
    /// <summary>
    /// Camera mesh record: a version followed by a single key named Camera.
    /// </summary>
    public class WorldCameraMeshResource : PackedResource, IVersionResource
    {
        public static uint Type = 0xFB0DD002;

        private uint _Version;
        public uint Version
        {
            get { return _Version; }
            set
            {
                if (_Version == value) return;
                _Version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        private ResourceKey _Camera;
        public ResourceKey Camera
        {
            get { return _Camera; }
            set
            {
                if (Equals(_Camera, value)) return;
                _Camera = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Camera));
            }
        }

        /// <summary>
        /// Camera is created here because Read fills it in place.
        /// </summary>
        public WorldCameraMeshResource(IResourceKey key) : base(key)
        {
            Camera = new ResourceKey();
        }

        public WorldCameraMeshResource() : this(new ResourceKey(Type)) { }

        public override void Read(Stream stream)
        {
            var reader = new BinaryStreamWrapper(stream);

            Version = reader.ReadUInt32();
            this.CheckVersion(0x1);

            // Because the existing key is passed, the Camera setter is not called during Read.
            reader.ReadITG(Camera);
        }

        public override void Write(Stream stream)
        {
            var writer = new BinaryStreamWrapper(stream);
            writer.Write(Version);
            writer.WriteITG(Camera);
        }
    }
}
