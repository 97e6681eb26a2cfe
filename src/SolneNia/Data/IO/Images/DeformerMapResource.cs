/*
 * Parses and writes a binary resource made of a version-dependent header followed by one encoded
 * scan line per row, then expands those rows into two pixel images. Read fills the header
 * properties in file order and checks the row and column bounds. It then uses ScanLine.Create to
 * build a subclass for each row, according to its compression byte. Write emits the same order and
 * backpatches the total scan-line byte count. DecompressPixelData walks the scan lines to fill a
 * skintight buffer and a robe buffer; the bitmap getters call it on each access. Setters that
 * affect layout raise change notifications for both bitmaps and the preview.
 */
namespace SolneNia.Data.IO.Images
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Text.Json.Serialization;
    using SolneNia.Data.IO.CAS;
    using SolneNia.Data.IO.Core;
    using SolneNia.Data.IO.Util;

    /// <summary>
    /// Robe and skintight data
    /// Resource type: <see cref="Type"/> = 0xDB43E069
    /// </summary>
    public class DeformerMapResource : PackedResource, IVersionResource, IImagePreview, IDisplayName
    {
        /// <summary>
        /// Robe and skintight data
        /// </summary>
        public static uint Type = 0xDB43E069;

        /// <inheritdoc/>
        public DeformerMapResource(IResourceKey key)
            : base(key)
        {
            // AgeGender and ScanLines must exist before Read runs, because Read assigns
            // AgeGender.Value and calls ScanLines.Clear instead of replacing these objects.
            AgeGender = new AgeGenderFlags(0);
            ScanLines = new List<ScanLine>();
        }

        /// <inheritdoc/>
        public DeformerMapResource()
            : this(new ResourceKey(Type))
        {
        }

        /// <summary>
        /// These caches are filled by DecompressPixelData or by the bitmap setters; the getters
        /// return them after decoding.
        /// </summary>
        private IBitmap robe_bitmap;
        private IBitmap skintight_bitmap;

        private uint version;

        /// <summary>
        /// Gets or sets version
        /// </summary>
        public uint Version
        {
            get => version;
            set
            {
                if (version == value)
                {
                    return;
                }

                version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        /// <summary>
        /// Read and written verbatim; the decoded image width comes from MinCol and MaxCol instead.
        /// </summary>
        private uint dmap_doubled_width;

        /// <summary>
        /// Gets or sets width
        /// </summary>
        public uint DmapDoubledWidth
        {
            get => dmap_doubled_width;
            set
            {
                if (dmap_doubled_width == value)
                {
                    return;
                }

                dmap_doubled_width = value;
                IsChanged = true;
                OnPropertyChanged(nameof(DmapDoubledWidth));
            }
        }

        private uint dmap_height;

        /// <summary>
        /// Gets or sets height
        /// </summary>
        public uint DmapHeight
        {
            get => dmap_height;
            set
            {
                if (dmap_height == value)
                {
                    return;
                }

                dmap_height = value;
                IsChanged = true;
                OnPropertyChanged(nameof(DmapHeight));
            }
        }

        private AgeGenderFlags age_gender;

        /// <summary>
        /// Gets or sets age/gender
        /// </summary>
        public AgeGenderFlags AgeGender
        {
            get => age_gender;
            set
            {
                if (Equals(age_gender, value))
                {
                    return;
                }

                age_gender = value;
                IsChanged = true;
                OnPropertyChanged(nameof(AgeGender));
            }
        }

        private Species species;

        /// <summary>
        /// Gets or sets species
        /// </summary>
        public Species Species
        {
            get => species;
            set
            {
                if (species == value)
                {
                    return;
                }

                species = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Species));
            }
        }

        private Physiques physique;

        /// <summary>
        /// Gets or sets physique
        /// </summary>
        public Physiques Physique
        {
            get => physique;
            set
            {
                if (physique == value)
                {
                    return;
                }

                physique = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Physique));
            }
        }

        private ShapeOrNormals shape_or_normals;

        /// <summary>
        /// Gets or sets type of DMAP
        /// </summary>
        public ShapeOrNormals ShapeOrNormals
        {
            get => shape_or_normals;
            set
            {
                if (shape_or_normals == value)
                {
                    return;
                }

                shape_or_normals = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ShapeOrNormals));
            }
        }

        /// <summary>
        /// Decoded width is MaxCol - MinCol + 1; for example MinCol 10 and MaxCol 19 give 10 pixels
        /// per row, so changing either bound notifies both bitmaps.
        /// </summary>
        private uint min_col;

        /// <summary>
        /// Gets or sets min. X coordinate
        /// </summary>
        public uint MinCol
        {
            get => min_col;
            set
            {
                if (min_col == value)
                {
                    return;
                }

                min_col = value;
                IsChanged = true;
                OnPropertyChanged(nameof(RobeBitmap));
                OnPropertyChanged(nameof(SkintightBitmap));
                OnPropertyChanged("SolneNia.Data.IO.Images.IImagePreview.PreviewImage");
                OnPropertyChanged(nameof(MinCol));
            }
        }

        private uint max_col;

        /// <summary>
        /// Gets or sets max. X coordinate
        /// </summary>
        public uint MaxCol
        {
            get => max_col;
            set
            {
                if (max_col == value)
                {
                    return;
                }

                max_col = value;
                IsChanged = true;
                OnPropertyChanged(nameof(RobeBitmap));
                OnPropertyChanged(nameof(SkintightBitmap));
                OnPropertyChanged("SolneNia.Data.IO.Images.IImagePreview.PreviewImage");
                OnPropertyChanged(nameof(MaxCol));
            }
        }

        /// <summary>
        /// The row count MaxRow - MinRow + 1 is the number of scan lines Read expects, and the
        /// number DecompressPixelData consumes.
        /// </summary>
        private uint min_row;

        /// <summary>
        /// Gets or sets min. Y coordinate (?)
        /// </summary>
        public uint MinRow
        {
            get => min_row;
            set
            {
                if (min_row == value)
                {
                    return;
                }

                min_row = value;
                IsChanged = true;
                OnPropertyChanged(nameof(RobeBitmap));
                OnPropertyChanged(nameof(SkintightBitmap));
                OnPropertyChanged("SolneNia.Data.IO.Images.IImagePreview.PreviewImage");
                OnPropertyChanged(nameof(MinRow));
            }
        }

        private uint max_row;

        /// <summary>
        /// Gets or sets max. Y coordinate (?)
        /// </summary>
        public uint MaxRow
        {
            get => max_row;
            set
            {
                if (max_row == value)
                {
                    return;
                }

                max_row = value;
                IsChanged = true;
                OnPropertyChanged(nameof(RobeBitmap));
                OnPropertyChanged(nameof(SkintightBitmap));
                OnPropertyChanged("SolneNia.Data.IO.Images.IImagePreview.PreviewImage");
                OnPropertyChanged(nameof(MaxRow));
            }
        }

        /// <summary>
        /// Decides whether Read and Write include the robe min and delta floats, and whether the
        /// RobeBitmap getter decodes anything at all.
        /// </summary>
        private RobeChannel robe_channel;

        /// <summary>
        /// Gets or sets channel flags
        /// </summary>
        public RobeChannel RobeChannel
        {
            get => robe_channel;
            set
            {
                if (robe_channel == value)
                {
                    return;
                }

                robe_channel = value;
                IsChanged = true;
                OnPropertyChanged(nameof(RobeBitmap));
                OnPropertyChanged(nameof(SkintightBitmap));
                OnPropertyChanged("SolneNia.Data.IO.Images.IImagePreview.PreviewImage");
                OnPropertyChanged(nameof(RobeChannel));
            }
        }

        /// <summary>
        /// This and the other three float ranges are only present in the stream from version 7; for
        /// older data they keep whatever value they already had.
        /// </summary>
        private float skintight_min_val;

        /// <summary>
        /// Gets or sets IMF normalization range
        /// </summary>
        public float SkintightMinVal
        {
            get => skintight_min_val;
            set
            {
                if (skintight_min_val == value)
                {
                    return;
                }

                skintight_min_val = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SkintightMinVal));
            }
        }

        private float skintight_delta;

        /// <summary>
        /// Gets or sets IMF normalization range
        /// </summary>
        public float SkintightDelta
        {
            get => skintight_delta;
            set
            {
                if (skintight_delta == value)
                {
                    return;
                }

                skintight_delta = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SkintightDelta));
            }
        }

        private float robe_min_val;

        /// <summary>
        /// Gets or sets IMF normalization range
        /// </summary>
        public float RobeMinVal
        {
            get => robe_min_val;
            set
            {
                if (robe_min_val == value)
                {
                    return;
                }

                robe_min_val = value;
                IsChanged = true;
                OnPropertyChanged(nameof(RobeMinVal));
            }
        }

        private float robe_delta;

        /// <summary>
        /// Gets or sets IMF normalization range
        /// </summary>
        public float RobeDelta
        {
            get => robe_delta;
            set
            {
                if (robe_delta == value)
                {
                    return;
                }

                robe_delta = value;
                IsChanged = true;
                OnPropertyChanged(nameof(RobeDelta));
            }
        }

        /// <summary>
        /// One entry per row between MinRow and MaxRow, in row order; each entry's concrete type
        /// matches its compression byte.
        /// </summary>
        private List<ScanLine> scan_lines;

        /// <summary>
        /// Gets or sets scan lines
        /// </summary>
        public List<ScanLine> ScanLines
        {
            get => scan_lines;
            set
            {
                if (Equals(scan_lines, value))
                {
                    return;
                }

                scan_lines = value;
                IsChanged = true;
                OnPropertyChanged(nameof(RobeBitmap));
                OnPropertyChanged(nameof(SkintightBitmap));
                OnPropertyChanged("SolneNia.Data.IO.Images.IImagePreview.PreviewImage");
                OnPropertyChanged(nameof(ScanLines));
            }
        }

        /// <inheritdoc/>
        public override void Read(Stream stream)
        {
            var bs = new BinaryStreamWrapper(stream);

            // Version is read first because it decides which optional header fields follow.
            Version = bs.ReadUInt32();
            // Runs right after Version is set and before any version-dependent field is read.
            this.CheckVersion(8, 0);

            DmapDoubledWidth = bs.ReadUInt32();
            DmapHeight = bs.ReadUInt32();

            // Assigning through the existing AgeGender object bypasses the AgeGender setter, so no
            // property notification is raised for it here.
            AgeGender.Value = bs.ReadUInt32();

            // The species field only exists from version 6; older data leaves Species unchanged.
            if (Version >= 6)
            {
                Species = (Species)bs.ReadUInt32();
            }

            Physique = (Physiques)bs.ReadByte();
            ShapeOrNormals = (ShapeOrNormals)bs.ReadByte();

            // Both bytes exist only from version 8. Older data gets B1 = 3 and keeps B2 as is, and
            // Write skips both for those versions, so a round trip stays the same length.
            if (Version >= 8)
            {
                B1 = bs.ReadByte();
                B2 = bs.ReadByte();
            }
            else
            {
                B1 = 0b11;
            }

            MinCol = bs.ReadUInt32();
            MaxCol = bs.ReadUInt32();
            MinRow = bs.ReadUInt32();
            MaxRow = bs.ReadUInt32();

            RobeChannel = (RobeChannel)bs.ReadByte();

            if (Version >= 7)
            {
                SkintightMinVal = bs.ReadFloat();
                SkintightDelta = bs.ReadFloat();

                // The robe range is stored only when the header's robe channel is Present, and
                // Write applies the same condition.
                if (RobeChannel == RobeChannel.Present)
                {
                    RobeMinVal = bs.ReadFloat();
                    RobeDelta = bs.ReadFloat();
                }
            }

            // Total byte length of all scan lines that follow; zero means the resource has no rows
            // and ScanLines stays empty.
            uint scan_lines_data_size = bs.ReadUInt32();

            // Clearing the list lets Read reuse an instance without appending to old rows; this
            // call does not raise the ScanLines notification.
            ScanLines.Clear();

            if (scan_lines_data_size > 0)
            {
                // Checked before the unsigned subtractions below; with MaxCol 5 and MinCol 10,
                // MaxCol - MinCol would wrap to a huge uint instead of going negative.
                if (MaxCol < MinCol || MaxRow < MinRow)
                {
                    throw new InvalidDataException("Invalid deformer map bounds");
                }

                // Rejects a declared size larger than the bytes left in the stream before any row
                // is allocated.
                if (scan_lines_data_size > stream.Length - stream.Position)
                {
                    throw new InvalidDataException("Scan line data exceeds resource size");
                }

                // For example, MinCol 0 and MaxCol 255 give width 256, and MinRow 0 and MaxRow 511
                // give 512 scan lines.
                uint width = MaxCol - MinCol + 1;
                uint count = MaxRow - MinRow + 1;

                // Each scan line header takes at least three bytes (a ushort size and a
                // compression byte), so a data size of 300 can hold at most 100 rows.
                if (count > scan_lines_data_size / 3)
                {
                    throw new InvalidDataException("Scan line count exceeds scan line data size");
                }

                for (var i = 0; i < count; i++)
                {
                    var scan_line_data_size = bs.ReadUInt16();
                    var is_compressed = bs.ReadByte();
                    // Types 0 and 1 carry their own robe channel byte; any other type reads no
                    // byte and gets channel value 1.
                    var robe_channel = (RobeChannel)(is_compressed < 2 ? bs.ReadByte() : 0x1);

                    // Create throws NotSupportedException for compression bytes above 2, which
                    // aborts the whole Read.
                    var scan_line = ScanLine.Create(scan_line_data_size, is_compressed, robe_channel, width);
                    // BytesPerLayer must be set before Read, because UncompressedScanline.Read
                    // sizes its buffer from Width times BytesPerPixel, which depends on it.
                    scan_line.BytesPerLayer = B1;
                    scan_line.Read(stream);

                    ScanLines.Add(scan_line);
                }
            }
        }

        /// <inheritdoc/>
        public override void Write(Stream stream)
        {
            var bs = new BinaryStreamWrapper(stream);

            // Fields are written in exactly the order and under the same version and channel
            // conditions that Read uses.
            bs.Write(Version);

            bs.Write(DmapDoubledWidth);
            bs.Write(DmapHeight);

            bs.Write(AgeGender.Value);

            if (Version >= 6)
            {
                bs.Write((uint)Species);
            }

            bs.Write((byte)Physique);
            bs.Write((byte)ShapeOrNormals);

            if (Version >= 8)
            {
                bs.Write(B1);
                bs.Write(B2);
            }

            bs.Write(MinCol);
            bs.Write(MaxCol);
            bs.Write(MinRow);
            bs.Write(MaxRow);

            bs.Write((byte)RobeChannel);

            if (Version >= 7)
            {
                bs.Write(SkintightMinVal);
                bs.Write(SkintightDelta);

                if (RobeChannel == RobeChannel.Present)
                {
                    bs.Write(RobeMinVal);
                    bs.Write(RobeDelta);
                }
            }

            // The total scan-line size is unknown until the rows are written, so a four-byte zero
            // is written here and its position kept for patching.
            var scan_lines_data_size_pos = stream.Position;
            bs.Write(0);

            // With no scan lines the placeholder stays zero, which Read treats as an empty row
            // set.
            if (ScanLines.Any())
            {
                foreach (var scan_line in ScanLines)
                {
                    // The stored ScanLineDataSize is written as is, not recomputed from the row
                    // data, so it must already match what the row's Write emits.
                    bs.Write(scan_line.ScanLineDataSize);
                    bs.Write(scan_line.IsCompressed);

                    // Mirrors Read: only types 0 and 1 carry a per-line robe channel byte.
                    if (scan_line.IsCompressed < 2)
                    {
                        bs.Write((byte)scan_line.RobeChannel);
                    }

                    scan_line.Write(stream);
                }

                var new_pos = stream.Position;

                stream.Position = scan_lines_data_size_pos;
                // The size excludes the four placeholder bytes; a placeholder at offset 100 and an
                // end at 1100 give 996.
                bs.Write((uint)(new_pos - scan_lines_data_size_pos - 4));

                // Restoring the end position leaves the stream after this resource for whatever
                // writes next.
                stream.Position = new_pos;
            }
        }

        /// <summary>
        /// Builds two buffers of width × rows × B1 bytes each, with B1 bytes per pixel: data for
        /// the skintight layer and data2 for the robe layer. Both are then loaded into new bitmaps.
        /// </summary>
        public void DecompressPixelData()
        {
            // This repeats Read's bounds check, because the bounds can be changed through their
            // setters after reading.
            if (MaxCol < MinCol || MaxRow < MinRow)
            {
                throw new InvalidDataException("Invalid deformer map bounds");
            }

            uint width = MaxCol - MinCol + 1;
            uint count = MaxRow - MinRow + 1;

            // If MaxRow is uint.MaxValue and MinRow is 0, count wraps to 0, which this rejects.
            // Rows beyond count in ScanLines are ignored.
            if (count == 0 || count > ScanLines.Count)
            {
                throw new InvalidDataException("Scan line count does not match deformer map bounds");
            }

            // The product is compared against Array.MaxLength / count in ulong, so the buffer size
            // can't overflow; width 256, B1 3 and count 512 give 393216 bytes per buffer.
            if ((ulong)width * B1 > (ulong)Array.MaxLength / count)
            {
                throw new InvalidDataException("Deformer map is too large");
            }

            byte[] data = new byte[width * count * B1];
            byte[] data2 = new byte[width * count * B1];

            var buffer_counter = 0;
            var buffer_counter2 = 0;

            for (var y = 0; y < count; y++)
            {
                // When the row carries a robe layer, each stored pixel holds B1 skintight bytes
                // followed by B1 robe bytes. With B1 = 3, pixel x starts at x × 6.
                var bytes_per_pixel = ScanLines[y].RobeChannel == RobeChannel.Present ? (uint)(B1 + B1) : B1;

                if (ScanLines[y].IsCompressed == 0)
                {
                    // The cast relies on Create having chosen the subclass from the same
                    // compression byte checked here.
                    var scan_line = (UncompressedScanline)ScanLines[y];

                    for (var x = 0U; x < width; x++)
                    {
                        for (var i = 0; i < B1; i++)
                        {
                            data[buffer_counter++] = scan_line.UncompressedData[x * bytes_per_pixel + i];

                            // The robe buffer follows the row's own channel. Present copies the B1
                            // bytes after the skintight bytes; Dropped writes 0 for the first
                            // three bytes and 0x80 for the rest; IsCopy repeats the skintight
                            // byte.
                            switch (scan_line.RobeChannel)
                            {
                                case RobeChannel.Present:
                                    data2[buffer_counter2++] = scan_line.UncompressedData[x * bytes_per_pixel + B1 + i];
                                    break;

                                case RobeChannel.Dropped:
                                    data2[buffer_counter2++] = (byte)(i < 3 ? 0x0 : 0x80);
                                    break;

                                case RobeChannel.IsCopy:
                                    data2[buffer_counter2++] = scan_line.UncompressedData[x * bytes_per_pixel + i];
                                    break;
                            }
                        }
                    }
                }
                else if (ScanLines[y].IsCompressed == 1)
                {
                    var scan_line = (RLECompressedScanline)ScanLines[y];

                    for (var x = 0U; x < width; x++)
                    {
                        // The PixelPosIndexes and DataPosIndexes tables split the row into equal
                        // segments of this many pixels. For width 100 and IndexCount 5, that gives
                        // 1 + 100 / 4 = 26, so pixel 60 uses entry 2.
                        var index_count = 1 + width / (scan_line.IndexCount - 1);
                        var index_i = x / index_count;
                        // idx is the first pixel covered by the run at which the search starts.
                        uint idx = scan_line.PixelPosIndexes[index_i];

                        // Each run record is one repeat byte followed by bytes_per_pixel bytes.
                        // With 3 bytes per pixel and a data index of 7, the record starts at
                        // offset 28.
                        uint i = scan_line.DataPosIndexes[index_i] * (bytes_per_pixel + 1);

                        uint repeat = scan_line.RLECompressedData[i];

                        // Skips whole runs until the run that contains pixel x is reached, moving
                        // by one record size each time.
                        while (x >= idx + repeat)
                        {
                            idx += repeat;
                            i += 1 + bytes_per_pixel;
                            repeat = scan_line.RLECompressedData[i];
                        }

                        // j skips the repeat byte, so it points at the run's pixel bytes; any robe
                        // bytes follow the B1 skintight bytes.
                        var j = i + 1;

                        for (var ba = 0; ba < B1; ba++)
                        {
                            data[buffer_counter++] = scan_line.RLECompressedData[j + ba];

                            switch (scan_line.RobeChannel)
                            {
                                case RobeChannel.Present:
                                    data2[buffer_counter2++] = scan_line.RLECompressedData[j + B1 + ba];
                                    break;

                                case RobeChannel.Dropped:
                                    data2[buffer_counter2++] = (byte)(ba < 3 ? 0x0 : 0x80);
                                    break;

                                case RobeChannel.IsCopy:
                                    data2[buffer_counter2++] = scan_line.RLECompressedData[j + ba];
                                    break;
                            }
                        }
                    }
                }
                else
                {
                    // Type 2 rows carry no pixel data, so every byte of both layers is filled with
                    // 0x80 across the full width.
                    for (var x = 0U; x < width; x++)
                    {
                        for (var i = 0; i < B1; i++)
                        {
                            data[buffer_counter++] = 0x80;
                            data2[buffer_counter2++] = 0x80;
                        }
                    }
                }
            }

            // Both caches are replaced on every call; the fields are assigned directly, so
            // IsChanged and the bitmap notifications are not raised. The robe image gets data2 and
            // the skintight image gets data.
            robe_bitmap = TC.CreateImage();
            robe_bitmap.LoadPixels((int)width, (int)count, data2, B1);

            skintight_bitmap = TC.CreateImage();
            skintight_bitmap.LoadPixels((int)width, (int)count, data, B1);
        }

        /// <summary>
        /// The preview is the skintight bitmap. This explicit interface member is why the setters
        /// raise notifications under the fully qualified interface property name.
        /// </summary>
        IBitmap IImagePreview.PreviewImage => SkintightBitmap;

        [Browsable(false)]
        [JsonIgnore]
        public IBitmap RobeBitmap
        {
            get
            {
                // Decoding runs on every get, but only when rows exist and the header channel is
                // Present. Otherwise the getter returns the cached field, which may be null or a
                // value assigned through the setter.
                if (ScanLines.Any() && (RobeChannel == RobeChannel.Present))
                {
                    DecompressPixelData();
                }

                return robe_bitmap;
            }
            set
            {
                // A bitmap assigned here is overwritten the next time the getter decodes, whenever
                // scan lines exist and the robe channel is Present.
                if (Equals(robe_bitmap, value))
                {
                    return;
                }

                robe_bitmap = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SkintightBitmap));
                OnPropertyChanged("SolneNia.Data.IO.Images.IImagePreview.PreviewImage");
                OnPropertyChanged(nameof(RobeBitmap));
            }
        }

        [Browsable(false)]
        [JsonIgnore]
        public IBitmap SkintightBitmap
        {
            get
            {
                // Any scan line triggers a full decode, which also refreshes robe_bitmap, so
                // reading this getter updates both caches.
                if (ScanLines.Any())
                {
                    DecompressPixelData();
                }

                return skintight_bitmap;
            }
            set
            {
                if (Equals(skintight_bitmap, value))
                {
                    return;
                }

                skintight_bitmap = value;
                IsChanged = true;
                OnPropertyChanged("SolneNia.Data.IO.Images.IImagePreview.PreviewImage");
                OnPropertyChanged(nameof(RobeBitmap));
                OnPropertyChanged(nameof(SkintightBitmap));
            }
        }

        /// <inheritdoc/>
        public string DisplayName => CASResourceNameLookup.GetName(Key) ?? string.Empty;

        /// <summary>
        /// B1 is the byte count of one layer per pixel. It sizes the output buffers and the
        /// per-pixel copy loops, and Read copies it into each row's BytesPerLayer; changing it
        /// later does not update rows that already exist.
        /// </summary>
        private byte b1;

        /// <summary>
        /// Gets or sets bytes per layer
        /// </summary>
        public byte B1
        {
            get => b1;
            set
            {
                if (b1 == value)
                {
                    return;
                }

                b1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(RobeBitmap));
                OnPropertyChanged(nameof(SkintightBitmap));
                OnPropertyChanged("SolneNia.Data.IO.Images.IImagePreview.PreviewImage");
                OnPropertyChanged(nameof(B1));
            }
        }

        /// <summary>
        /// Serialized next to B1 only when Version is 8 or higher; Read leaves it unchanged for
        /// older versions.
        /// </summary>
        private byte b2;

        public byte B2
        {
            get => b2;
            set
            {
                if (b2 == value)
                {
                    return;
                }

                b2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(B2));
            }
        }

        /// <summary>
        /// Base for the three row encodings; IsCompressed gives the type byte that Write puts in
        /// front of each row.
        /// </summary>
        public abstract class ScanLine : Serializable
        {
            public abstract byte IsCompressed { get; }

            private ushort scan_line_data_size;

            public ushort ScanLineDataSize
            {
                get => scan_line_data_size;
                set
                {
                    if (scan_line_data_size == value)
                    {
                        return;
                    }

                    scan_line_data_size = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(ScanLineDataSize));
                }
            }

            private RobeChannel robe_channel;

            public RobeChannel RobeChannel
            {
                get => robe_channel;
                set
                {
                    if (robe_channel == value)
                    {
                        return;
                    }

                    robe_channel = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(BytesPerPixel));
                    OnPropertyChanged(nameof(UncompressedWidth));
                    OnPropertyChanged(nameof(RobeChannel));
                }
            }

            private uint width;

            public uint Width
            {
                get => width;
                set
                {
                    if (width == value)
                    {
                        return;
                    }

                    width = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(UncompressedWidth));
                    OnPropertyChanged(nameof(Width));
                }
            }

            /// <summary>
            /// With BytesPerLayer 3, a row with a robe channel of Present has 6 bytes per pixel and
            /// any other channel has 3; for Width 256 and Present, UncompressedWidth is 1536.
            /// </summary>
            public uint BytesPerPixel => (uint)((RobeChannel == RobeChannel.Present ? 0x2 : 0x1) * BytesPerLayer);
            public uint UncompressedWidth => Width * BytesPerPixel;

            private byte bytes_per_layer;

            public byte BytesPerLayer
            {
                get => bytes_per_layer;
                set
                {
                    if (bytes_per_layer == value)
                    {
                        return;
                    }

                    bytes_per_layer = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(BytesPerPixel));
                    OnPropertyChanged(nameof(UncompressedWidth));
                    OnPropertyChanged(nameof(BytesPerLayer));
                }
            }

            /// <summary>
            /// Compression byte 0 gives an uncompressed row, 1 gives an RLE row, 2 gives a row with
            /// no data, and any other value throws. BytesPerLayer is left for the caller to set.
            /// </summary>
            public static ScanLine Create(ushort data_size, byte is_compressed, RobeChannel robe_channel, uint width)
            {
                ScanLine scan_line = null;

                if (is_compressed == 0)
                {
                    scan_line = new UncompressedScanline();
                }
                else if (is_compressed == 1)
                {
                    scan_line = new RLECompressedScanline();
                }
                else if (is_compressed == 2)
                {
                    scan_line = new NullScanline();
                }
                else
                {
                    throw new NotSupportedException("Unsupported compression type");
                }

                scan_line.ScanLineDataSize = data_size;
                scan_line.RobeChannel = robe_channel;
                scan_line.Width = width;

                return scan_line;
            }
        }

        /// <summary>
        /// Stores a row as runs of repeated pixels, plus two parallel index tables that let
        /// DecompressPixelData jump near any pixel without scanning from the start.
        /// </summary>
        public class RLECompressedScanline : ScanLine
        {
            /// <summary>
            /// Derived from PixelPosIndexes, so it is only valid once that array is assigned.
            /// </summary>
            public uint IndexCount => (uint)PixelPosIndexes.Length;

            private ushort[] pixel_pos_indexes;

            public ushort[] PixelPosIndexes
            {
                get => pixel_pos_indexes;
                set
                {
                    if (Equals(pixel_pos_indexes, value))
                    {
                        return;
                    }

                    pixel_pos_indexes = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(IndexCount));
                    OnPropertyChanged(nameof(PixelPosIndexes));
                }
            }

            private ushort[] data_pos_indexes;

            public ushort[] DataPosIndexes
            {
                get => data_pos_indexes;
                set
                {
                    if (Equals(data_pos_indexes, value))
                    {
                        return;
                    }

                    data_pos_indexes = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(DataPosIndexes));
                }
            }

            private byte[] rle_compressed_data;

            /// <summary>
            /// +0x... (varies)
            /// </summary>
            public byte[] RLECompressedData
            {
                get => rle_compressed_data;
                set
                {
                    if (Equals(rle_compressed_data, value))
                    {
                        return;
                    }

                    rle_compressed_data = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(RLECompressedData));
                }
            }

            public override void Read(Stream stream)
            {
                var bs = new BinaryStreamWrapper(stream);

                // Layout is one count byte, then that many ushort pixel positions, then the same
                // number of ushort data positions, with the run data filling the rest of the
                // declared size.
                var index_count = bs.ReadByte();

                PixelPosIndexes = new ushort[index_count];

                for (var i = 0; i < index_count; i++)
                {
                    PixelPosIndexes[i] = bs.ReadUInt16();
                }

                DataPosIndexes = new ushort[index_count];

                for (var i = 0; i < index_count; i++)
                {
                    DataPosIndexes[i] = bs.ReadUInt16();
                }

                // ScanLineDataSize includes the five header bytes (the ushort size, the
                // compression byte, the robe channel byte and the count byte) plus four bytes per
                // index entry. With 5 entries that is 25 bytes, so a size of 100 leaves 75 bytes
                // of run data.
                var bytes_read = 5 + 4 * index_count;

                // This both prevents an unsigned underflow when the size is smaller than the
                // header and rejects run data that would run past the end of the stream.
                if (ScanLineDataSize < bytes_read || ScanLineDataSize - bytes_read > stream.Length - stream.Position)
                {
                    throw new InvalidDataException("Invalid scan line data size");
                }

                RLECompressedData = new byte[ScanLineDataSize - bytes_read];
                stream.Read(RLECompressedData, 0, RLECompressedData.Length);
            }

            public override void Write(Stream stream)
            {
                var bs = new BinaryStreamWrapper(stream);

                bs.Write((byte)PixelPosIndexes.Length);

                for (var i = 0; i < PixelPosIndexes.Length; i++)
                {
                    bs.Write(PixelPosIndexes[i]);
                }

                // DataPosIndexes has no count of its own in the stream, so it must be the same
                // length as PixelPosIndexes for Read to parse it back.
                for (var i = 0; i < DataPosIndexes.Length; i++)
                {
                    bs.Write(DataPosIndexes[i]);
                }

                stream.Write(RLECompressedData, 0, RLECompressedData.Length);
            }

            public override byte IsCompressed => 1;
        }

        public class UncompressedScanline : ScanLine
        {
            private byte[] uncompressed_data;

            /// <summary>
            /// +0x...
            /// </summary>
            public byte[] UncompressedData
            {
                get => uncompressed_data;
                set
                {
                    if (Equals(uncompressed_data, value))
                    {
                        return;
                    }

                    uncompressed_data = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(UncompressedData));
                }
            }

            public override void Read(Stream stream)
            {
                // The length is computed as a long; Width 256 with 6 bytes per pixel gives 1536
                // bytes, and the pixels are stored one after another with no header.
                var length = (long)Width * BytesPerPixel;

                if (length > stream.Length - stream.Position)
                {
                    throw new InvalidDataException("Scan line exceeds resource size");
                }

                UncompressedData = new byte[length];
                stream.Read(UncompressedData, 0, UncompressedData.Length);
            }

            public override void Write(Stream stream)
            {
                stream.Write(UncompressedData, 0, UncompressedData.Length);
            }

            public override byte IsCompressed => 0;
        }

        /// <summary>
        /// A row with only its header in the stream and no payload; DecompressPixelData fills it
        /// with 0x80.
        /// </summary>
        public class NullScanline : ScanLine
        {
            public override void Read(Stream stream)
            {
            }

            public override void Write(Stream stream)
            {
            }

            public override byte IsCompressed => 2;
        }
    }
}
