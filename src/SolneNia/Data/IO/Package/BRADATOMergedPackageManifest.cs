/*
 * Holds a folder tree of merged-package records, rooted at Root, and reads or writes it as a uint
 * version followed by the root folder's own serialization. The lookup, removal, counting and
 * name-search methods all share one walk: a stack seeded with Root, where each popped folder's
 * packages are visited before its child folders are pushed. The order is depth-first, and of the
 * child folders pushed from one folder, the last one pushed is visited first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Data.Util;
using SolneNia.Util;

namespace SolneNia.Data.IO.Package {
    public class BRADATOMergedPackageManifest : PackedResource {
        /// <summary>
        /// Resource type id computed by FNV.Hash32 from the type name string; it builds the default
        /// key and lets callers tell manifest entries apart from package data.
        /// </summary>
        public static uint Type = FNV.Hash32("BRADATOMergedPackageManifest");

        #region Properties
        private MergedFolderItem _root;
        public MergedFolderItem Root {
            get => _root;
            set {
                // Assigning the same tree object is a no-op, so IsChanged and the change
                // notification fire only on a real replacement.
                if (Equals(_root, value)) return;
                _root = value;
                IsChanged = true;
                OnPropertyChanged("Root");
            }
        }

        private uint _version;
        public uint Version {
            get => _version;
            set {
                if (_version == value) return;
                _version = value;
                IsChanged = true;
                OnPropertyChanged("Version");
            }
        }
        #endregion
        #region Constructor
        public BRADATOMergedPackageManifest(IResourceKey key) : base(key) {
            Root = new MergedFolderItem(this);
            Version = 1;
        }
        public BRADATOMergedPackageManifest() : this(new ResourceKey(Type)) { }
        #endregion
      
        public override void Read(Stream stream) {

            var s = new BinaryStreamWrapper(stream) { CharacterEncoding = System.Text.Encoding.UTF8};
            Version = s.ReadUInt32();

            // A fresh root replaces the old tree, so reading never mixes loaded folders with
            // previously held ones.
            Root = new MergedFolderItem(this);
            Root.Read(stream);
        }

        /// <summary>
        /// Recomputed by a full tree walk on every access.
        /// </summary>
        public int PackageCount => EnumeratePackages().Count();

        public IEnumerable<MergedPackageItem> EnumeratePackages() {
            var stack = new Stack<MergedFolderItem>();
            stack.Push(Root);
            while (stack.Any()) {
                var cur = stack.Pop();
                foreach (var p in cur.Packages)
                    yield return p;
                
                foreach (var f in cur.Folders)
                    stack.Push(f);
            }
        }

        /// <summary>
        /// Returns the first package in walk order whose resource list holds the key, or null when
        /// none does; other packages may list the same key as well.
        /// </summary>
        public MergedPackageItem FindResource(IResourceKey r) {
            var stack = new Stack<MergedFolderItem>();
            stack.Push(Root);
            while (stack.Any()) {
                var cur = stack.Pop();
                foreach(var p in cur.Packages) {
                    if(p.Resources.Contains(r)) return p;
                }
                foreach(var f in cur.Folders) stack.Push(f);
            }

            return null;
        }

        /// <summary>
        /// Unlike FindResource, the walk continues after a match, so the key is dropped from every
        /// package that lists it.
        /// </summary>
        public void RemoveResource(IResourceKey r) {
            var stack = new Stack<MergedFolderItem>();
            stack.Push(Root);
            while (stack.Any()) {
                var cur = stack.Pop();
                foreach (var p in cur.Packages) {
                    if (p.Resources.Contains(r)) p.Resources.Remove(r);
                }
                foreach (var f in cur.Folders) stack.Push(f);
            }
        }

        public override void Write(Stream stream) {
            var s = new BinaryStreamWrapper(stream) { CharacterEncoding = System.Text.Encoding.UTF8 };
            s.Write(Version);
            Root.Write(stream);
        }

        /// <summary>
        /// Matching is a case-insensitive substring test via ToLower on both sides; for example
        /// "ui" matches a package named "BaseUI", and an empty string matches every package.
        /// </summary>
        public IEnumerable<MergedPackageItem> FindPackages(string package_name) {
            var stack = new Stack<MergedFolderItem>();
            stack.Push(Root);
            while (stack.Any()) {
                var cur = stack.Pop();
                foreach (var p in cur.Packages)
                    if(p.Name.ToLower().Contains(package_name.ToLower()))
                        yield return p;
                
                foreach (var f in cur.Folders)
                    stack.Push(f);
            }
        }
    }
}
