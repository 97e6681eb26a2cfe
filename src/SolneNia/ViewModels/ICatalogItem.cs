/*
 * Declares what a selectable catalog entry exposes to pickers: its Group and Instance key, names
 * and search text, pack icon and thumbnail, pack and package origin, and a tag check.
 */
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Tags;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia.ViewModels
{
    public interface ICatalogItem : ISelectableItem
    {
        public uint Group { get; }
        public ulong Instance { get; }
        public bool IsDebug { get; }
        public string Name { get; }
        public string SearchText { get; }
        public IBitmap PackIcon { get; }
        public IBitmap ThumbnailImage { get; }
        /// <summary>
        /// Whether a picker shows the item's name under its thumbnail.
        /// </summary>
        public bool ShowName { get; }
        public PackID PackID { get; }
        public string PackageName { get; }
        public ulong PrototypeId { get; }
        /// <summary>
        /// Implementations may derive IsCC from PackageName, as AnimationItem does.
        /// </summary>
        public bool IsCC { get; }
        public int MeshGroups { get; }
        public bool HasTag(TagValue tag);
    }
}
