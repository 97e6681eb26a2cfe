using System.Text;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Core;

/// <summary>
/// A resource stored as a block container: a header that lists the keys of its blocks and of the
/// resources outside it that its blocks link to, a table of where each block's bytes lie, then the
/// blocks. The first block is the resource itself; links between blocks go through the
/// <see cref="IReferenceList"/> that ReadData and WriteData are given.
/// </summary>
public abstract class LinkedResource : PackedResource
{
    private BlockTable table;

    protected LinkedResource(IResourceKey key) : base(key) { }

    /// <summary>
    /// The four characters each block of this kind begins with.
    /// </summary>
    protected virtual string Tag => null;

    /// <summary>
    /// Whether the header names the resource's own block by the resource's key (else by the key
    /// it was read with).
    /// </summary>
    public virtual bool SynchronizeResourceKey => true;

    /// <summary>
    /// How the header counts the resource's own block: public, or private as in body geometry.
    /// </summary>
    protected virtual LinkAccessLevel RootReferenceType => LinkAccessLevel.Public;

    protected void ReadTag(Stream stream)
    {
        var tag = Encoding.ASCII.GetString(new BinaryStreamWrapper(stream).ReadBytes(4));
        if (tag != Tag)
            throw new InvalidDataException($"Expected tag {Tag} but found {tag}.");
    }

    protected void WriteTag(Stream stream)
    {
        new BinaryStreamWrapper(stream).Write(Encoding.ASCII.GetBytes(Tag));
    }

    public abstract void ReadData(Stream stream, IReferenceList references);

    public abstract void WriteData(Stream stream, IReferenceList references);

    public override void Read(Stream stream)
    {
        table = new BlockTable(this);
        table.Read(stream);
        if (table.Blocks.Count > 0)
            ReadData(new MemoryStream(table.Data[0]), table);
    }

    public override void Write(Stream stream)
    {
        (table ?? new BlockTable(this)).Write(stream);
    }

    /// <summary>
    /// The blocks and outside keys of one container, and the links between them.
    /// </summary>
    private class BlockTable : IReferenceList
    {
        private uint version = 3, public_blocks = 1, unused;
        private readonly LinkedResource owner;

        public BlockTable(LinkedResource owner)
        {
            this.owner = owner;
            public_blocks = owner.RootReferenceType == LinkAccessLevel.Public ? 1u : 0u;
            Blocks.Add(owner);
            Keys.Add(owner.Key);
            Data.Add(null);
        }

        /// <summary>
        /// Each block: the resource read from it, or null while nothing has linked to it.
        /// </summary>
        public List<IPackedResource> Blocks { get; } = new();
        public List<IResourceKey> Keys { get; } = new();
        public List<byte[]> Data { get; } = new();
        public List<IResourceKey> External { get; } = new();

        public void Read(Stream stream)
        {
            var r = new BinaryStreamWrapper(stream);
            long start = stream.Position;
            version = r.ReadUInt32();
            public_blocks = r.ReadUInt32();
            unused = r.ReadUInt32();
            int external_count = r.ReadInt32();
            int block_count = r.ReadInt32();
            var keys = new List<IResourceKey>();
            for (int i = 0; i < block_count; i++)
                keys.Add(ReadKey(r));
            for (int i = 0; i < external_count; i++)
                External.Add(ReadKey(r));
            var places = new List<(uint offset, int size)>();
            for (int i = 0; i < block_count; i++)
                places.Add((r.ReadUInt32(), r.ReadInt32()));

            var owner = Blocks[0];
            Blocks.Clear();
            Keys.Clear();
            Data.Clear();
            for (int i = 0; i < block_count; i++)
            {
                stream.Position = start + places[i].offset;
                Data.Add(r.ReadBytes(places[i].size));
                Keys.Add(keys[i]);
                Blocks.Add(i == 0 ? owner : null);
            }
            stream.Position = stream.Length;
        }

