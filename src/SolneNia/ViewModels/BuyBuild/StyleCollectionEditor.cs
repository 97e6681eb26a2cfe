/*
 * Edits the style list of the selected swatch of a buy/build item through two observable lists:
 * Items holds the swatch's styles and AvailableTags holds the remaining known styles. The add and
 * remove commands move entries between the two lists, and Items_CollectionChanged copies each
 * change onto the swatch's Common.Styles. ResetSwatch rebuilds both lists whenever the parent's
 * SelectedSwatch changes, and it detaches that handler while doing so. All instances share a
 * static cache of every StyleResource that GlobalSource finds.
 */
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Resources;
using SolneNia.ViewModels.Generic;
using SolneNia.ViewModels.Thumbnails;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;

namespace SolneNia.ViewModels.BuyBuild
{
    /// <summary>
    /// This class provides details and editing for tags.
    /// </summary>
    public class StyleCollectionEditor : Sims4CustomContent
    {
        /// <summary>
        /// Instance values listed here never appear in AvailableTags.
        /// </summary>
        public List<ulong> ExcludeTags = new List<ulong> { 0x1C2E };

        private StyleOption _availableTag;

        /// <summary>
        /// Null when the parent is not a BuyBuildSims4CustomContent.
        /// </summary>
        public BuyBuildSims4CustomContent Obj => Parent as BuyBuildSims4CustomContent;

        public ICommand ApplyToAllSwatchesCommand { get; }

        public ObservableCollection<StyleOption> AvailableTags { get; }

        public ObservableCollection<StyleOption> Items { get; }

        public StyleOption SelectedAvailableTag
        {
            get => _availableTag;
            set
            {
                if (Equals(_availableTag, value))
                    return;
                _availableTag = value;
                // Any real change of the selection, including the one ResetSwatch makes, marks the
                // editor as changed.
                IsChanged = true;
                OnPropertyChanged(nameof(SelectedAvailableTag));
            }
        }

        /// <summary>
        /// Filled by the first constructor call that finds it null, then reused by every editor.
        /// </summary>
        private static StyleResource[] _allStyles;
        public static StyleResource[] ALL_STYLES { get => _allStyles; set => _allStyles = value; }

        public ICommand RemoveItemCommand { get; }

        public ICommand AddCommand { get; }

        public override void Dispose()
        {
            base.Dispose();
            Obj.PropertyChanged -= Obj_PropertyChanged;
            Localization.LanguageChanged -= Localization_LanguageChanged;
        }

        public StyleCollectionEditor(BuyBuildSims4CustomContent parent)
            : base(parent)
        {
            Obj.PropertyChanged += Obj_PropertyChanged;

            AvailableTags = new ObservableCollection<StyleOption>();
            Items = new ObservableCollection<StyleOption>();

            // AvailableTags is still empty, so this assigns null, which equals the initial value
            // and does not set IsChanged.
            SelectedAvailableTag = AvailableTags.FirstOrDefault();

            if (ALL_STYLES == null)
            {
                ALL_STYLES = GlobalSource.FindAllByType(StyleResource.Type).Select(x => x.Data<StyleResource>()).ToArray();
            }

            RemoveItemCommand = new GenericUserCommand(x =>
            {
                var item = x as StyleOption;

                // Finds the first available entry whose Selection text sorts after the removed
                // item's display text (culture-sensitive CompareTo) and inserts the item before
                // it, or appends the item if no entry does.
                var prevItems = AvailableTags.Where(a => item.ToString().CompareTo(a.Selection.ToString()) < 0).Take(1).ToArray();

                if (prevItems.Length != 0)
                {
                    var prev = prevItems[0];
                    AvailableTags.Insert(AvailableTags.IndexOf(prev), item);
                }
                else
                {
                    AvailableTags.Add(item);
                }
                // Removing from Items raises Items_CollectionChanged, which deletes the style from
                // the selected swatch.
                Items.Remove(item);
            });

            AddCommand = new GenericUserCommand(x =>
            {
                var item = (StyleOption)x;
                AvailableTags.Remove(item);
                // Adding to Items raises Items_CollectionChanged, which appends the style to the
                // selected swatch.
                Items.Add(item);
            });

            ApplyToAllSwatchesCommand = new GenericUserCommand(() =>
            {
                if (!Window.Confirm(string.Format(Strings.editor_tag_manager_apply_all_swatches_confirm, Localization.Get("editor_style_collection"))))
                {
                    return;
                }

                // The selected swatch is skipped because Items_CollectionChanged already keeps it
                // in step; every other swatch has its styles replaced by the keys in Items, in
                // Items order.
                foreach (var swatch in Obj.Swatches.Where(x => x != Obj.SelectedSwatch))
                {
                    var swatchResource = swatch.SwatchResource as BuyBuildSwatchResource;
                    swatchResource.Common.Styles.Clear();
                    foreach (var item in Items)
                    {
                        swatchResource.Common.Styles.Add(new ExternalResource(item.Selection.Key));
                    }
                }

                Window.Alert(string.Format(Strings.editor_tag_manager_apply_all_swatches_complete, Localization.Get("editor_style_collection")));
            });

            Localization.LanguageChanged += Localization_LanguageChanged;

            ResetSwatch();
        }

        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // With no selected BuyBuildSwatchResource, the list change is not recorded anywhere.
            var swatch = Obj?.SelectedSwatch?.SwatchResource as BuyBuildSwatchResource;

