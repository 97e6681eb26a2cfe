/*
 * A catalog entry view model for a CAS part, built from file-database metadata. The constructor
 * copies metadata fields into change-notifying properties. Thumbnail looks the image up in game
 * files, trying resource groups chosen by gender and body type, then caches the result. SearchText
 * joins identifying fields for filtering. Clone copies the part resource into a package and,
 * unless overriding, renames it and strips default, nude, uniform and fashion markers before
 * adding it.
 */
using System;
using System.IO;
using System.Linq;
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.Util;
using SolneNia.Shared;
using SolneNia.ViewModels.Generic;
using SolneNia.ViewModels.Warehouse;
using Serilog;

namespace SolneNia.ViewModels.CAS
{
    public class CASPrototype : ViewModelBase, ICatalogItem, ISelectableItem, IAgeGenderFlags, IHasBodyType, ISpecies
    {
        /// <summary>
        /// Source for thumbnail lookups, pack icons and the resource that Clone copies.
        /// </summary>
        IResourceProvider game_files;
        /// <summary>
        /// Groups are tried in order when finding a thumbnail, and the first hit wins.
        /// </summary>
        static uint[] MaleGroups = new uint[] { 0x102, 0x101 };
        static uint[] FemaleGroups = new uint[] { 0x002, 0x001 };

        /// <summary>
        /// Buff instances that Clone clears from a copied part.
        /// </summary>
        static ulong[] NudeBuffs = new ulong[] { 0x1f727L, 0x266f5L };

        /// <summary>
        /// Filled by the first successful Thumbnail read and reused after that.
        /// </summary>
        CatalogThumbnail _thumbnail;
        CASContentMetadata meta;
        string package_name;

        PackID _PackID;
        public PackID PackID { get => _PackID; set { if (_PackID == value) { return; } _PackID = value; IsChanged = true; OnPropertyChanged(nameof(PackID)); } }

