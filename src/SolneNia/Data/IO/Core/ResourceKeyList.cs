/*
 * Stores the table of resource keys that other data in a stream points to by index. Reading:
 * BeginRead reads the header, jumps to the list, loads every key, then returns to just after the
 * header so the caller can read the body, which asks GetResourceKey for keys by index; EndRead
 * then checks that the body ended where the list begins and skips over the list. Writing:
 * BeginWrite reserves the header, the caller writes the body and gets indices from
 * GetResourceIndex, and EndWrite appends the list and back-fills the header. The layout is set by
 * the constructor: the tgi field order, the count width in bits, whether a length follows the
 * offset, and whether 8 extra bytes count toward that length.
 */
using SolneNia.Data.IO.Util;
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using SolneNia.Logging;

namespace SolneNia.Data.IO.Core;

public class ResourceKeyList : IReferenceList, ILinkedResourceProvider {
    /// <summary>
    /// Width in bits of the entry count; 8, 16, 32 and 64 work, and any other value throws when the
    /// list is read or written.
    /// </summary>
    private int count_size;
    /// <summary>
    /// Only the first three characters are used, each of 't', 'g' or 'i'; 't' and 'g' take 4 bytes
    /// and 'i' takes 8, so each entry is 16 bytes.
    /// </summary>
    private string order;
    private bool use_length;
    private bool add_eight;
    private long position;

    /// <summary>
    /// After BeginRead, the absolute position of the list; EndRead requires the stream to be
    /// exactly there.
    /// </summary>
    public long offset;
    private uint length;

    /// <summary>
    /// Index into this list is the number the body stores to refer to a key.
    /// </summary>
    private List<IPackedResource> blocks;
    /// <summary>
    /// Indices the body has asked for through GetResourceKey.
    /// </summary>
    private List<int> used_blocks;

    public ResourceKeyList(string order = "tgi", int countSize = 32, bool useLength = true, bool addEight = false) {
        this.order = order;
        this.count_size = countSize;
        this.use_length = useLength;
        this.add_eight = addEight;
        this.blocks = new List<IPackedResource>();
        this.used_blocks = new List<int>();
    }

    public void BeginRead(Stream stream) {
        BinaryStreamWrapper reader = new BinaryStreamWrapper(stream);
        
        used_blocks.Clear();

        position = stream.Position;
        // The stored value is relative to the position right after the 4-byte offset field: read
        // at 0x10 with a value of 0x20, the list starts at 0x14 + 0x20 = 0x34.
        offset = reader.ReadUInt32() + stream.Position;

        if (use_length)
        {
            length = reader.ReadUInt32();
        }

        // The body starts here, and the stream is returned to this point once the list has been
        // read.
        long base_offset = stream.Position;

        // An offset landing exactly at the end of the stream means no list, so nothing is loaded
        // and the stream stays just after the header.
        if (offset == stream.Length)
        {
            return;
        }

        stream.Position = offset;
        long content_start = stream.Position;
        ulong count = 0;
        // A count_size of 32 gives 4 bytes for the count; 8 gives a single byte.
        int size = count_size / 8;
        switch (size) {
            case 1:
                count = reader.ReadByte();
                break;
            case 2:
                count = reader.ReadUInt16();
                break;
            case 4:
                count = reader.ReadUInt32();
                break;
            case 8:
                count = reader.ReadUInt64();
                break;
            default:
                throw new InvalidOperationException("Invalid size for tgi count");
        }

        // Keys are appended to blocks, which this method does not clear, so indices follow file
        // order after any entries already there.
        for (ulong i = 0; i < count; i++) {
            ulong instance = 0;
            uint type = 0;
            uint group = 0;

            for (int j = 0; j < 3; j++) {
                var c = order[j];
                switch (c) {
                    case 'g':
                        group = reader.ReadUInt32();
                        break;
                    case 'i':
                        instance = reader.ReadUInt64();
                        break;
                    case 't':
                        type = reader.ReadUInt32();
                        break;
                    default:
                        throw new Exception("Invalid tgi format");
                }
            }

            ResourceKey key = new ResourceKey {
                Type = type,
                Group = group,
                Instance = instance
            };
            blocks.Add(new ExternalResource(key));
        }

        long content_end = stream.Position;
        // With add_eight set, the stored length counts 8 bytes past the last entry.
        if (add_eight) content_end += 8;

        // Returning here lets the caller read the body that sits between the header and the list.
        stream.Seek(base_offset, SeekOrigin.Begin);
        if (use_length) {
            long actual_length = content_end - content_start;
            // A mismatch is only logged, and reading continues with the length that was stored.
            if (actual_length != length) {
                Logging.BRADATOLog.Instance.Log(new InvalidDataException
                                                               ($"Invalid TGI block list length, expected {length:X8}, but got {actual_length:X8}"));
            }
        } else
            length = (uint)(content_end - content_start);
    }

    public void EnsureAllBlocksRead() {
        List<int> unused = new List<int>();

        for (int i = 0; i < blocks.Count; i++) {
            if (!used_blocks.Contains(i))
                used_blocks.Add(i);
        }

        if (unused.Any()) {
            throw new Exception("Unused blocks found: " + string.Join(",", unused));
        }
    }

