/*
 * Reads and writes a tagged material block holding a list of shader parameters, and exposes those
 * parameters by name. Read parses a fixed header, then every parameter's header through
 * ShaderDataHelper.ReadPointer, and only afterwards each payload through ReadData in the same
 * order. Write mirrors this and back-patches the payload byte length. Parameters are found by
 * comparing their Field value with the FNV 32-bit hash of a name, and both indexers and all named
 * properties rely on this. The block's tag decides how texture parameters are stored: an inline
 * resource key for MTRL, or an index into the reference list for MTNF.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Data.Util;
using SolneNia.Logging;

namespace SolneNia.Data.IO.Material;

public class MaterialBlock : LinkedResourcePart
{
    /// <summary>
    /// Four-character ASCII block tag, written as raw bytes by Write and read back as exactly four
    /// bytes by Read, so any other length would shift the rest of the layout.
    /// </summary>
    private string tag;

    /// <summary>
    /// Second header word, carried through Read and Write without interpretation.
    /// </summary>
    private uint unused;

    /// <summary>
    /// Parameters in stream order; Write emits them in list order.
    /// </summary>
    private List<ShaderData> _items;

    protected bool Equals(MaterialBlock other)
    {
        return string.Equals(tag, other.tag) && unused == other.unused && Equals(_items, other._items);
    }

    public override bool Equals(object? obj)
    {
        if (obj is null) return false;
        if (ReferenceEquals(this, obj)) return true;
        if (obj.GetType() != GetType()) return false;
        return Equals((MaterialBlock)obj);
    }

    public override int GetHashCode()
    {
        int hash = tag != null ? tag.GetHashCode() : 0;
        hash = hash * 397 ^ (int)unused;
        if (_items != null)
        {
            // Items are XOR-combined, so their order does not change the hash, and two identical
            // items cancel each other out.
            foreach (var item in _items)
            {
                hash ^= item.GetHashCode();
            }
        }
        return hash;
    }

    public MaterialBlock()
    {
        // A new block defaults to MTRL, so texture parameters are written as inline resource keys
        // until Tag is changed.
        tag = "MTRL";
        _items = new List<ShaderData>();
    }

    public List<ShaderData> Items
    {
        get
        {
            return _items;
        }
        set
        {
            // For a list this is a reference check, so assigning the same list instance raises no
            // notification.
            if (Equals(value, _items))
                return;
            _items = value;
            OnPropertyChanged("Items");
        }
    }

    public uint Unused
    {
        get
        {
            return unused;
        }
        set
        {
            if (value == unused)
                return;
            unused = value;
            OnPropertyChanged("Unused");
        }
    }

    public string Tag
    {
        get
        {
            return tag;
        }
        set
        {
            if (value == tag)
                return;
            tag = value;
            OnPropertyChanged("Tag");
        }
    }

    [JsonIgnore]
    public ShaderData this[ShaderField key]
    {
        // The enum member's name is what gets hashed by the string indexer, so that name must hash
        // to the stored Field value.
        get => this[key.ToString()];
        set => this[key.ToString()] = value;
    }

    [JsonIgnore]
    public ShaderData? this[string key]
    {
        get
        {
            FNV.Hash32(key);
            // Returns the first item whose Field equals the FNV 32-bit hash of the name, or null
            // if none matches.
            return Items.FirstOrDefault(x => (uint)x.Field == FNV.Hash32(key));
        }
        set
        {
            // Setting null removes the matching item, or does nothing if there is none. A non-null
            // value either overwrites Value on the existing item, keeping that item object with
            // its Field and Typecode, or is appended. An appended value is not checked against the
            // key, so its own Field decides what later lookups find.
            var old = Items.FirstOrDefault(x => (uint)x.Field == FNV.Hash32(key));
            if (value == null && old != null)
            {
                Items.Remove(old);
            }
            else if (value != null)
            {
                if (old != null)
                    old.Value = value.Value;
                else
                    Items.Add(value);
            }
        }
    }

    public override void Read(Stream stream, IReferenceList references)
    {
        var s = new BinaryStreamWrapper(stream);
        // Header layout: 4-byte ASCII tag, the Unused word, the payload byte length and the
        // parameter count.
        tag = System.Text.Encoding.ASCII.GetString(s.ReadBytes(4));
        unused = s.ReadUInt32();
        uint fullLength = s.ReadUInt32();
        int count = s.ReadInt32();
        // All parameter headers come before any payload, so every header is read before the first
        // ReadData. Each helper keeps the StreamPtr taken right after its header.
        var g = new ShaderDataHelper[count];
        for (int i = 0; i < count; ++i)
        {
            var d = new ShaderDataHelper(this);
            d.ReadPointer(s);
            g[i] = d;
        }



        // Measures only the payload region, which is what the stored length counts; the header and
        // parameter headers are excluded.
        long totalOffset = stream.Position;
        foreach (var data in g)
        {
            // Items are appended to the current list, so reading into a block that already has
            // items keeps them.
            _items.Add(data.ReadData(s, references));
        }

        long length = stream.Position - totalOffset;
        // A mismatch is logged rather than thrown, so the items already read are kept.
        if (length != fullLength)
            Logging.BRADATOLog.Instance.Log(new InvalidDataException("Shader material block has invalid length."));
    }

    public override void Write(Stream stream, IReferenceList references)
    {
        var s = new BinaryStreamWrapper(stream);
        s.Write(System.Text.Encoding.ASCII.GetBytes(tag));
        s.Write(unused);
        // Remembers where the length word goes. A zero placeholder is written now and overwritten
        // once the payload size is known, which needs a seekable stream.
        long totalLengthPtr = stream.Position;
        s.Write(0);
        s.Write(_items.Count);
        // One helper per item, in list order; each derives its size in 32-bit words from the item.
        var matrix = _items.Select(x => new ShaderDataHelper(this, x)).ToArray();
        foreach (var t in matrix)
        {
            // Every header is written before any payload so that WriteData can complete the
            // StreamPtr each header recorded.
            t.WritePointer(s);
        }



        long start = stream.Position;
        foreach (var t in matrix)
        {
            t.WriteData(s, references);
        }

        long end = stream.Position;

        // Back-patches the payload length, e.g. one float[3] parameter plus one texture gives 12 +
        // 16 = 28 bytes. It then returns to the end so later writes continue after the block.
        stream.Position = totalLengthPtr;
        s.Write((uint)(end - start));
        stream.Position = end;
    }

    /// <summary>
    /// The named properties are hidden from property grids and JSON and go through the string
    /// indexer using their own name. They raise a notification only when the new value is not
    /// Equals to the current one.
    /// </summary>
    [Browsable(false)]
    [JsonIgnore]
    public ShaderData? Diffuse
    {
        get
        {
            return this[nameof(Diffuse)];
        }
        set
        {
            if (Equals(Diffuse, value))
                return;
            this[nameof(Diffuse)] = value;
            OnPropertyChanged("Diffuse");
        }
    }

    [Browsable(false)]
    [JsonIgnore]
    public ShaderData? DiffuseMap
    {
        get
        {
            return this[nameof(DiffuseMap)];
        }
        set
        {
            if (Equals(DiffuseMap, value))
                return;
            this[nameof(DiffuseMap)] = value;
            OnPropertyChanged("DiffuseMap");
        }
    }

    [Browsable(false)]
    [JsonIgnore]
    public ShaderData? DropShadowAtlas
    {
        get
        {
            return this[nameof(DropShadowAtlas)];
        }
        set
        {
            if (Equals(DropShadowAtlas, value))
                return;
            this[nameof(DropShadowAtlas)] = value;
            OnPropertyChanged("DropShadowAtlas");
        }
    }

    [Browsable(false)]
    [JsonIgnore]
    public ShaderData? DiffuseUVScale
    {
        get
        {
            return this[nameof(DiffuseUVScale)];
        }
        set
        {
            if (Equals(DiffuseUVScale, value))
                return;
            this[nameof(DiffuseUVScale)] = value;
            OnPropertyChanged("DiffuseUVScale");
        }
    }

    [Browsable(false)]
    [JsonIgnore]
    public ShaderData? SpecularMap
    {
        get
        {
            return this[nameof(SpecularMap)];
        }
        set
        {
            if (Equals(SpecularMap, value))
                return;
            this[nameof(SpecularMap)] = value;
            OnPropertyChanged("SpecularMap");
        }
    }

    [Browsable(false)]
    [JsonIgnore]
    public ShaderData? SpecMap
    {
        get
        {
            return this[nameof(SpecMap)];
        }
        set
        {
            if (Equals(SpecMap, value))
                return;
            this[nameof(SpecMap)] = value;
            OnPropertyChanged("SpecMap");
        }
    }

    [Browsable(false)]
    [JsonIgnore]
    public ShaderData? NormalMap
    {
        get
        {
            return this[nameof(NormalMap)];
        }
        set
        {
            if (Equals(NormalMap, value))
                return;
            this[nameof(NormalMap)] = value;
            OnPropertyChanged("NormalMap");
        }
    }

    [Browsable(false)]
    [JsonIgnore]
    public ShaderData? AlphaMap
    {
        get
        {
            return this[nameof(AlphaMap)];
        }
        set
        {
            if (Equals(AlphaMap, value))
                return;
            this[nameof(AlphaMap)] = value;
            OnPropertyChanged("AlphaMap");
        }
    }

    [Browsable(false)]
    [JsonIgnore]
    public ShaderData? Shininess
    {
        get
        {
            return this[nameof(Shininess)];
        }
        set
        {
            if (Equals(Shininess, value))
                return;
            this[nameof(Shininess)] = value;
            OnPropertyChanged("Shininess");
        }
    }
    [Browsable(false)]
    [JsonIgnore]
    public ShaderData? UVScales
    {
        get
        {
            return this[nameof(UVScales)];
        }
        set
        {
            if (Equals(UVScales, value))
                return;
            this[nameof(UVScales)] = value;
            OnPropertyChanged("UVScales");
        }
    }

    /// <summary>
    /// Carries one parameter's header fields and its StreamPtr from the header pass to the payload
    /// pass of Read and Write.
    /// </summary>
    public class ShaderDataHelper
    {
        public ShaderFieldDataType type_code;

        /// <summary>
        /// Payload size in 32-bit words; the payload always occupies size32 * 4 bytes, with zero
        /// padding after the actual data.
        /// </summary>
        public int size32;

        public ShaderField field_name;

        public object? value;

        public StreamPtr pointer;

        public ShaderData? data;

        /// <summary>
        /// Owning block, whose tag selects the texture encoding.
        /// </summary>
        private MaterialBlock block;

        public ShaderDataHelper(MaterialBlock block, ShaderData? data = null)
        {
            this.block = block;
            if (data != null)
            {
                // Size rules: one word per array element for Float and Int, and four words (16
                // bytes) for any texture kind. Other type codes leave size32 at 0.
                switch (data.Typecode)
                {
                    case ShaderFieldDataType.Float:
                        var float_data = (float[])data.Value;
                        size32 = float_data.Length;
                        break;
                    case ShaderFieldDataType.Int:
                        var int_data = (uint[])data.Value;
                        size32 = int_data.Length;
                        break;
                    case ShaderFieldDataType.Texture:
                    case ShaderFieldDataType.Image:
                    case ShaderFieldDataType.Image2:
                        size32 = 4;
                        break;
                }

                type_code = data.Typecode;
                field_name = data.Field;
                this.data = data;
            }
        }

        public void ReadPointer(BinaryStreamWrapper s)
        {
            field_name = (ShaderField)s.ReadUInt32();
            type_code = (ShaderFieldDataType)s.ReadUInt32();
            size32 = s.ReadInt32();
            // Taken right after the 12-byte header; ReadData completes it with End before the
            // payload is read.
            pointer = StreamPtr.BeginRead(s.BaseStream);
        }

        public void WritePointer(BinaryStreamWrapper s)
        {
            s.Write((uint)field_name);
            s.Write((uint)type_code);
            s.Write(size32);
            pointer = StreamPtr.BeginWrite(s.BaseStream);
        }

        public void WriteData(BinaryStreamWrapper s, IReferenceList references)
        {
            // Completes the pointer recorded by WritePointer, which is why WritePointer must run
            // on every helper before the first WriteData.
            pointer.End();
            long begin = s.BaseStream.Position;
            switch (type_code)
            {
                case ShaderFieldDataType.Float:
                    foreach (float k in (float[])data.Value)
                    {
                        s.Write(k);
                    }

                    break;
                case ShaderFieldDataType.Int:
                    foreach (int k in (int[])data.Value)
                    {
                        s.Write(k);
                    }
                    break;
                case ShaderFieldDataType.Texture:
                case ShaderFieldDataType.Image:
                case ShaderFieldDataType.Image2:
                    switch (block.tag)
                    {
                        // MTRL stores the texture key inline as instance, type and group, the same
                        // 16 bytes ReadData reads back, exactly filling four words. MTNF stores a
                        // 4-byte index from the reference list, followed by padding.
                        case "MTRL":
                            s.Write(data.Texture.Key.Instance);
                            s.Write(data.Texture.Key.Type);
                            s.Write(data.Texture.Key.Group);
                            break;
                        case "MTNF":
                            s.Write(references.GetResourceIndex(data.Texture!));
                            break;
                        default:
                            throw new InvalidDataException("Unsupported material block tag: " + block.tag);
                    }
                    break;
                default:
                    throw new NotImplementedException();
            }
            long end = s.BaseStream.Position;
            // Fills the rest of the size32 * 4 byte slot with zeros: 16 - 4 = 12 bytes for an MTNF
            // texture, and 12 - 12 = 0 for a float[3].
            byte[] padding = new byte[size32 * 4 - (end - begin)];
            s.Write(padding);
        }

        public ShaderData ReadData(BinaryStreamWrapper s,IReferenceList references)
        {
            // Completes the pointer taken in ReadPointer before the payload is read.
            pointer.End();
            ShaderData? data = default;
            long begin = s.BaseStream.Position;
            switch (type_code)
            {
                case ShaderFieldDataType.Float:
                    var float_data = new float[size32];
                    for (int j = 0; j < size32; ++j)
                    {
                        float_data[j] = s.ReadFloat();
                    }
                    data = new ShaderData(field_name, type_code, float_data);
                    break;
                case ShaderFieldDataType.Int:
                    var int_data = new int[size32];
                    for (int j = 0; j < size32; ++j)
                    {
                        int_data[j] = s.ReadInt32();
                    }
                    data = new ShaderData(field_name, type_code, int_data);
                    break;
                case ShaderFieldDataType.Texture:
                case ShaderFieldDataType.Image:
                case ShaderFieldDataType.Image2:
                    switch (block.tag)
                    {
                        case "MTNF":
                            // MTNF textures resolve through the reference list by a 32-bit index.
                            // MTRL textures become an external resource built from a 64-bit
                            // instance followed by 32-bit type and group.
                            data = new ShaderData(field_name, type_code, references.GetResource(s.ReadInt32()));
                            break;
                        case "MTRL":
                            var externalTexture = new ExternalResource(new ResourceKey()
                                {Instance = s.ReadUInt64(), Type = s.ReadUInt32(), Group = s.ReadUInt32()});
                            data = new ShaderData(field_name, type_code, externalTexture);
                            break;
                        default:
                            throw new InvalidDataException("Unknown material block tag: " + block.tag);
                    }

                    break;
                default:
                    throw new NotImplementedException();
            }
            long end = s.BaseStream.Position;
            // Whatever the payload did not consume of its size32 * 4 bytes must be zero. For an
            // MTNF texture the 12 bytes after the index are checked, and any non-zero byte throws.
            int exc = (size32) * 4;
            long read = end - begin;
            long rest = exc - read;
            if (!s.ReadBytes((int)rest).All(x => x == 0))
                throw new InvalidDataException("Invalid padding");

            return data;

        }
    }
}