        public void Write(Stream stream)
        {
            // Writing a block can link new blocks, which are then written in turn.
            var written = new List<byte[]>();
            for (int i = 0; i < Blocks.Count; i++)
            {
                if (Blocks[i] == null)
                {
                    written.Add(Data[i]);
                    continue;
                }
                using var ms = new MemoryStream();
                if (Blocks[i] is LinkedResource linked)
                    linked.WriteData(ms, this);
                else
                    Blocks[i].Write(ms);
                written.Add(ms.ToArray());
            }

            var w = new BinaryStreamWrapper(stream);
            long start = stream.Position;
            w.Write(version);
            w.Write(public_blocks);
            w.Write(unused);
            w.Write(External.Count);
            w.Write(Blocks.Count);
            for (int i = 0; i < Blocks.Count; i++)
                WriteKey(w, i == 0 && !owner.SynchronizeResourceKey ? Keys[0] : Blocks[i]?.Key ?? Keys[i]);
            foreach (var key in External)
                WriteKey(w, key);
            long offset = Align(stream.Position - start + 8L * Blocks.Count);
            foreach (var data in written)
            {
                w.Write((uint)offset);
                w.Write(data.Length);
                offset = Align(offset + data.Length);
            }
            foreach (var data in written)
            {
                while ((stream.Position - start) % 4 != 0)
                    w.Write((byte)0);
                w.Write(data);
            }
        }

        private static long Align(long offset) => (offset + 3) & ~3L;

        private static IResourceKey ReadKey(BinaryStreamWrapper r)
        {
            var key = new ResourceKey();
            r.ReadITG(key);
            return key;
        }

        private static void WriteKey(BinaryStreamWrapper w, IResourceKey key) => w.WriteITG(key);

        public ResourceLink GetBlock<T1>(int index) where T1 : IPackedResource => GetBlock(index, typeof(T1));

        public ResourceLink GetBlock<T1, T2>(int index) where T1 : IPackedResource where T2 : IPackedResource => GetBlock(index, typeof(T1), typeof(T2));

        /// <summary>
        /// Reads a block the first time something links to it, as the first of the types whose
        /// static Type field holds the block's type (the first type when none does).
        /// </summary>
        public ResourceLink GetBlock(int index, params Type[] resource_types)
        {
            var link = new ResourceLink { AccessLevel = (LinkAccessLevel)(index & unchecked((int)0xF0000000)) };
            int number = (index & 0x0FFFFFFF) - 1;
            if (number < 0)
                return link;
            if (link.AccessLevel == LinkAccessLevel.External || link.AccessLevel == LinkAccessLevel.Delayed)
            {
                link.Resource = number < External.Count ? new ExternalResource(new ResourceKey(External[number])) : new BrokenResourceReference();
                return link;
            }
            if (number >= Blocks.Count)
            {
                link.Resource = new BrokenResourceReference();
                return link;
            }
            if (Blocks[number] == null)
            {
                var type = resource_types.FirstOrDefault(t => Equals(t.GetField("Type")?.GetValue(null), Keys[number].Type)) ?? resource_types[0];
                var block = (IPackedResource)Activator.CreateInstance(type);
                block.Key.Set(Keys[number]);
                Blocks[number] = block;
                using var ms = new MemoryStream(Data[number]);
                if (block is LinkedResource linked)
                    linked.ReadData(ms, this);
                else
                    block.Read(ms);
                block.IsChanged = false;
            }
            link.Resource = Blocks[number];
            return link;
        }

        public uint GetBlockIndex(ResourceLink link)
        {
            if (link?.Resource == null || link.Resource is BrokenResourceReference)
                return 0;
            int number;
            if (link.AccessLevel == LinkAccessLevel.External || link.AccessLevel == LinkAccessLevel.Delayed)
            {
                number = ExternalIndex(link.Resource.Key);
            }
            else
            {
                number = Blocks.FindIndex(x => ReferenceEquals(x, link.Resource));
                if (number < 0)
                {
                    Blocks.Add(link.Resource);
                    Keys.Add(link.Resource.Key);
                    Data.Add(null);
                    number = Blocks.Count - 1;
                }
            }
            return (uint)link.AccessLevel | (uint)(number + 1);
        }

        private int ExternalIndex(IResourceKey key)
        {
            int number = External.FindIndex(x => x.Equals(key));
            if (number < 0)
            {
                External.Add(new ResourceKey(key));
                number = External.Count - 1;
            }
            return number;
        }

        public IPackedResource GetResource(int index)
        {
            if (index < 0 || index >= External.Count)
                return new BrokenResourceReference();
            return new ExternalResource(new ResourceKey(External[index]));
        }

        public int GetResourceIndex(IPackedResource resource) => ExternalIndex(resource.Key);
    }
}
