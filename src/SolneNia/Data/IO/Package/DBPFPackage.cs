/*
 * Reads and writes a DBPF package file. The constructor loads the header and index table into
 * entry storage, and FetchResource then reads resources from disk on demand, decompresses them and
 * parses them into a requested type. When caching is on, parsed resources are kept in
 * loaded_resources with change and key-change handlers attached. Add, Remove and key changes keep
 * the cache and the entry pointers in step. Save and Defragment write a new file in a fixed order:
 * data from byte 96, then the index table, then the header at offset 0, because the header needs
 * the index position, size and entry count known only after the first two steps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using SolneNia.Data.IO.Core;
using SolneNia.Shared.Util;
using SolneNia.Logging;
using SolneNia.Util;

namespace SolneNia.Data.IO.Package
{
    /// <summary>
    /// Acts as both the package model and a name map. It raises CollectionChanged when Add or
    /// Remove adds or removes a pointer, ResourceUpdated when a cached resource changes, and
    /// PropertyChanged for its own properties.
    /// </summary>
    public class DBPFPackage : IDBPFPackage, System.Collections.Specialized.INotifyCollectionChanged, System.ComponentModel.INotifyPropertyChanged, IDisposable, IPackageEntryQuery, INameMap
    {
        /// <summary>
        /// Path of the backing file. Null or empty marks a package with no file, which IsNew,
        /// FetchResource and Save all test.
        /// </summary>
        private string filename;
        private readonly DBPFHeader header;
        /// <summary>
        /// Index layout flags read from the file. Saving resets them to None, so every record is
        /// written with its full type, group and instance.
        /// </summary>
        private IndexFlags index_flags;
        /// <summary>
        /// Type, group and high instance half shared by all records when the matching index flags
        /// are set. ReadIndexTable fills it and uses it in place of per-record values.
        /// </summary>
        private IResourceKey static_key;
        private readonly IPackageEntryStorage entries;
        /// <summary>
        /// Resources already parsed, keyed by resource key. Save serializes these instead of
        /// copying their old bytes from the file.
        /// </summary>
        private readonly IPackageResourceCache loaded_resources;
        /// <summary>
        /// When false, fetched resources are not stored in loaded_resources and are parsed anew on
        /// each fetch.
        /// </summary>
        private bool cache;
        /// <summary>
        /// File name fragments that IsPatching looks for beside a game package.
        /// </summary>
        private const string kEAPatch = ".eaPatchDiff";
        private const string kDipEAPatch = "_DiP_STAGED.eaPatchBFI";

        public DBPFHeader Header => this.header;

        public bool IsGameFile
        {
            get
            {
                // True only when both a file name and a configured game path exist and the file
                // lies under that path.
                return !string.IsNullOrEmpty(this.Filename) && !string.IsNullOrEmpty(SolneNia.Shared.AppModel.Instance.Settings.GamePath) && FileUtil.IsSubfileOf(this.Filename, SolneNia.Shared.AppModel.Instance.Settings.GamePath);
            }
        }

        public long DiskSize
        {
            get
            {
                // Reads the current length on disk. This needs an existing file, so the package
                // must be neither new nor moved.
                var info = new FileInfo(this.Filename);
                return info.Length;
            }
        }

        public long DefragmentedSize
        {
            get
            {
                // Size that Save or Defragment will produce: a 96-byte header, the data blocks
                // back to back, the index records, and 4 bytes for the index flags word. For
                // example, two entries of 100 and 50 bytes give 96 + 64 + 150 + 4 = 314.
                return 96 + this.IndexSize + this.DataStreamSize + 4;
            }
        }

        public long IndexSize
        {
            get
            {
                // 32 bytes per record matches WriteIndexTable: seven 4-byte fields (type, group,
                // instance high, instance low, offset, size, decompressed size) plus two 2-byte
                // fields.
                return this.EntryCount * 32;
            }
        }

        public long DataStreamSize
        {
            get
            {
                // Sums stored sizes, which for compressed entries are the compressed sizes, so
                // this measures bytes on disk.
                return this.Entries.Sum(x => x.Size);
            }
        }

        public long FragmentedSize
        {
            get
            {
                // The entry with the highest offset ends the data region, so its NextOffset marks
                // where data stops in the current file, gaps included. With no entries this is 0.
                uint size = this.Entries
                    .OrderByDescending(x => x.Offset)
                    .Select(x => x.NextOffset)
                    .FirstOrDefault();

                return 96 + size + this.EntryCount * 32;
            }
        }

        public bool Cache
        {
            get
            {
                return this.cache;
            }
            set
            {
                if (this.cache == value)
                {
                    return;
                }

                if (value.Equals(this.cache))
                {
                    return;
                }

                this.cache = value;

                // Turning caching off flushes, which disposes every cached resource and drops
                // in-memory edits, since Save only re-serializes resources still in the cache.
                if (!this.cache)
                {
                    this.Flush();
                }

                this.OnPropertyChanged("Cache");
            }
        }

        public bool IsNew
        {
            get
            {
                // A package with no file name has never been loaded from or saved to disk.
                return string.IsNullOrEmpty(this.Filename);
            }
        }

        public bool IsMoved
        {
            get
            {
                // A named package whose file is no longer on disk.
                return !this.IsNew && !File.Exists(this.Filename);
            }
        }

        public bool IsPatching
        {
            get
            {
                // Only game files present on disk are checked.
                if (this.IsNew || this.IsMoved || !this.IsGameFile)
                {
                    return false;
                }

                var info = new FileInfo(this.filename);
                // Searches the package's own directory for any file whose name contains this
                // package's file name together with either marker. For "x.package", a file named
                // "x.package.eaPatchDiff" matches.
                return Directory.EnumerateFiles(info.DirectoryName).Where(x => x.Contains(Path.GetFileName(this.Filename)))
                    .ToArray().Any(x => x.Contains(kEAPatch) || x.Contains(kDipEAPatch));
            }
        }

        public static bool debugging = false;
        /// <summary>
        /// When set, FetchResource passes every resource it parses from disk to Profiler.
        /// </summary>
        public static bool ProfileResourceAllocations = false;
        internal static ProfileUtil Profiler = new ProfileUtil();

        /// <summary>
        /// Every collaborator is optional and falls back to a default. A null or missing file gives
        /// an empty new package; otherwise the index table is read at once. Patched game files are
        /// refused before anything is read, and any read failure is wrapped in PackageLoadException
        /// with this package attached.
        /// </summary>
        public DBPFPackage(string filename = null, bool cache = true, IPackageEntryStorage storage = null, IPackageResourceCache cache_storage = null, IPackageCompressor compressor = null)
        {
            this.filename = filename;
            this.cache = cache;
            this.header = new DBPFHeader();
            this.static_key = new ResourceKey();

            this.loaded_resources = cache_storage ?? new DictionaryPackageResourceCache();
            this.entries = storage ?? new ListPackageEntryStorage();
            this.Compressor = compressor ?? new PackageCompressor();

            if (this.IsPatching)
            {
                throw new PatchException(this);
            }

            if (!string.IsNullOrEmpty(filename) && File.Exists(filename))
            {
                try
                {
                    this.ReadIndexTable();
                }
                catch (Exception e)
                {
                    throw new PackageLoadException(this, e);
                }
            }
        }

        public void ClearUnmodified()
        {
            this.loaded_resources.ClearUnmodified();
        }

        public IPackedResource[] ChangedResources
        {
            get
            {
                // Only cached resources are listed, so edits to resources fetched with nocache or
                // dropped by Flush do not appear.
                return this.loaded_resources.Values.Where(x => x.IsChanged).ToArray();
            }
        }

        public string Filename
        {
            get
            {
                return this.filename;
            }
            set
            {
                // Comparison is ordinal, so a path that differs only in case still counts as a
                // change.
                if (string.Equals(this.filename, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.filename = value;

                // Raised for every property derived from the file name, so bound views refresh.
                this.OnPropertyChanged("IsGameFile");
                this.OnPropertyChanged("IsPatching");
                this.OnPropertyChanged("DiskSize");
                this.OnPropertyChanged("IsNew");
                this.OnPropertyChanged("IsMoved");
                this.OnPropertyChanged("Filename");
            }
        }

        public IEnumerable<IDBPFResourcePointer> Entries
        {
            get
            {
                // Returns the storage's items directly. Save and Defragment update offsets and
                // sizes on these same pointer objects.
                return this.entries.Items;
            }
        }

        /// <summary>
        /// Discards cached resources and current entries, then rebuilds the pointers from the index
        /// table on disk. The header gives the table's position and its record count.
        /// </summary>
        public void ReadIndexTable()
        {
            if (string.IsNullOrEmpty(this.filename))
            {
                throw new InvalidOperationException("No file loaded found");
            }

            var selfIndexes = new List<IDBPFResourcePointer>();

            using (var stream = File.OpenRead(this.filename))
            using (var reader = new BinaryReader(stream))
            {
                // Flush and Clear run only after the file has opened, so an open failure leaves
                // the current state untouched. A failure later in the read leaves the package with
                // no entries, because the new pointers are stored only after the whole table is
                // read.
                this.Flush();
                this.entries.Clear();

                try
                {
                    this.header.Read(stream);
                }
                catch (NotASimsPackageException nsp)
                {
                    // Attaches this package to the exception so handlers know which file was
                    // rejected.
                    nsp.Package = this;
                    throw;
                }
                catch (Exception)
                {
                    throw;
                }

                stream.Seek(this.header.IndexRecordPosition, SeekOrigin.Begin);

                // Each set flag means that key part is stored once here instead of in every
                // record. The shared values follow in the same order the flags are tested below.
                this.index_flags = (IndexFlags)reader.ReadUInt32();

                if (this.index_flags.HasFlag(IndexFlags.ConstantType))
                {
                    this.static_key.Type = reader.ReadUInt32();
                }

                if (this.index_flags.HasFlag(IndexFlags.ConstantGroup))
                {
                    this.static_key.Group = reader.ReadUInt32();
                }

                if (this.index_flags.HasFlag(IndexFlags.ConstantInstanceEx))
                {
                    // Only the high 32 bits of the instance are shared; the low half is read from
                    // every record.
                    this.static_key.Instance |= (ulong)reader.ReadUInt32() << 32;
                }

                for (var i = 0; i < this.header.IndexRecordEntryCount; i++)
                {
                    var index = new DBPFResourcePointer()
                    {
                        Key = new ResourceKey()
                        {
                            Type = this.index_flags.HasFlag(IndexFlags.ConstantType) ? this.static_key.Type : reader.ReadUInt32(),
                            Group = this.index_flags.HasFlag(IndexFlags.ConstantGroup) ? this.static_key.Group : reader.ReadUInt32(),
                        }
                    };

                    ulong hi, lo;
                    if (this.index_flags.HasFlag(IndexFlags.ConstantInstanceEx))
                    {
                        hi = (this.static_key.Instance >> 32);
                    }
                    else
                    {
                        hi = reader.ReadUInt32();
                    }

                    lo = reader.ReadUInt32();
                    // Joins the halves: hi 0x1 and lo 0x2 give instance 0x0000000100000002.
                    index.Key.Instance = (hi << 32) + lo;

                    index.Offset = reader.ReadUInt32();

                    var size = reader.ReadUInt32();
                    // The top bit of the size word is a flag, not part of the size. A raw value of
                    // 0x80000064 gives Size 100 with the flag set.
                    index.Size = size & ~0x80000000;
                    index.SizeDecompressed = reader.ReadUInt32();

                    // The compression type and committed fields are present only when that flag is
                    // set. Records without it keep the pointer's default values.
                    if ((size & 0x80000000) > 0)
                    {
                        index.CompressionType = (DBPFCompressionType)reader.ReadUInt16();
                        index.Committed = reader.ReadUInt16();
                    }

                    selfIndexes.Add(index);
                }
            }

            this.entries.AddEntries(selfIndexes);
        }

        /// <summary>
        /// Puts the resource in the cache and makes sure a pointer exists for its key. A different
        /// object already cached under the same key is replaced, its change handlers are moved, and
        /// ResourceUpdated is raised; adding the same object again changes nothing in the cache. A
        /// new pointer carries only the key and the requested compression; Save fills in its offset
        /// and sizes when it writes the data.
        /// </summary>
        public void Add(IPackedResource resource, DBPFCompressionType compression_type = DBPFCompressionType.Zlib)
        {
            IPackedResource currentResource = null;
            if (this.loaded_resources.TryGetValue(resource.Key, out currentResource))
            {
                if (!ReferenceEquals(currentResource, resource))
                {
                    if (currentResource != null)
                    {
                        this.UnsubscribeToResourceChanges(currentResource);
                    }

                    currentResource = resource;

                    if (currentResource != null)
                    {
                        this.SubscribeToResourceChanges(currentResource);
                    }

                    this.loaded_resources[resource.Key] = currentResource;

                    this.OnResourceUpdated(resource);
                }
            }
            else
            {
                this.loaded_resources[resource.Key] = resource;
                this.SubscribeToResourceChanges(resource);
            }

            if (!this.entries.Contains(resource.Key))
            {
                var index = new DBPFResourcePointer()
                {
                    Key = new ResourceKey(resource.Key),
                    CompressionType = compression_type
                };

                this.AddEntry(index);

                this.OnResourceAdded(index);
            }
        }

        /// <summary>
        /// Paired with UnsubscribeToResourceChanges when a resource enters and leaves the cache.
        /// Subscribing twice would deliver each event twice.
        /// </summary>
        private void SubscribeToResourceChanges(IPackedResource r)
        {
            r.PropertyChanged += this.ResourcePropertyChanged;
            r.KeyChanged += this.ResourceKeyChanged;
        }

        private void UnsubscribeToResourceChanges(IPackedResource r)
        {
            r.PropertyChanged -= this.ResourcePropertyChanged;
            r.KeyChanged -= this.ResourceKeyChanged;
        }

        /// <summary>
        /// Moves the cached resource and its pointer from the old key to the new one. The pointer
        /// is taken out of storage before its key is rewritten and then added again, so storage
        /// receives it under the new key.
        /// </summary>
        private void ResourceKeyChanged(object sender, ResourceKeyChangedEventArgs e)
        {
            var preResource = (IPackedResource)sender;

            this.loaded_resources.Remove(e.From);
            this.loaded_resources[e.To] = preResource;

            var pointer = this.entries.FindKey(e.From);

            if (pointer != null)
            {
                this.entries.Remove(pointer);
                pointer.Set(e.To);
                this.entries.Add(pointer);
            }
        }

        /// <summary>
        /// A null resource is ignored; otherwise removal goes by the resource's current key.
        /// </summary>
        public void Remove(IPackedResource resource)
        {
            if (resource == null)
            {
                return;
            }

            this.Remove(resource.Key);
        }

        /// <summary>
        /// Removes the pointer and raises a Remove change, then drops any cached resource under the
        /// key. The cache step runs even when no pointer was found. Null keys are ignored.
        /// </summary>
        public void Remove(IResourceKey key)
        {
            if (key == null)
            {
                return;
            }

            var index = this.FindEntry(key);
            if (index != null)
            {
                // In a merged package the manifest also lists the resource, so it is updated as
                // well.
                if (this.IsMerged)
                {
                    this.Manifest.RemoveResource(key);
                }

                this.RemoveEntry(index);

                this.OnResourceRemoved(index);
            }

            IPackedResource res = null;
            if (this.loaded_resources.TryGetValue(key, out res))
            {
                this.UnsubscribeToResourceChanges(res);
                this.loaded_resources.Remove(key);
            }
        }

        public int EntryCount
        {
            get
            {
                return this.entries.EntryCount;
            }
        }

        /// <summary>
        /// Empties the cache: each resource is unsubscribed and disposed if it is disposable. Edits
        /// held only in those objects are lost, because later saves copy the on-disk bytes for
        /// entries that are not cached.
        /// </summary>
        public void Flush()
        {
            foreach (var r in this.loaded_resources.Values)
            {
                this.UnsubscribeToResourceChanges(r);

                ((r as IDisposable))?.Dispose();
            }

            this.loaded_resources.Clear();
        }

        /// <summary>
        /// Writes the whole package to a temp file, then copies it over the package's path. With
        /// out_file, the package is renamed to that path before the copy, so the copy lands there
        /// and the old file is left as it was. With temp_path, the result stays at temp_path: no
        /// copy is made and that file is not deleted.
        /// </summary>
        public void Save(string out_file = null, bool inline = false, string temp_path = null)
        {
            var tmp = temp_path ?? Path.GetTempFileName();

            // update updated resources (size, offset)
            if (!string.IsNullOrEmpty(this.filename))
            {
                // Reloads the index from disk. Entries matching a record there take its offset,
                // sizes and compression, so WriteDataStream, which copies uncached entries from
                // the current file, reads them at that file's own offsets.
                var old_package = new DBPFPackage(this.filename);

                foreach (var in_storage in old_package.Entries)
                {
                    var in_memory = this.Entries.FirstOrDefault(x => x.Equals(in_storage));

                    if (in_memory != null)
                    {
                        if (in_memory.Offset != in_storage.Offset)
                        {
                            in_memory.Offset = in_storage.Offset;
                        }

                        if (in_memory.Size != in_storage.Size)
                        {
                            in_memory.Size = in_storage.Size;
                        }

                        if (in_memory.SizeDecompressed != in_storage.SizeDecompressed)
                        {
                            in_memory.SizeDecompressed = in_storage.SizeDecompressed;
                        }

                        if (in_memory.CompressionType != in_storage.CompressionType)
                        {
                            in_memory.CompressionType = in_storage.CompressionType;
                        }
                    }
                }
            }

            try
            {
                Stream pkg_stream = null;
                // A package with no file on disk is written with no source stream. That only
                // succeeds when every entry is cached, since WriteDataStream throws for any other
                // entry.
                if (File.Exists(this.filename))
                {
                    pkg_stream = File.OpenRead(this.filename);
                }

                this.SaveTempPackage(out_file, tmp, pkg_stream);
                // Closed before the copy below writes over the same path.
                pkg_stream?.Close();

                // copy the temp package back over the original file
                if (tmp != temp_path)
                {
                    File.Copy(tmp, this.filename, true);
                }
            }
            catch (Exception e)
            {
                // Logs and rethrows; the finally block still removes a temp file created here.
                BRADATOLog.Instance.Log(e);
                throw;
            }
            finally
            {
                // delete temp package if not given  an output path
                if (tmp != temp_path && File.Exists(tmp))
                {
                    try
                    {
                        File.Delete(tmp);
                    }
                    catch (Exception e)
                    {
                        BRADATOLog.Instance.Log(e);
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites the package file in place with the data blocks packed back to back. A packed
        /// copy is built in a temp file in the same order as Save, then copied over the original,
        /// whose length is first set to match. Cached resources are re-serialized; the others are
        /// moved from their old offsets.
        /// </summary>
        public void Defragment()
        {
            var tmp = Path.GetTempFileName();

            try
            {
                const int buffer_size = 16 * 1024 * 1024; // 16 MiB buffer.

                using (var stream = File.Open(this.filename, FileMode.OpenOrCreate, FileAccess.ReadWrite))
                using (var final_stream = File.Create(tmp))
                {
                    long new_size = this.DefragmentedSize;

                    final_stream.SetLength(new_size);

                    // Clears the shared-key layout so WriteIndexTable writes every key part in
                    // every record.
                    this.index_flags = IndexFlags.None;
                    this.static_key = new ResourceKey();

                    final_stream.Seek(96, SeekOrigin.Begin);
                    this.WriteDataStream(stream, final_stream);
                    this.WriteIndexTable(final_stream);
                    this.WriteHeader(final_stream);

                    // Every block has already been read from stream into the temp file, so
                    // overwriting the original from position 0 cannot overwrite data that is still
                    // unread.
                    stream.SetLength(final_stream.Length);
                    stream.Position = 0;
                    final_stream.Position = 0;

                    final_stream.CopyTo(stream, buffer_size);
                    final_stream.Flush();
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (File.Exists(tmp))
                {
                    try
                    {
                        File.Delete(tmp);
                    }
                    catch (Exception e)
                    {
                        BRADATOLog.Instance.Log(e);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the complete new package in tmp and updates the in-memory header and pointer
        /// offsets to match it. The rename to out_file happens only after all three writes succeed.
        /// </summary>
        private void SaveTempPackage(string out_file, string tmp, Stream pkg_stream)
        {
            using (var final_stream = File.Create(tmp))
            {
                long new_size = this.DefragmentedSize;

                // Pre-sizes the file to the expected length; WriteIndexTable trims it to the bytes
                // actually written.
                final_stream.SetLength(new_size);

                this.index_flags = IndexFlags.None;
                this.static_key = new ResourceKey();

                // Data blocks start right after the 96-byte header, which is written last.
                final_stream.Seek(96, SeekOrigin.Begin);
                this.WriteDataStream(pkg_stream, final_stream);
                this.WriteIndexTable(final_stream);
                this.WriteHeader(final_stream);

                if (out_file != null)
                {
                    this.filename = out_file;
                }
            }
        }

        /// <summary>
        /// Must run after WriteIndexTable, which sets the index position and size that the header
        /// records. The stream position is restored afterwards.
        /// </summary>
        public void WriteHeader(FileStream tmp_stream)
        {
            this.header.IndexRecordEntryCount = (uint)this.EntryCount;

            var original_position = tmp_stream.Position;
            tmp_stream.Seek(0, SeekOrigin.Begin);
            this.header.Write(tmp_stream);
            tmp_stream.Position = original_position;
        }

        /// <summary>
        /// Writes the index at the current position and records its start and length in the header.
        /// Both callers set index_flags to None first. The flags word is written as 0, so readers
        /// expect full keys in every record, and the branches below then write type and group for
        /// each record.
        /// </summary>
        public void WriteIndexTable(FileStream tmp_stream)
        {
            var writer = new BinaryWriter(tmp_stream);

            this.header.IndexRecordPosition = (uint)tmp_stream.Position;

            // if index_flags is none we can't skip anything!
            writer.Write(0);

            if (this.index_flags.HasFlag(IndexFlags.ConstantType))
            {
                writer.Write(this.static_key.Type);
            }

            if (this.index_flags.HasFlag(IndexFlags.ConstantGroup))
            {
                writer.Write(this.static_key.Group);
            }

            foreach (var entry in this.Entries)
            {
                if (!this.index_flags.HasFlag(IndexFlags.ConstantType))
                {
                    writer.Write(entry.Type);
                }

                if (!this.index_flags.HasFlag(IndexFlags.ConstantGroup))
                {
                    writer.Write(entry.Group);
                }

                // Splits the instance: 0x0000000100000002 gives hi 0x1 and lo 0x2, the reverse of
                // ReadIndexTable.
                uint hi = (uint)((entry.Instance & 0xFFFFFFFF00000000) >> 32);
                uint lo = (uint)(entry.Instance & 0x00000000FFFFFFFF);

                writer.Write(hi);

                writer.Write(lo);
                writer.Write(entry.Offset);

                // Sets the top bit on every record so a reader always reads the two 16-bit fields
                // that follow. Sizes must stay below 2^31 for this to round-trip.
                uint sent = (entry.Size | 0x80000000);
                writer.Write(sent);
                writer.Write(entry.SizeDecompressed);
                ushort ct = (ushort)entry.CompressionType;
                writer.Write(ct);
                writer.Write(entry.Committed);
            }

            var original_position = tmp_stream.Position;
            // Index length in bytes. With no flags it is 4 + 32 per record, so 3 records give 100.
            this.header.IndexRecordSize = (uint)(original_position - this.header.IndexRecordPosition);
            // Cuts off any bytes left over from the pre-sizing, so the file ends right after the
            // index.
            if (original_position != tmp_stream.Length)
            {
                tmp_stream.SetLength(original_position);
            }
        }

        /// <summary>
        /// Lays out the entries' data contiguously in storage order and rewrites each pointer's
        /// Offset to its new position. Cached resources are serialized, through the resource's own
        /// writer when it has one. All other entries are copied raw from src_stream, which must be
        /// a file stream for them.
        /// </summary>
        private void WriteDataStream(Stream src_stream, FileStream final_stream)
        {
            foreach (var index in this.Entries)
            {
                IPackedResource loaded_resource = null;
                // The pointer itself serves as the cache key here.
                if (this.loaded_resources.TryGetValue(index, out loaded_resource))
                {
                    index.Offset = (uint)final_stream.Position;

                    var writeResourceStream = (loaded_resource as IWriteResourceStream);
                    if (writeResourceStream != null)
                    {
                        writeResourceStream.WriteResourceStream(final_stream, loaded_resource, index);
                    }
                    else
                    {
                        this.WriteResourceStream(final_stream, loaded_resource, index);
                    }

                    // Temporary resources leave the cache once they are written.
                    if (loaded_resource is ITemporaryResource)
                    {
                        this.loaded_resources.Remove(loaded_resource.Key);
                    }
                }
                else if (src_stream is FileStream)
                {
                    // fast file write, no need to load into memory
                    if ((long)index.Offset + index.Size > src_stream.Length)
                    {
                        // Offset and size are added as long so the sum cannot wrap around. A block
                        // running past the end of the source stops the save.
                        throw new InvalidDataException(
                            $"Resource {index} extends beyond the end of the package.");
                    }

                    src_stream.Seek(index.Offset, SeekOrigin.Begin);

                    // Raw bytes are copied unchanged, so the size, decompressed size and
                    // compression stay as stored.
                    var temp_buffer = new byte[index.Size];
                    src_stream.Read(temp_buffer, 0, temp_buffer.Length);

                    // The offset is rewritten only after the read, which still needed the old
                    // value.
                    index.Offset = (uint)final_stream.Position;

                    final_stream.Write(temp_buffer, 0, temp_buffer.Length);
                }
                else
                {
                    // Reached when an uncached entry has no file stream to copy from. The message
                    // separates a file that has vanished from a package that never had one.
                    if (!File.Exists(this.filename) && !string.IsNullOrEmpty(this.filename))
                    {
                        throw new FileNotFoundException("Unable to find package ", this.filename);
                    }
                    else
                    {
                        throw new InvalidOperationException("An unknown error has occurred saving your .package");
                    }
                }
            }
        }

        /// <summary>
        /// Serializes the resource into memory and compresses it when that saves space. It then
        /// updates the pointer's sizes and compression, writes the bytes and marks the resource
        /// unchanged.
        /// </summary>
        private void WriteResourceStream(FileStream final_stream, IPackedResource resource, IDBPFResourcePointer index)
        {
            byte[] src_buffer = null;

            using (var temp_stream = new MemoryStream())
            {
                resource.Write(temp_stream);

                src_buffer = new byte[temp_stream.Length];

                temp_stream.Position = 0;
                temp_stream.Read(src_buffer, 0, src_buffer.Length);
            }

            // The decompressed size is the serialized length, whatever compression is finally
            // used.
            index.SizeDecompressed = (uint)src_buffer.Length;

            // Payloads of 4 bytes or fewer are always stored uncompressed.
            if (src_buffer.Length > 4)
            {
                var compressed = this.Compress(src_buffer, index.CompressionType);

                // Falls back to uncompressed when the compressor returns nothing or no saving. For
                // example, 100 bytes that compress to 100 or more are stored as the original 100.
                if (compressed == null || compressed.Length >= src_buffer.Length)
                {
                    index.CompressionType = DBPFCompressionType.Uncompressed;
                }
                else
                {
                    src_buffer = compressed;
                }
            }
            else
            {
                index.CompressionType = DBPFCompressionType.Uncompressed;
            }

            index.Size = (uint)src_buffer.Length;

            this.entries.UpdateIndex(index);

            final_stream.Write(src_buffer, 0, src_buffer.Length);

            // Cleared only after the write, so a failure part-way leaves the resource marked as
            // changed.
            resource.IsChanged = false;
        }

        /// <summary>
        /// Key-based overloads resolve the key to its pointer through FindKey. All overloads end in
        /// FetchResource(Type, IDBPFResourcePointer, bool).
        /// </summary>
        public T FetchResource<T>(IResourceKey key, bool nocache = false) where T : class, IPackedResource, new()
        {
            return this.FetchResource<T>(this.FindKey(key), nocache);
        }

        public T FetchResource<T>(IResourceKey key) where T : class, IPackedResource, new()
        {
            return this.FetchResource<T>(key, false);
        }

        public T FetchResource<T>(IDBPFResourcePointer index) where T : class, IPackedResource, new()
        {
            return this.FetchResource<T>(index, false);
        }

        public T FetchResource<T>(IDBPFResourcePointer index, bool nocache = false) where T : class, IPackedResource, new()
        {
            return this.FetchResource(typeof(T), index, nocache) as T;
        }

        public IPackedResource FetchResource(Type t, IResourceKey key, bool nocache = false)
        {
            return this.FetchResource(t, this.FindKey(key), nocache);
        }

        /// <summary>
        /// Returns null for a null pointer or a deleted record, and on a cache miss also when the
        /// package has no file on disk. With caching on and nocache false, a cached object of
        /// exactly type t is returned as is. Otherwise the bytes are read, decompressed and parsed
        /// into a new t.
        /// </summary>
        public IPackedResource FetchResource(Type t, IDBPFResourcePointer index, bool nocache = false)
        {
            if (index == null)
            {
                return null;
            }

            if (index.CompressionType == DBPFCompressionType.DeletedRecord)
            {
                BRADATOLog.Instance.Log(LogLevel.Debug, $"Resource not found: {index} {t}");
                return null;
            }

            IPackedResource defaultResource = null;

            if (this.cache && !nocache && this.loaded_resources.TryGetValue(index, out defaultResource))
            {
                if (defaultResource.GetType() == t)
                {
                    return defaultResource;
                }

                // If this default resource type does not match the given type then create a temporary resource of the
                // proper type and copy the content over.
                using (var stream = new MemoryStream())
                {
                    defaultResource.Write(stream);

                    var t_resource = (IPackedResource)Activator.CreateInstance(t);
                    t_resource.Key.Set(index);

                    stream.Position = 0;

                    t_resource.Read(stream);

                    t_resource.IsChanged = false;

                    // The new type must consume every byte the old one wrote; leftover bytes mean
                    // the two types disagree on the format.
                    if (stream.Position != stream.Length)
                    {
                        throw new UnreadableResourceException(index, this);
                    }

                    // The converted object replaces the cached one under the same key, so later
                    // fetches of t hit the cache and the old object no longer raises events here.
                    this.loaded_resources[defaultResource.Key] = t_resource;

                    this.UnsubscribeToResourceChanges(defaultResource);
                    this.SubscribeToResourceChanges(t_resource);

                    return t_resource;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(this.filename) || !File.Exists(this.filename))
                {
                    return null;
                }

                byte[] src_buffer = null;

                using (var stream = File.OpenRead(this.filename))
                {
                    var reader = stream;

                    // The bounds check uses long arithmetic so offset plus size cannot wrap
                    // around.
                    if ((long)index.Offset + index.Size > reader.Length)
                    {
                        throw new CorruptResourceException(index, this,
                            new InvalidDataException(
                                $"Resource {index} extends beyond the end of the package."));
                    }

                    reader.Seek(index.Offset, SeekOrigin.Begin);

                    src_buffer = new byte[index.Size];
                    reader.Read(src_buffer, 0, src_buffer.Length);
                }

                if (index.Compressed)
                {
                    try
                    {
                        // Any failure here, including the size check below, reaches the catch and
                        // is reported as CorruptResourceException.
                        src_buffer = this.Decompress(src_buffer, index.SizeDecompressed, index.CompressionType);

                        if (src_buffer.Length != index.SizeDecompressed)
                        {
                            var reopened_package = new DBPFPackage(this.Filename);
                            var reopened_entry = reopened_package.Entries.FirstOrDefault(x => x.Equals(index)); // cant refetch!

                            throw new ResourceException(index, this,
                                new InvalidDataException(
                                    $"Expected {index.SizeDecompressed} bytes but only found {src_buffer.Length}."));
                        }
                    }
                    catch (Exception e)
                    {
                        throw new CorruptResourceException(index, this, e);
                    }
                }

                // t needs a parameterless constructor for Activator.
                var resource = (IPackedResource)Activator.CreateInstance(t);

                if (ProfileResourceAllocations)
                {
                    Profiler.Add(resource);
                }

                // The key is set before Read. If Read changes it, the check below restores the
                // pointer's key.
                resource.Key.Set(index);

                using (var stream = new MemoryStream(src_buffer))
                {
                    resource.Read(stream);
                    resource.IsChanged = false;

                    if (stream.Position != stream.Length)
                    {
                        throw new UnreadableResourceException(index, this);
                    }
                }

                if (!resource.Key.Equals(index))
                {
                    resource.Key.Set(new ResourceKey(index));
                }

                // Results fetched with nocache are not tracked, so their edits are not saved
                // unless they are passed to Add.
                if (this.cache && !nocache)
                {
                    this.loaded_resources[resource.Key] = resource;
                    this.SubscribeToResourceChanges(resource);
                }

                return resource;
            }
        }

        /// <summary>
        /// Any property change on a cached resource is reported as ResourceUpdated on the package.
        /// </summary>
        private void ResourcePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            var r = (PackedResource)sender;
            this.OnResourceUpdated(r);
        }

        /// <summary>
        /// Assigned through the Compressor property, whose setter raises PropertyChanged; the
        /// constructor uses that setter too.
        /// </summary>
        private IPackageCompressor compressor;

        public byte[] Decompress(byte[] data, uint length, DBPFCompressionType type)
        {
            return this.Compressor.Decompress(data, length, type);
        }

        public IPackageCompressor Compressor
        {
            get
            {
                return this.compressor;
            }
            set
            {
                if (object.Equals(this.compressor, value))
                {
                    return;
                }

                this.compressor = value;

                this.OnPropertyChanged("Compressor");
            }
        }

        public byte[] Compress(byte[] data, DBPFCompressionType type)
        {
            return this.Compressor.Compress(data, type);
        }

        /// <summary>
        /// A package counts as merged when it holds at least one manifest-type entry.
        /// </summary>
        public bool IsMerged
        {
            get
            {
                return this.FindAllByType(BRADATOMergedPackageManifest.Type).Any();
            }
        }

        public BRADATOMergedPackageManifest Manifest
        {
            get
            {
                // Fetches the first manifest entry found, or returns null when there is none.
                return this.FindAllByType(BRADATOMergedPackageManifest.Type).Select(FetchResource<BRADATOMergedPackageManifest>).FirstOrDefault();
            }
        }

        public void ClearManifest()
        {
            var manifest = this.Manifest;
            if (manifest == null)
            {
                return;
            }

            // Copied to an array first, because Remove changes the storage being enumerated.
            var to_remove = this.FindAllByType(BRADATOMergedPackageManifest.Type).ToArray();
            foreach (var index in to_remove)
            {
                this.Remove(index);
            }
        }

        public IEnumerable<IDBPFResourcePointer> FindAll()
        {
            return this.entries.Items;
        }

        public IEnumerable<IDBPFResourcePointer> FindAllByType(uint type_id)
        {
            return this.entries.FindAllByType(type_id);
        }

        public IEnumerable<IDBPFResourcePointer> FindAllByInstance(ulong instance)
        {
            return this.entries.FindAllByInstance(instance);
        }

        public IEnumerable<IDBPFResourcePointer> FindByTypes(uint[] types)
        {
            return entries.FindByTypes(types);
        }

        public IEnumerable<IDBPFResourcePointer> FindByTypeAndInstance(uint type_id, ulong instance)
        {
            return this.entries.FindByTypeAndInstance(type_id, instance);
        }

        /// <summary>
        /// Filters the current entries again on each enumeration.
        /// </summary>
        public IEnumerable<IDBPFResourcePointer> FindAll(Func<IDBPFResourcePointer, bool> selector)
        {
            return this.Entries.Where(selector);
        }

        public IDBPFResourcePointer FindKey(IResourceKey key)
        {
            return this.FindEntry(key);
        }

        #region IDisposable

        /// <summary>
        /// Disposing only empties the cache; the methods here open and close the file within each
        /// call.
        /// </summary>
        public void Dispose()
        {
            this.Flush();
        }

        #endregion

        #region PropertyChanged

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #endregion

        public event System.EventHandler<ResourceUpdatedEventArgs> ResourceUpdated;

        public event System.Collections.Specialized.NotifyCollectionChangedEventHandler CollectionChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnResourceUpdated(IPackedResource r)
        {
            this.ResourceUpdated?.Invoke(this, new ResourceUpdatedEventArgs(r));
        }

        protected virtual void OnResourceAdded(IDBPFResourcePointer r)
        {
            // Wraps the single pointer in a list, the form that NotifyCollectionChangedEventArgs
            // takes for changed items.
            this.CollectionChanged?.Invoke(this,
                new System.Collections.Specialized.NotifyCollectionChangedEventArgs(
                    System.Collections.Specialized.NotifyCollectionChangedAction.Add,
                    new[]
                    {
                        r
                    }.ToList()));
        }

        protected virtual void OnResourceRemoved(IDBPFResourcePointer r)
        {
            this.CollectionChanged?.Invoke(this,
                new System.Collections.Specialized.NotifyCollectionChangedEventArgs(
                    System.Collections.Specialized.NotifyCollectionChangedAction.Remove,
                    new[]
                    {
                        r
                    }.ToList()));
        }

        /// <summary>
        /// Every key lookup here, including Remove and the key-based FetchResource overloads, goes
        /// through this method.
        /// </summary>
        public virtual IDBPFResourcePointer FindEntry(IResourceKey key)
        {
            return this.entries.FindKey(key);
        }

        public void AddEntry(IDBPFResourcePointer entry)
        {
            this.entries.Add(entry);
        }

        public void RemoveEntry(IDBPFResourcePointer entry)
        {
            this.entries.Remove(entry);
        }

        public override string ToString()
        {
            // The hash code tells apart instances that share a file name.
            return $"[{this.GetType().Name} {this.GetHashCode():X8}] {this.filename}";
        }

        /// <summary>
        /// Scans name map entries in storage order, skipping deleted records, and returns the first
        /// name found for the instance, or null. Each name map is fetched, and so cached when
        /// caching is on.
        /// </summary>
        public string GetName(ulong instance)
        {
            foreach (var entry in this.Entries)
            {
                if (entry.Type != NameMapResource.Type || entry.CompressionType == DBPFCompressionType.DeletedRecord)
                {
                    continue;
                }

                var res = this.FetchResource<NameMapResource>(entry);
                var nameMapEntry = res.Entries.FirstOrDefault(x => x.Instance == instance);
                if (nameMapEntry != null)
                {
                    return nameMapEntry.Name;
                }
            }

            return null;
        }

        /// <summary>
        /// Renames the first existing record for the instance in place and returns without raising
        /// events. Otherwise it adds a record to the first name map, creating and adding one when
        /// the package has none.
        /// </summary>
        public void SetName(ulong instance, string value)
        {
            NameMapResource firstNmr = null;

            foreach (var entry in this.Entries)
            {
                if (entry.Type != NameMapResource.Type || entry.CompressionType == DBPFCompressionType.DeletedRecord)
                {
                    continue;
                }

                var res = this.FetchResource<NameMapResource>(entry);
                if (firstNmr == null)
                {
                    firstNmr = res;
                }

                var nameMapEntry = res.Entries.FirstOrDefault(x => x.Instance == instance);
                if (nameMapEntry == null || nameMapEntry.Instance != instance)
                {
                    continue;
                }

                nameMapEntry.Name = value;
                return;
            }

            // A package without a name map gets a new one, added so that it is saved.
            if (firstNmr == null)
            {
                firstNmr = new NameMapResource();
                this.Add(firstNmr);
            }

            firstNmr.Entries.Add(new NameMapResource.Entry() { Instance = instance, Name = value });

            // Only cached resources with this instance are notified; uncached ones get no event.
            foreach (var r in this.loaded_resources.Values)
            {
                if (r.Key.Instance == instance)
                {
                    this.OnResourceUpdated(r);
                }
            }
        }
    }
}