            if (swatch == null)
            {
                return;
            }

            if (e.OldItems != null)
            {
                foreach (var item in e.OldItems.OfType<StyleOption>())
                {
                    // Every entry with the same key is removed, so duplicates go together.
                    swatch.Common.Styles.RemoveAll(x => x.Key.Equals(item.Selection.Key));
                }
            }

            if (e.NewItems != null)
            {
                foreach (var item in e.NewItems.OfType<StyleOption>())
                {
                    swatch.Common.Styles.Add(new ExternalResource(item.Selection.Key));
                }
            }
        }

        private void ResetSwatch()
        {
            // Detaching first keeps the rebuild from writing back to the swatch: Clear raises a
            // reset event with no OldItems, and each Add would otherwise append a duplicate style.
            Items.CollectionChanged -= Items_CollectionChanged;

            var swatch = Obj?.SelectedSwatch?.SwatchResource as BuyBuildSwatchResource;

            if (swatch == null)
            {
                // With no swatch, both lists keep their previous contents and the handler stays
                // detached until a later reset finds a swatch.
                return;
            }

            AvailableTags.Clear();
            Items.Clear();

            foreach (var tag in swatch.Common.Styles)
            {
                // Keys that are not in the cache get a bare StyleResource, which StyleOption shows
                // as an "Unknown" entry.
                var info = ALL_STYLES.FirstOrDefault(x => x.Key.Equals(tag.Key)) ?? new StyleResource(tag.Key);
                Items.Add(new StyleOption(this, info, RemoveItemCommand, AddCommand));
            }

            // The available entries are the cached styles that are not excluded, have a non-blank
            // DisplayName and are not already in Items, sorted by DisplayName.
            var order = ALL_STYLES.Where(x => !ExcludeTags.Contains(x.Key.Instance) && !string.IsNullOrWhiteSpace(x.DisplayName)).Where(x => !Items.Any(y => y.Selection?.Key?.Equals(x.Key) == true)).OrderBy(x => x.DisplayName);

            foreach (var tag in order)
            {
                AvailableTags.Add(new StyleOption(this, tag, RemoveItemCommand, AddCommand));
            }

            SelectedAvailableTag = AvailableTags.FirstOrDefault();

            Items.CollectionChanged += Items_CollectionChanged;
        }

        private void Localization_LanguageChanged(object sender, EventArgs e)
        {

        }

        private void Obj_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(BuyBuildSims4CustomContent.SelectedSwatch))
            {
                ResetSwatch();
            }
        }

        /// <summary>
        /// Row wrapper around one StyleResource that carries the editor's shared add and remove
        /// commands, so each row can bind them.
        /// </summary>
        public class StyleOption
        {
            private readonly StyleResource style;

            public StyleOption(StyleCollectionEditor editor, StyleResource styleResource, ICommand removeItemCommand, ICommand addCommand)
            {
                this.style = styleResource;
                this.RemoveItemCommand = removeItemCommand;
                this.AddCommand = addCommand;
            }

            public StyleResource Selection => style;

            public ICommand RemoveItemCommand { get; }

            public ICommand AddCommand { get; }

            public override string ToString()
            {
                var value = Selection?.DisplayName;

                if (string.IsNullOrWhiteSpace(value))
                {
                    // For example, a style with no display name and instance 0x1A2B shows as
                    // "Unknown: 1A2B".
                    value = $"Unknown: {this.style.Key.Instance:X}";
                }

                return value;
            }
        }
    }
}