        BodyType _BodyType;
        /// <summary>
        /// Thumbnail and ThumbnailImage are notified because body type decides which lookup groups
        /// are used.
        /// </summary>
        public BodyType BodyType
        {
            get => _BodyType;
            set
            {
                if (_BodyType == value) return;
                _BodyType = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Thumbnail));
                OnPropertyChanged(nameof(ThumbnailImage));
                OnPropertyChanged(nameof(BodyType));
            }
        }

        AgeGenderFlags _AgeGenderFlags;
        /// <summary>
        /// object.Equals boxes both values and uses the flag type's own equality.
        /// </summary>
        public AgeGenderFlags AgeGenderFlags { get => _AgeGenderFlags; set { if (object.Equals(_AgeGenderFlags, value)) { return; } _AgeGenderFlags = value; IsChanged = true; OnPropertyChanged(nameof(Thumbnail)); OnPropertyChanged(nameof(ThumbnailImage)); OnPropertyChanged(nameof(AgeGenderFlags)); } }

        /// <summary>
        /// Reads the pack from the metadata, not from the PackID property.
        /// </summary>
        public IBitmap PackIcon => PackIconCache.GetIcon(game_files, meta.PackID);

        public CASPrototype(IResourceProvider game_files, CASContentMetadata casp)
        {
            this.game_files = game_files;
            Name = casp.Name;
            HasMesh = casp.HasLods;
            // Packs two display indices into one key, e.g. DisplayIndex 3 and
            // SecondaryDisplayIndex 4 give 34.
            SortIndex = ((int)casp.DisplayIndex * 10) + casp.SecondaryDisplayIndex;
            Instance = (ulong)casp.Instance;
            // The id arrives as hex text, e.g. "1A" becomes 26. Text that is not hex throws
            // FormatException.
            PrototypeId = Convert.ToUInt64(casp.PrototypeId, 16);
            package_name = casp.PackageName;
            // Any non-empty package name marks the entry as custom content.
            IsCC = !string.IsNullOrEmpty(casp.PackageName);
            this.meta = casp;

            // These go through the setters, so notifications already fire during construction.
            this.AgeGenderFlags = new AgeGenderFlags(0) { Value = meta.AgeGender };
            this.BodyType = (BodyType)casp.BodyType;
            this.PackID = (PackID)(short)casp.PackID;
            this.Species = casp.Species;
        }

        public int MeshGroups => meta.MeshGroups;

        bool _HasMesh;
        public bool HasMesh
        {
            get => _HasMesh;
            set
            {
                if (_HasMesh == value) return;
                _HasMesh = value;
                IsChanged = true;
                OnPropertyChanged(nameof(HasMesh));
            }
        }

        string _Name;
        public string Name
        {
            get => _Name;
            set
            {
                if (string.Equals(_Name, value, StringComparison.Ordinal)) return;
                _Name = value;
                IsChanged = true;
                // SearchText includes the name, so it is notified too.
                OnPropertyChanged(nameof(SearchText));
                OnPropertyChanged(nameof(Name));
            }
        }

        ulong _Instance;
        public ulong Instance
        {
            get => _Instance;
            set
            {
                if (_Instance == value) return;
                _Instance = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Thumbnail));
                OnPropertyChanged(nameof(ThumbnailImage));
                OnPropertyChanged(nameof(SearchText));
                OnPropertyChanged(nameof(Instance));
            }
        }
        uint _Group;
        public uint Group { get => _Group; set { if (_Group == value) return; _Group = value; IsChanged = true; OnPropertyChanged(nameof(Group)); } }
        uint _Type;
        public uint Type { get => _Type; set { if (_Type == value) return; _Type = value; IsChanged = true; OnPropertyChanged(nameof(Type)); } }

        public void Parse(Stream s)
        {

        }

        bool _IsDebug;
        public bool IsDebug { get => _IsDebug; private set { if (_IsDebug == value) return; _IsDebug = value; IsChanged = true; OnPropertyChanged(nameof(IsDebug)); } }

        int _SortIndex;
        public int SortIndex { get => _SortIndex; private set { if (_SortIndex == value) return; _SortIndex = value; IsChanged = true; OnPropertyChanged(nameof(SortIndex)); } }

        ulong _PrototypeId;
        public ulong PrototypeId { get => _PrototypeId; private set { if (_PrototypeId == value) return; _PrototypeId = value; IsChanged = true; OnPropertyChanged(nameof(PrototypeId)); } }

        public bool Equals(IResourceKey other)
        {
            return false;
        }

        public bool Equals(IResourceKey left, IResourceKey right)
        {
            return false;
        }

        public int CompareTo(IResourceKey other)
        {
            return -1;
        }

        /// <summary>
        /// XORs both instances, so two keys with the same instance hash to zero.
        /// </summary>
        public int GetHashCode(IResourceKey other)
        {
            return this.Instance.GetHashCode() ^ other.Instance.GetHashCode();
        }

        public CatalogThumbnail Thumbnail
        {
            get
            {
                if (_thumbnail == null)
                {
                    // Male flags pick the male groups and anything else picks the female ones. Eye
                    // colour always uses the female groups.
                    var groups = this.AgeGenderFlags.Male ? MaleGroups : FemaleGroups;
                    if (this.BodyType == BodyType.Eyecolor)
                    {
                        groups = FemaleGroups;
                    }
                    foreach (var g in groups)
                    {
                        // Searches by thumbnail type, group and this instance. If no group
                        // matches, the field stays null and the next read searches again.
                        var h = game_files.Find(CASPartThumbnail.Type, g, Instance);
                        if (h != null)
                        {
                            _thumbnail = h.Data<CatalogThumbnail>();
                            break;
                        }
                    }
                }
                return _thumbnail;
            }
        }

        public override string ToString()
        {
            return Name;
        }

        bool _IsCC;
        public bool IsCC { get => _IsCC; set { if (_IsCC == value) return; _IsCC = value; IsChanged = true; OnPropertyChanged(nameof(ShowName)); OnPropertyChanged(nameof(IsCC)); } }

        public string PackageName => package_name;

        public string DisplayName
        {
            get
            {
                // Gives an empty string instead of null when there is no package name.
                if (string.IsNullOrEmpty(package_name))
                {
                    return "";
                }
                return package_name;
            }
        }


        public string SearchText
        {
            get
            {
                // Parts are joined with spaces and empty ones are dropped. A base-game part
                // without a package name starts with its name, then the 16-digit hex instance, the
                // pack, e.g. "SortOrder:3-4", and e.g. "MeshGroups:2".
                return string.Join(" ", new[] {
                    package_name,
                    Name,
                    Instance.ToString("X16"),
                    ((PackID)(short)meta.PackID).ToString(),
                    $"SortOrder:{meta.DisplayIndex}-{meta.SecondaryDisplayIndex}",
                    $"MeshGroups:{meta.MeshGroups}"
                }.Where(x => !string.IsNullOrEmpty(x)));
            }
        }

        IBitmap bmp;
        public IBitmap ThumbnailImage
        {
            get
            {
                // The bitmap is taken once a thumbnail exists and is kept after that.
                if (bmp == null && Thumbnail != null)
                {
                    bmp = Thumbnail.Bitmap;
                }
                return bmp;
            }
        }
        /// <summary>
        /// Mirrors IsCC, which is why the IsCC setter notifies ShowName.
        /// </summary>
        public bool ShowName => IsCC;

        public void Clone(IDBPFPackage p, CloneRenumberOption create_cas_option, string hash_salt)
        {
            // The clone engine builds the copy from game files and the global string table, using
            // the salt and the option to renumber it.
            var cas = CloneEngine.CloneCatalogResource<CASPartResource>(game_files, AppModel.Instance.GlobalStringTable, p, Instance, hash_salt, create_cas_option);
            // Eye colour parts become AddSwatch unless overriding, so NewPrototype never applies
            // to them.
            if (cas.BodyType == BodyType.Eyecolor && create_cas_option != CloneRenumberOption.Override)
            {
                create_cas_option = CloneRenumberOption.AddSwatch;
            }
            if (create_cas_option == CloneRenumberOption.NewPrototype)
            {
                // The prototype id is a hash of the salt, so the same salt always gives the same
                // id.
                cas.PrototypeId = FNV.Hash32(hash_salt + "_PROTOTYPE");
            }

            if (create_cas_option != CloneRenumberOption.Override)
            {
                // E.g. creator "Me", part "hairX" and salt "abc" give "Me_hairX_abc".
                cas.Name = $"{AppModel.Instance.Settings.CreatorName}_{cas.Name}_{hash_salt}";

                // The copy is shown in the UI and no longer linked to an opposite-gender part.
                cas.PartFlags.ShowInUI = true;
                cas.PartFlags2.UnknownFlag0x20 = false;
                cas.OppositeGenderPart = 0;

                // Clears every default-for-body-type flag so the copy is not picked as a default.
                cas.PartFlags.DefaultForBodyType = false;
                cas.PartFlags2.DefaultForBodyTypeFemale = false;
                cas.PartFlags2.DefaultForBodyTypeMale = false;
                cas.Tags.RemoveAll(x => x.Category == TagCategory.NudePart);

                
                // Shoes lose both bathing tags.
                if (cas.BodyType == BodyType.Shoes)
                {
                    cas.Tags.RemoveAll(x => x.TagValue == TagValue.OutfitCategory_Bathing);
                    cas.Tags.RemoveAll(x => x.TagValue == TagValue.Appropriateness_Bathing);
                }

                // Upper and lower body parts lose only the bathing outfit category.
                if (cas.BodyType == BodyType.UpperBody || cas.BodyType == BodyType.LowerBody)
                {
                    cas.Tags.RemoveAll(x => x.TagValue == TagValue.OutfitCategory_Bathing);
                }

                // The diaper-only uniform tag is kept only on parts flagged for toddlers.
                if (!cas.AgeGender.Toddler)
                {
                    cas.Tags.RemoveAll(x => x.TagValue == TagValue.Uniform_Toddler_DiaperOnly);
                }

                // A buff matching one of the listed instances is replaced with an empty key.
                if (NudeBuffs.Contains(cas.Buff.Instance))
                {
                    cas.Buff = new ResourceKey();
                }
                cas.Tags.RemoveAll(x => x.Category == TagCategory.Uniform);
                cas.Tags.RemoveAll(x => x.Category == TagCategory.Fashion);
            }

            // Applies under every option, including Override.
            if (cas.BodyType == BodyType.AttachmentBack)
            {
                cas.Key.Group = 0;
            }

            // The finished resource is added zlib-compressed.
            p.Add(cas, DBPFCompressionType.Zlib);
        }

        bool _IsSelected;
        public bool IsSelected { get => _IsSelected; set { if (_IsSelected == value) return; _IsSelected = value; IsChanged = true; OnPropertyChanged(nameof(IsSelected)); } }
        Species _Species;
        public Species Species { get => _Species; set { if (_Species == value) return; _Species = value; IsChanged = true; OnPropertyChanged(nameof(Species)); } }
        /// <summary>
        /// Checks the tags in the database metadata, not those of any cloned resource.
        /// </summary>
        public bool HasTag(TagValue tag)
        {
            return meta.Tags.Any(x => x.Tag == (uint)tag);
        }
    }
}
