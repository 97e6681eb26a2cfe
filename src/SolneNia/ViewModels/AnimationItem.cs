/*
 * Presents an animation clip's metadata as a selectable catalog item. Name, Instance and
 * PackageName come from the metadata, and PrototypeId, SearchText, DisplayName and ToString reuse
 * them. The remaining catalog members return fixed values: Group 0, no icons or thumbnail, the
 * base game pack and no tags. Only IsSelected holds state of its own.
 */
using SolneNia.Data;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Tags;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia.ViewModels
{
    public class AnimationItem : ViewModelBase, ICatalogItem
    {
        ClipContentMetadata metadata;
        IResourceProvider source;

        public AnimationItem(ClipContentMetadata metadata, IResourceProvider source)
        {
            this.metadata = metadata;
            this.source = source;
        }

        public ClipContentMetadata ContentMetadata => this.metadata;
        public string DisplayName => this.metadata.Name;

        public uint Group => 0;

        public ulong Instance => (ulong)metadata.Instance;

        public bool IsDebug => false;

        bool sel = false;
        public bool IsSelected
        {
            get { return sel; }
            set
            {
                // Returning on an unchanged value stops IsChanged and the IsSelected notification
                // from firing when a binding writes back the same state.
                if (Equals(sel, value)) return;
                sel = value;
                IsChanged = true;
                OnPropertyChanged(nameof(IsSelected));
            }
        }

        public string Name => metadata.Name;

        public IBitmap PackIcon => null;

        public PackID PackID => PackID.BaseGame;

        /// <summary>
        /// PrototypeId is the Instance itself, so both identify the clip the same way.
        /// </summary>
        public ulong PrototypeId => Instance;

        public string SearchText => Name;

        public bool ShowName => true;

        public int SortIndex => 0;

        public IBitmap ThumbnailImage => null;

        public override string ToString()
        {
            return this.metadata.Name;
        }

        public bool HasTag(TagValue tag) => false;

        public string PackageName => metadata.PackageName;

        /// <summary>
        /// An item counts as CC when it has a package name; the game's clips have none.
        /// </summary>
        public bool IsCC => !string.IsNullOrEmpty(PackageName);

        public int MeshGroups => 0;
    }
}
