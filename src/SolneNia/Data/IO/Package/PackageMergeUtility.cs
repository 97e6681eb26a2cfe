/*
 * Builds and edits one merged package file whose manifest resource records which original
 * packages, in which folders, own which resource keys. Merging writes new resource data from where
 * the old index table began, then the manifest, the index table and the header; unmerging copies
 * each listed package's resources back into separate package files. Deleting packages or folders
 * drops index entries and rewrites manifest, index and header, but data bytes already stored
 * before the index position are not moved, and CheckFragmentation reports the gaps between
 * entries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Util;

namespace SolneNia.Data.IO.Package {
    public class PackageMergeUtility {
        DBPFPackage merged_package;

        public BRADATOMergedPackageManifest Manifest { get => merged_package.Manifest; }
        public DBPFPackage Package { get => merged_package; }

        

        public PackageMergeUtility(string filename = null) : this(new DBPFPackage(filename, true)) {}
        
        /// <summary>
        /// A package without a manifest gets an empty one with an unnamed root, zlib-compressed and
        /// saved, so later calls find a manifest.
        /// </summary>
        public PackageMergeUtility(DBPFPackage package) {
            merged_package = package;
            if (!merged_package.IsMerged) {
                var manifest = new BRADATOMergedPackageManifest() {
                    Root = {Name = ""}
                };
                merged_package.Add(manifest, DBPFCompressionType.Zlib);
                merged_package.Save(null);
            }
        }

        public void Unmerge(string filepath) {
            UnmergeMergedFolder(merged_package.Manifest.Root, filepath);
        }

        /// <summary>
        /// Recurses depth-first, creating one directory per folder level and one .package file per
        /// package item, with every output name passed through CombineWithinFolder.
        /// </summary>
        public void UnmergeMergedFolder(MergedFolderItem folder, string out_folder) {
            FileUtil.CreateDirectory(out_folder);
            foreach (var pkg in folder.Packages) {
                var filename = CombineWithinFolder(out_folder, pkg.Name + ".package");
                        
                var new_pkg_loader = new DBPFPackage(null, true);
                using (var streamReader = File.OpenRead(merged_package.Filename))
                using (var streamWriter = File.Create(filename)) {
                    // Resource data starts at byte 96; each new offset is the writer position just
                    // before that entry's bytes are copied, and the index table and header are
                    // written only after all entries are placed.
                    streamWriter.Position = 96;
                    foreach (var r in pkg.Resources) {
                        var entry = merged_package.FindEntry(r);
                        // Keys listed in the manifest but absent from the merged package's index
                        // are skipped.
                        if(entry == null) continue;
                        var new_entry = new DBPFResourcePointer() {
                            Key = new ResourceKey(entry),
                            Size = entry.Size,
                            SizeDecompressed = entry.SizeDecompressed,
                            CompressionType = entry.CompressionType,
                            Committed = entry.Committed,
                            Offset = (uint)streamWriter.Position,
                        };
                        new_pkg_loader.AddEntry(new_entry);
                        streamReader.Position = entry.Offset;
                        FileUtil.CopyStream(streamReader, streamWriter, (int)entry.Size);
                    }
                    new_pkg_loader.WriteIndexTable(streamWriter);
                    new_pkg_loader.WriteHeader(streamWriter);
                }
            }

            foreach (var child_folder in folder.Folders) {
                UnmergeMergedFolder(child_folder, CombineWithinFolder(out_folder, child_folder.Name));
            }
        }

        /// <summary>
        /// Throws when a name resolves outside base_folder, comparing full paths
        /// case-insensitively; for example base "out" with name "a" returns "out/a", while "../x"
        /// resolves beside "out" and throws InvalidDataException.
        /// </summary>
        private static string CombineWithinFolder(string base_folder, string name) {
            var combined = Path.Combine(base_folder, name);
            var root = Path.GetFullPath(string.IsNullOrEmpty(base_folder) ? "." : base_folder)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            var full = Path.GetFullPath(string.IsNullOrEmpty(combined) ? "." : combined)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            // The equality test allows a name that resolves to the base folder itself, such as "."
            // or an empty name.
            if (!string.Equals(full, root, StringComparison.OrdinalIgnoreCase) &&
                !full.StartsWith(root + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
                throw new InvalidDataException($"Manifest entry '{name}' resolves outside of '{base_folder}'.");
            return combined;
        }

        /// <summary>
        /// Detaching the package first keeps it out of the Any check below, so a resource leaves
        /// the file only when no remaining package lists it; pass commit false to batch deletions
        /// before one UpdateManifest.
        /// </summary>
        public void DeletePackage(MergedPackageItem package, bool commit = true) {
            package.Remove();
            foreach(var r in package.Resources)
                if (!merged_package.Manifest.EnumeratePackages().Any(p => p.Resources.Contains(r)))
                    merged_package.Remove(r);
            if (commit)
                UpdateManifest();
        }

        public void DeleteFolder(MergedFolderItem folder) {
            var stack = new Stack<MergedFolderItem>();
            stack.Push(folder);
            while (stack.Any()) {
                var cur = stack.Pop();
                // Children are pushed before the current folder is detached, so the whole subtree
                // is still walked.
                foreach(var i in cur.Folders) stack.Push(i);
                // ToArray snapshots the package list before the folder is changed.
                foreach (var p in cur.Packages.ToArray()) {    
                    // Unlike DeletePackage, entries are removed without checking whether packages
                    // outside this folder also list them.
                    foreach (var r in p.Resources) {
                        var entry = merged_package.FindEntry(r);
                        merged_package.RemoveEntry(entry);
                    }
                }
                cur.Remove();
            }

            UpdateManifest();
        }

        /// <summary>
        /// Drops the old manifest entry, cuts the file at the old index table position, then
        /// appends the current manifest, a fresh index table and the header.
        /// </summary>
        public void UpdateManifest() {
            var manifest = merged_package.Manifest;
            merged_package.ClearManifest();
            using (var s = File.OpenWrite(merged_package.Filename)) {
                s.Seek(merged_package.Header.IndexRecordPosition, SeekOrigin.Begin);
                s.SetLength(s.Position);
                WriteMergedPackageManifest(s, merged_package, manifest);
                merged_package.WriteIndexTable(s);
                merged_package.WriteHeader(s);
            }
        }

        /// <summary>
        /// Walks entries in index order and yields each gap as (start, length); for example an
        /// entry at 100 of size 20 followed by one at 130 yields (120, 10). Overlap, or entries out
        /// of offset order, throws CorruptResourceException.
        /// </summary>
        public IEnumerable<Tuple<uint, long>> CheckFragmentation() {
            var entries = merged_package.Entries.ToArray();
            IDBPFResourcePointer last = null;
            for (int i = 0; i < merged_package.EntryCount; i++) {
                var current = entries[i];
                if (last != null) {
                    var diff = current.Offset - (long)(last.Offset + last.Size);
                    if(diff < 0) throw new CorruptResourceException(last, merged_package, null);
                    if (diff > 0) {
                        yield return Tuple.Create(last.Offset + last.Size, diff);
                    }
                }
                last = current;
            }
        }
        
        public void AddFolder(MergedFolderItem folder, string filepath) {
            var packages = GetPackagesRecursive(filepath);
            // Passing the parent directory keeps the chosen folder's own name in manifest paths;
            // for example C:\mods\a\x.package added from C:\mods gets the folder path mods\a.
            Merge(folder, Path.GetDirectoryName(filepath), packages);
        }

        public void AddPackage(MergedFolderItem folder, IDBPFPackage package) {
            Merge(folder, Path.GetDirectoryName(package.Filename), new [] { package });
        }

        public void Merge(MergedFolderItem root, string filepath, IEnumerable<IDBPFPackage> packages_added) {
            List<IDBPFPackage> new_packages = new List<IDBPFPackage>();
            var manifest = merged_package.Manifest;
            // Size estimate: current disk size plus 32 bytes and the data size for each key not
            // already present, plus 32 and the compressed manifest; for example 1000 bytes plus
            // new resources of 100 and 50 gives 1214 before the manifest.
            long final_size = merged_package.DiskSize;
            var all_entries = new HashSet<IResourceKey>();

            foreach(var e in merged_package.Entries) all_entries.Add(e);

            foreach (var pkg in packages_added) {
                // Folder path relative to filepath, formed by removing filepath from the package's
                // directory name.
                var p = Path.GetDirectoryName(pkg.Filename).Replace(filepath, "");
                if (root != null) {
                    // A package that is itself merged contributes its own manifest packages at
                    // their full folder paths under this manifest's root, ignoring root; plain
                    // packages go under root at their relative path.
                    if (pkg is DBPFPackage { IsMerged: true } cs) {
                        foreach (var cur in cs.Manifest.EnumeratePackages().ToArray()) {
                            manifest.Root.GetPath(cur.Folder.FullPath).AddPackage(cur.Name, cur.Resources);
                        }
                    } else {
                        root.GetPath(p).AddPackage(pkg);
                    }
                }
                // Manifest resources of source packages are left out of the size estimate.
                foreach (var r in pkg.Entries.Where(x => x.Type != BRADATOMergedPackageManifest.Type)) {
                    if (all_entries.Contains(r) == false) {
                        final_size += 32 + r.Size;
                        all_entries.Add(r);
                    }
                }
                new_packages.Add(pkg);
            }
            all_entries.Clear();

            // Compress manifest
            byte[] decompressed = null;
            byte[] compressed = null;
            if (manifest != null) {
                using (var ms = new MemoryStream()) {
                    manifest.Write(ms);
                    ms.Position = 0;
                    decompressed = new byte[ms.Length];
                    ms.Read(decompressed, 0, decompressed.Length);
                }
                compressed = merged_package.Compress(decompressed, DBPFCompressionType.Zlib);
                final_size += 32 + compressed.Length;
            }

            // The check caps the estimate at int.MaxValue before the file is touched; offsets and
            // sizes are later cast to uint.
            if (final_size > int.MaxValue) throw new Exception("Merged package cannot exceed 2GB");
            
            using (var sw = File.OpenWrite(merged_package.Filename)) {
                // After pre-sizing, writing starts at the old index table position, so new data
                // overwrites that table, which is rewritten afterwards.
                sw.SetLength(final_size);
                sw.Seek(merged_package.Header.IndexRecordPosition, SeekOrigin.Begin);

                WriteMergedDataStream(new_packages, sw);
                if (manifest != null) {
                    merged_package.ClearManifest();
                    WriteMergedPackageManifest(sw, merged_package, manifest);
                }
                merged_package.WriteIndexTable(sw);

                // The estimate can exceed what was written, so the file is trimmed to the actual
                // end before the header goes out.
                if (sw.Position != sw.Length) {
                    sw.SetLength(sw.Position);
                }
                merged_package.WriteHeader(sw);
            }
        }

        public IEnumerable<IDBPFPackage> GetPackagesRecursive(string filepath) {
            var files = FileUtil.EnumerateFiles(filepath, "*.package");
            foreach (var cur in files) {
                yield return new DBPFPackage(cur, true);
            }
        }

        public void WriteMergedPackageManifest(Stream final_stream, DBPFPackage final, BRADATOMergedPackageManifest manifest) {
            
            // Adding the manifest creates its index entry, taken as the last entry, whose offset
            // and sizes are then set from where and how the compressed bytes land at the stream's
            // current position.
            final.Add(manifest, DBPFCompressionType.Zlib);
            var pointer = final.Entries.Last();
                
            // Write manifest to stream.
            using (var buf = new MemoryStream()) {
                manifest.Write(buf);

                var decompressed = new byte[buf.Length];
                buf.Position = 0;
                buf.Read(decompressed, 0, decompressed.Length);

                var compressed = final.Compress(decompressed, pointer.CompressionType);

                pointer.Offset = (uint)final_stream.Position;
                pointer.Size = (uint)compressed.Length;
                pointer.SizeDecompressed = (uint)decompressed.Length;

                final_stream.Write(compressed, 0, compressed.Length);
            }
        }

        void WriteMergedDataStream(IEnumerable<IDBPFPackage> packages, FileStream final_stream) {
            foreach (var src in packages) { ProcessMergedPackage(final_stream, src); }
        }

        /// <summary>
        /// Each source entry absent from the merged index is copied byte for byte, keeping its
        /// compression, to the destination's current position with its offset rewritten; copies are
        /// registered only after the loop, so Contains checks against entries present before this
        /// package.
        /// </summary>
        void ProcessMergedPackage(FileStream final_stream, IDBPFPackage src) {
            using (var srcStream = File.OpenRead(src.Filename)) {
                var header = new DBPFHeader();
                header.Read(srcStream);

                var newEntries = new List<IDBPFResourcePointer>();

                foreach (var e in src.Entries) {
                    var copy = e.Copy();
                    if (merged_package.Entries.Contains(copy) == false) {
                        srcStream.Seek(copy.Offset, SeekOrigin.Begin);
                        var data = new byte[copy.Size];
                        srcStream.Read(data, 0, data.Length);
                        copy.Offset = (uint)final_stream.Position;
                        final_stream.Write(data, 0, data.Length);
                        newEntries.Add(copy);
                    }
                }

                foreach (var x in newEntries)
                    merged_package.AddEntry(x);
            }
        }

        public void Defragment() {
            merged_package.Defragment();
        }

    }
}