    public void EndRead(Stream stream) {
        // The body must end exactly where the list starts; any other position throws.
        if (stream.Position != offset) {
            throw new InvalidDataException
                ($"Invalid offset: expected , expected {offset:X8}, but got {stream.Position:X8}");
        }

        // Skips past the list so that the next read follows it; with add_eight this also skips the
        // extra 8 bytes.
        stream.Seek(length, SeekOrigin.Current);
    }

    /// <summary>
    /// Clears blocks, so each write collects only the keys the body registers through
    /// GetResourceIndex.
    /// </summary>
    public void BeginWrite(Stream stream, bool write_length = true) {
        BinaryStreamWrapper writer = new BinaryStreamWrapper(stream);
        position = stream.Position;
        blocks = new List<IPackedResource>();
        // Int placeholders of 4 bytes each, for the offset and, if used, the length; EndWrite
        // seeks back and overwrites them.
        writer.Write(0);
        if (use_length)
            writer.Write(0);
    }

    /// <summary>
    /// Must be called with the stream at the end of the body, because the list is written right
    /// there.
    /// </summary>
    public void EndWrite(Stream stream, bool relative_offset = false) {
        BinaryStreamWrapper writer = new BinaryStreamWrapper(stream);
        long content_start = stream.Position;
        offset = content_start;
        int size = count_size / 8;
        switch (size) {
            case 1:
                // The cast keeps only the low bits, so a list larger than the count field can hold
                // is written with a wrapped count.
                writer.Write((byte)blocks.Count);
                break;
            case 2:
                writer.Write((ushort)blocks.Count);
                break;
            case 4:
                writer.Write((uint)blocks.Count);
                break;
            case 8:
                writer.Write((ulong)blocks.Count);
                break;
            default:
                throw new InvalidOperationException("Invalid size for tgi count");
        }

        foreach (IPackedResource block in blocks) {
            for (int j = 0; j < 3; j++) {
                var c = order[j];
                switch (c) {
                    case 'g':
                        writer.Write(block.Key.Group);
                        break;
                    case 'i':
                        writer.Write(block.Key.Instance);
                        break;
                    case 't':
                        writer.Write(block.Key.Type);
                        break;
                    default:
                        throw new Exception("Invalid tgi format");
                }
            }
        }

        long content_end = stream.Position;
        // Count field plus 16 bytes per entry: a 4-byte count with 2 entries gives 4 + 32 = 0x24,
        // or 0x2C with add_eight.
        length = (uint)(content_end - content_start);
        if (add_eight)
            length += 8;

        if (relative_offset) {
            // Relative form matching BeginRead: header at 0x10 and list at 0x40 give 0x40 - 0x10 -
            // 4 = 0x2C, and reading adds 0x14 back to reach 0x40; without this flag the absolute
            // position is written.
            offset = content_start - position - 4;
        }

        // Back-fills the header reserved by BeginWrite, then returns to the end of the list so
        // later writes follow it.
        stream.Seek(position, SeekOrigin.Begin);
        writer.Write((uint)offset);
        if (use_length)
            writer.Write(length);

        stream.Seek(content_end, SeekOrigin.Begin);
    }

    /// <summary>
    /// Out-of-range indices yield a BrokenResourceReference; otherwise the result wraps a copy of
    /// the stored key, so changing it does not affect the list.
    /// </summary>
    public IPackedResource GetResource(int index) {
        if (index < 0 || index >= blocks.Count) {
            return new BrokenResourceReference();
        }

        return new ExternalResource(new ResourceKey(blocks[index].Key));
    }

    public IResourceKey GetResourceKey(int index) {
        // The index is recorded before the range check, so invalid indices are recorded too.
        if (!used_blocks.Contains(index))
            used_blocks.Add(index);
        // A bad index is logged, not thrown, and the caller gets an all-zero key.
        if (index < 0 || index >= blocks.Count) {
            Logging.BRADATOLog.Instance.Log(new Exception("Invalid resource block index"));
            return new ResourceKey();
        }

        return new ResourceKey(blocks[index].Key);
    }

    public int GetResourceIndex(IPackedResource resource) {
        return GetResourceIndex(resource.Key);
    }

    public int GetResourceIndex(IResourceKey resource) {
        // Static Equals calls the stored key's Equals, so for ResourceKey entries a match means
        // equal type, group and instance.
        var block = blocks.FirstOrDefault(x => Equals(x.Key, resource));
        // An unknown key is appended, so each distinct key is stored once and its index stays
        // stable while writing.
        if (block == null) {
            block = new ExternalResource(resource);
            blocks.Add(block);
        }

        return blocks.IndexOf(block);
    }

    public ResourceLink GetBlock<T1>(int index) where T1 : IPackedResource {
        throw new NotImplementedException();
    }

    public ResourceLink GetBlock<T1, T2>(int index) where T1 : IPackedResource where T2 : IPackedResource {
        throw new NotImplementedException();
    }

    public ResourceLink GetBlock(int index, Type[] resource_types) {
        throw new NotImplementedException();
    }

    public ResourceLink GetBlock<T1>(int index, Type[] resource_types) where T1 : IPackedResource {
        throw new NotImplementedException();
    }

    public uint GetBlockIndex(ResourceLink block) {
        throw new NotImplementedException();
    }
}
