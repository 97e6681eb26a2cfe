/*
 * Reads and writes a binary list of entries, each holding three strings. The layout is a four-byte
 * tag, a UInt32 version, a count and then the entries. Each Entry reads or writes itself on the
 * same stream the resource uses, directly after the count. Write always emits the ASCII tag
 * "AUEV", the version and the current item count before the entries.
 */
using System.Text;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO;

public class UIControlEventMapResource : PackedResource, IVersionResource
{
    public static uint Type = 0xBDD82221;

    public UIControlEventMapResource(IResourceKey key) : base(key)
    {
        Items = new List<Entry>();
    }

    public UIControlEventMapResource() : this(new ResourceKey(Type))
    {
    }

    private uint version;

    public uint Version
    {
        get => version;
        set
        {
            if (version == value) return;
            version = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Version));
        }
    }

    private List<Entry> items;

    public List<Entry> Items
    {
        get => items;
        set
        {
            if (Equals(items, value)) return;
            items = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Items));
        }
    }

    public override void Read(Stream stream)
    {
        var wrapper = new BinaryStreamWrapper(stream);
        Encoding.ASCII.GetString(wrapper.ReadBytes(4));
        Version = wrapper.ReadUInt32();
        // Version is set first because the check takes it from this resource.
        this.CheckVersion(0x2, 0x0);
        var count = wrapper.ReadUInt32();

        // Clearing first means a repeated Read replaces the entries instead of appending to them.
        Items.Clear();
        for (var i = 0; i < count; i++)
        {
            var entry = new Entry();
            // Each Entry builds its own wrapper over the same stream, so entries are read in
            // sequence from the current position.
            entry.Read(stream);
            Items.Add(entry);
        }

        // Moves to the end so the whole resource counts as consumed, whatever follows the last
        // entry.
        stream.Position = stream.Length;
    }

    public override void Write(Stream stream)
    {
        var wrapper = new BinaryStreamWrapper(stream);
        wrapper.Write(Encoding.ASCII.GetBytes("AUEV"));
        wrapper.Write(Version);
        wrapper.Write(Items.Count);
        foreach (var i in Items) i.Write(stream);
    }

    /// <summary>
    /// One map entry: three strings, each preceded by a UInt32 length field and ending in a zero
    /// terminator.
    /// </summary>
    public class Entry : Serializable
    {
        private string s1;

        public string S1
        {
            get => s1;
            set
            {
                // Ordinal comparison means any difference in characters or case counts as a
                // change.
                if (string.Equals(s1, value, StringComparison.Ordinal)) return;
                s1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(S1));
            }
        }

        private string s2;

        public string S2
        {
            get => s2;
            set
            {
                if (string.Equals(s2, value, StringComparison.Ordinal)) return;
                s2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(S2));
            }
        }

        private string s3;

        public string S3
        {
            get => s3;
            set
            {
                if (string.Equals(s3, value, StringComparison.Ordinal)) return;
                s3 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(S3));
            }
        }

        public override void Read(Stream stream)
        {
            var wrapper = new BinaryStreamWrapper(stream);
            // The length field before each string is skipped; the string itself is read up to its
            // zero terminator.
            wrapper.ReadUInt32();
            S1 = wrapper.ReadString(StringType.ZeroDelimited);
            wrapper.ReadUInt32();
            S2 = wrapper.ReadString(StringType.ZeroDelimited);
            wrapper.ReadUInt32();
            S3 = wrapper.ReadString(StringType.ZeroDelimited);
        }

        public override void Write(Stream stream)
        {
            var wrapper = new BinaryStreamWrapper(stream);
            // The length includes the terminator, so for "abc" the field holds 4: three characters
            // plus the zero.
            wrapper.Write(S1.Length + 1);
            wrapper.WriteString(S1, StringType.ZeroDelimited);
            wrapper.Write(S2.Length + 1);
            wrapper.WriteString(S2, StringType.ZeroDelimited);
            wrapper.Write(S3.Length + 1);
            wrapper.WriteString(S3, StringType.ZeroDelimited);
        }
    }
}
