/*
 * Wraps object catalog metadata for display in a browsable, selectable list and supplies its
 * images. PackIconCache turns a pack number into an icon. For packs in its table, it loads the
 * listed image resource from a resource provider. It stores that bitmap, or a blank 32 by 32
 * image, in a static cache so each pack is resolved once. OBJItem reads most values straight from
 * its metadata record and derives its identifiers and a debug flag in the constructor. It also
 * lazily loads its thumbnail from the provider it was given, then keeps both the image resource
 * and its bitmap.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using SolneNia.Core;
using SolneNia.Shared;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Warehouse;
using ASPackID = SolneNia.Data.IO.BuyBuild.PackID;
using SolneNia.Data;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Tags;

namespace SolneNia.Core
{
    /// <summary>
    /// The cache is static and shared by every caller, and entries are never removed. A pack that
    /// received the placeholder keeps it, even when a later call passes a different provider.
    /// </summary>
    public class PackIconCache
    {
        /// <summary>
        /// Keyed by pack, this holds whichever bitmap the first lookup for that pack produced,
        /// whether a real image or a placeholder.
        /// </summary>
        private static System.Collections.Generic.IDictionary<ASPackID, IBitmap> cache =
            new System.Collections.Generic.Dictionary<ASPackID, IBitmap>();

        /// <summary>
        /// A fixed pack-to-resource table. Each value is the instance number passed together with
        /// DSTImageResource.Type when that pack's icon is looked up. Packs missing from this table
        /// get the placeholder without any provider search.
        /// </summary>
        private static System.Collections.Generic.IDictionary<ASPackID, UInt64> id_map =
            new System.Collections.Generic.Dictionary<ASPackID, UInt64>()
            {
                { ASPackID.None, 16762104481509965138UL }
                , { ASPackID.TheDraneto, 12665488880424546785UL }
                , { ASPackID.TSLooksDLC, 10840859229497462184UL }
                , { ASPackID.TheSeasons, 9286489005505102958UL }
                , { ASPackID.TheIslandLiving, 3846646131428645667UL }
                , { ASPackID.TheSnowyEscape, 4618082181285396454UL }
                , { ASPackID.CrookedCity, 5205970158011446973UL }
                , { ASPackID.RusticKitchenKit, 8828568231288152023UL }
                , { ASPackID.ModernPalaceKit, 9294040981399923418UL }
                , { ASPackID.HarvestSanctuaryKit, 10065450642977597137UL }
                , { ASPackID.RetroRedKit, 10653233066587339340UL }
                , { ASPackID.BohemianModernKit, 11179900235866711755UL }
                , { ASPackID.NickAndNoraKit, 11951336285723462542UL }
                , { ASPackID.ModernLuxeKit, 12416677094439848677UL }
                , { ASPackID.TheLifestyleExtravaganza, 13188227493505933408UL }
                , { ASPackID.DineOutLiving, 13776009917115675615UL }
                , { ASPackID.GrungeKit, 2647453647349741985UL }
                , { ASPackID.SpaDayKit, 11306164853841745511UL }
                , { ASPackID.SnowyEscapeKit, 14428932908277056030UL }
                , { ASPackID.NoFlashKit, 15200377754226832565UL }
                , { ASPackID.KitchenWorkaroundKit, 13192050496587610908UL }
                , { ASPackID.DigitalDeluxePack, 13902380088207017563UL }
                , { ASPackID.MyFirstPetStuff, 17025007405153917170UL }
                , { ASPackID.JungleAdventure, 17551709758805392297UL }
                , { ASPackID.Horse_Ranch, 6667904777430785643UL }
                , { ASPackID.HolidayPartyPack, 723869280900309392UL }
                , { ASPackID.RealmOfMagic, 1495314126850085839UL }
                , { ASPackID.CottageLiving, 2083193307483110674UL }
                , { ASPackID.HighSchoolYearsPack, 2609754923646174793UL }
                , { ASPackID.DecadesBedroomStuff, 16819422087519712316UL }
                , { ASPackID.DecadesBathroomStuff, 17407169326757351803UL }
                , { ASPackID.KitchenAndDiningroomClutter, 16418238920944766541UL }
                , { ASPackID.SnowyStuff, 10210451057267121954UL }
                , { ASPackID.GhostScaryStuff, 10210451057267121953UL }
                , { ASPackID.KidsRoomStuff, 10210451057267121952UL }
                , { ASPackID.BathroomClutter, 10210451057267121959UL }
                , { ASPackID.MyWeddingStuff, 4655780904988963550UL }
                , { ASPackID.KitschKitchenStuff, 3884344855132212763UL }
                , { ASPackID.BoutiqueLiving, 3418898493299518428UL }
                , { ASPackID.ParenthoodStuff, 7778557755517299817UL }
                , { ASPackID.LimitedEdition, 15868190405410694254UL }
                , { ASPackID.DeckTheHallsStuff, 16455972829020436421UL }
                , { ASPackID.PerfectPatioStuff, 14570087186274571052UL }
                , { ASPackID.Diwali_Stuff, 15096613618065532459UL }
                , { ASPackID.DustyCabinStuff, 13333195978492100282UL }
                , { ASPackID.FitnessStuff, 13859863147771472689UL }
                , { ASPackID.ToddlerStuff, 11973871951909299000UL }
                , { ASPackID.LaundryDayStuff, 2368747280040255190UL }
                , { ASPackID.MoschinoStuff, 2895414449319627629UL }
                , { ASPackID.TinyLivingStuff, 4352211308218011343UL }
                , { ASPackID.NaturalInspirationStuff, 3580766462268234896UL }
                , { ASPackID.VampireStuff, 5466652105014100297UL }
                , { ASPackID.CarnavalStreetStuff, 4940090488851036178UL }
                , { ASPackID.ToiletStuff, 6703543312796571171UL }
                , { ASPackID.CollabWithEbonyandIvoryStuff, 6238202504080185028UL }
                , { ASPackID.ModernMenswearStuff, 8062867339379372477UL }
                , { ASPackID.CEAPRO_NoFlash_Pack, 7474979362653321958UL }
                , { ASPackID.CEAPRO_NoFlash_Pack_2, 17667992011248416135UL }
                , { ASPackID.CEAPRO_NoFlash_Pack_3, 17080104034522365640UL }
                , { ASPackID.CEAPRO_NoFlash_Pack_4, 17389250459566826644UL }
                , { ASPackID.Nifty_Knitting_Stuff, 17915952813218301875UL }
                , { ASPackID.MyFirstPetStuff1, 56982367025466806UL }
                , { ASPackID.ToddlerBedroomStuff, 828392028603140429UL }
                , { ASPackID.ToddlerNurseryStuff, 5896495115853111916UL }
                , { ASPackID.ToddlerPlayroomStuff, 15646829259367092918UL }
                , { ASPackID.ToddlerClosetAndHallwayStuff, 15059055631850376371UL }
                , { ASPackID.ToddlerBathroomStuff, 7782380758598977285UL }
                , { ASPackID.ToddlerActiveLivingStuff, 7194598334989235118UL }
                , { ASPackID.ToddlerDiningRoomStuff, 4071830280553924599UL }
                , { ASPackID.ToddlerKitchenStuff, 3545163111274552184UL }
                , { ASPackID.GivingbackChangePack, 5431154307136725873UL }
                , { ASPackID.CityLivingStuff, 14793175962689965600UL }
                , { ASPackID.Holiday_Chairs_0C, 15380958386299707807UL }
                , { ASPackID.UnplugAndFlowStuff, 16152499989272766882UL }
                , { ASPackID.GottaCatchThemAllStuff, 16679061605435831001UL }
                , { ASPackID.DecorativeBookselvesPack2, 12258181535771371532UL }
                , { ASPackID.IceCreamStuff, 13029731934837456267UL }
                , { ASPackID.LugaresEncantadosStuff, 11979580721578193053UL }
                , { ASPackID.SpookySweetStuff, 11269391867447197382UL }
                , { ASPackID.LoveStory_Species_Pack, 10742698309888747907UL }
                , { ASPackID.LoveStory_Styles_Pack, 10154915886279005732UL }
            };

        /// <summary>
        /// This overload takes the provider from the application's global files. The id is narrowed
        /// to short before the enum cast. In an unchecked context only its low 16 bits count, so
        /// 65537 selects the same pack as 1.
        /// </summary>
        public static IBitmap GetIcon(int id)
        {
            var source = AppModel.Instance.GlobalFiles;
            var key = (ASPackID)(short)id;
            return GetIcon(source, key);
        }

        /// <summary>
        /// Applies the same short narrowing as the overload above, but searches a caller-chosen
        /// provider instead of the global files.
        /// </summary>
        public static IBitmap GetIcon(IResourceProvider source, int id)
        {
            var key = (ASPackID)(short)id;
            return GetIcon(source, key);
        }

        /// <summary>
        /// Resolution order: first the cache, then the table, then the provider. The result is
        /// stored before returning, so repeated calls for the same pack never search the provider
        /// again.
        /// </summary>
        public static IBitmap GetIcon(IResourceProvider source, ASPackID id)
        {
            IBitmap icon = null;
            if (cache.TryGetValue(id, out icon)) return icon;
            if (id_map.ContainsKey(id))
            {
                // The null-conditional chain yields null when Find returns no entry, and that case
                // falls through to the placeholder below.
                var image = source.Find(DSTImageResource.Type, id_map[id])?.Data<DSTImageResource>();
                if (image != null)
                {
                    cache[id] = image.Bitmap;
                }
                else cache[id] = TC.CreateImage(32, 32, true);
            }
            else cache[id] = TC.CreateImage(32, 32, true);
            // This returns the cached object itself, so every later call for this pack gets this
            // same instance.
            return cache[id];
        }
    }


    /// <summary>
    /// Catalog entry view model. ObjectName and PackageName read from and write into the stored
    /// metadata. Name, tags, pack and mesh groups are read from it on each access rather than
    /// copied.
    /// </summary>
    public class OBJItem : ViewModelBase, ICatalogItem, ISelectableItem
    {
        /// <summary>
        /// This provider serves both the thumbnail and the pack icon lookups; it is the one passed
        /// in, not the global files.
        /// </summary>
        private IResourceProvider game_files;
        /// <summary>
        /// _thumbnail and bmp are filled on first access by Thumbnail and ThumbnailImage and then
        /// reused.
        /// </summary>
        private Sims4Image _thumbnail;
        ObjectContentMetadata meta;
        private UInt64 _instance;
        private UInt32 _group;
        private UInt32 _type;
        private bool _isDebug;
        private int _sortIndex;
        private UInt64 _prototypeId;
        private IBitmap bmp;
        private bool _isSelected;

        /// <summary>
        /// Instance and PrototypeId are assigned through their setters. When the values are not
        /// zero, a new item therefore already reports IsChanged and raises notifications.
        /// </summary>
        public OBJItem(IResourceProvider game_files, ObjectContentMetadata obj)
        {
            meta = obj;
            this.game_files = game_files;
            Instance = (UInt64)obj.Instance;
            // The prototype id arrives as hexadecimal text parsed in base 16, so "1A" gives 26.
            // Convert.ToUInt64 throws on text that is not valid hex and returns 0 for null.
            PrototypeId = Convert.ToUInt64(obj.PrototypeId, 16);

            // Items start as debug. The flag is cleared only when the catalog flags are exactly
            // 128 or 160 and the price is above zero. For example, flags 160 with price 0, or
            // flags 129 with any price, stay debug.
            IsDebug = true;
            if (obj.CatalogFlags == 128 || obj.CatalogFlags == 160)
                if (obj.Price > 0)
                    IsDebug = false;
        }

        public string ObjectName
        {
            get { return meta.ObjectName; }
            // The comparison is ordinal, so a value that differs only in letter case counts as a
            // change.
            set { if (string.Equals(ObjectName, value, StringComparison.Ordinal)) return; meta.ObjectName = value; IsChanged = true; OnPropertyChanged("ObjectName"); }
        }

        public string PackageName
        {
            get { return meta.PackageName; }
            set
            {
                if (string.Equals(PackageName, value, StringComparison.Ordinal)) return;
                // Besides its own name, this notifies DisplayName, SearchText and IsCC, because
                // each of those is computed from PackageName.
                meta.PackageName = value; IsChanged = true; OnPropertyChanged("DisplayName");
                OnPropertyChanged("SearchText");
                OnPropertyChanged("IsCC");
                OnPropertyChanged("PackageName");
            }
        }

        public bool IsStudioRecolorable
        {
            get { return meta.StudioRecolorable; }
        }

        public string Name
        {
            // Resolved through the global string table on every read, not through game_files, and
            // not cached.
            get { return AppModel.Instance.GlobalStringTable.GetValue(meta.NameKey); }
        }

        public UInt64 Instance
        {
            get { return _instance; }
            // Also notifies SearchText, Thumbnail and ThumbnailImage, because the search text
            // includes the instance and the thumbnail lookup is addressed by it.
            set { if (_instance != value) { _instance = value; IsChanged = true; OnPropertyChanged("SearchText"); OnPropertyChanged("Thumbnail"); OnPropertyChanged("ThumbnailImage"); OnPropertyChanged("Instance"); } }
        }

        public UInt32 Group
        {
            get { return _group; }
            set { if (_group != value) { _group = value; IsChanged = true; OnPropertyChanged("Group"); } }
        }

        public UInt32 Type
        {
            set { if (_type != value) { _type = value; IsChanged = true; OnPropertyChanged("Type"); } }
            get { return _type; }
        }

        public bool HasMesh { get { return true; } }

        public bool IsDebug
        {
            get { return _isDebug; }
            private set { if (_isDebug != value) { _isDebug = value; IsChanged = true; OnPropertyChanged("IsDebug"); } }
        }

        public int SortIndex
        {
            get { return _sortIndex; }
            private set { if (_sortIndex != value) { _sortIndex = value; IsChanged = true; OnPropertyChanged("SortIndex"); } }
        }

        public UInt64 PrototypeId
        {
            get { return _prototypeId; }
            private set { if (_prototypeId != value) { _prototypeId = value; IsChanged = true; OnPropertyChanged("PrototypeId"); } }
        }

        public string DisplayName
        {
            get
            {
                if (string.IsNullOrEmpty(PackageName)) return "";
                return PackageName;
            }
        }

        public string SearchText
        {
            get
            {
                // Joins the non-empty parts with single spaces; the instance always appears as 16
                // uppercase hex digits. For example, no package, name Chair, object name chair_01
                // and instance 0x1F give "Chair chair_01 000000000000001F".
                string[] items = new string[] { PackageName, Name, meta.ObjectName, Instance.ToString("X16") };

                return string.Join(" ", items.Where(x => !string.IsNullOrEmpty(x)));
            }
        }

        public override string ToString()
        {
            // The pack number is cast through short to the enum. A number with no named member
            // prints as its plain numeric value.
            return string.Format("{0} {1} {2} ({3:X16}) - {4}", new object[] {
              Name ?? "", meta.ObjectName ?? "", meta.PackageName ?? "", Instance, (ASPackID)(short)meta.PackID
              });
        }

        public IBitmap PackIcon
        {
            get { return PackIconCache.GetIcon(game_files, meta.PackID); }
        }

        public uint DetermineGroupNumber(uint group, ulong instance)
        {
            // Moves the low 28 bits of the instance up by 4 and ORs in the group. For example,
            // group 3 with instance 0x12345678 keeps 0x2345678, shifts it to 0x23456780, then
            // gives 0x23456783.
            return (uint)((instance & 0xFFFFFFF) << 4) | group;
        }

        public bool HasTag(TagValue tag)
        {
            return meta.Tags.Any(x => x.Tag == (uint)tag);
        }

        public Sims4Image Thumbnail
        {
            get
            {
                if (_thumbnail == null)
                {
                    // A non-zero ThumbnailHash is tried first as an image resource. A zero hash or
                    // a failed lookup falls back to a thumbnail resource addressed by
                    // DetermineGroupNumber(3, Instance) and the instance.
                    if (meta.ThumbnailHash != 0)
                    {
                        _thumbnail = game_files.Find(DSTImageResource.Type, (ulong)meta.ThumbnailHash)?.Data<DSTImageResource>();
                        if (_thumbnail != null) return _thumbnail;
                    }

                    var entry = game_files.Find(BuyBuildThumbnailResource.Type, DetermineGroupNumber(3, Instance), Instance);
                    // If both lookups fail, _thumbnail stays null, so the next read repeats them.
                    _thumbnail = entry?.Data<CatalogThumbnail>();
                }

                return _thumbnail;
            }
        }

        public IBitmap ThumbnailImage
        {
            get
            {
                // Reading Thumbnail here triggers its lazy load. Once an image is found, bmp holds
                // its bitmap and later reads skip both steps.
                if (bmp == null && Thumbnail != null)
                {
                    bmp = Thumbnail?.Bitmap;
                }

                return bmp;
            }
        }

        public bool ShowName
        {
            get { return false; }
        }

        public ASPackID PackID
        {
            // Applies the same short narrowing as the icon lookup, so this value matches the cache
            // key for the item's pack.
            get { return (ASPackID)(short)meta.PackID; }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            // Selection uses the same setter pattern as the data properties, so selecting an item
            // also sets IsChanged.
            set { if (_isSelected != value) { _isSelected = value; IsChanged = true; OnPropertyChanged("IsSelected"); } }
        }

        public bool IsCC
        {
            // An item counts as custom content whenever it has a package name, which is why the
            // PackageName setter notifies this property.
            get { return !string.IsNullOrEmpty(PackageName); }
        }

        public int MeshGroups
        {
            get { return meta.MeshGroups; }
        }
    }

}
