/*
 * Edits the tooltip tags of the parent's selected swatch through two lists: Items, the tags on the
 * swatch, and AvailableTags, the remaining enum values sorted by localized text. ResetSwatch
 * rebuilds both lists whenever the parent's SelectedSwatch changes. After that,
 * Items_CollectionChanged writes every add and remove on Items into the swatch resource. Tags move
 * into Items through a selection's AddCommand and back out through RemoveItemCommand.
 * ApplyToAllSwatchesCommand copies the current items onto every other swatch.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Tags;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Generic;
using SolneNia.ViewModels.BuildBuy;

namespace SolneNia.Shared.ViewModels.BuildBuy.Objects;

public class ObjectTooltipEditor : Sims4CustomContent
{
    BuyBuildSims4CustomContent Obj
    {
        get
        {
            return Parent as BuyBuildSims4CustomContent;
        }
    }

    public ObjectTooltipEditor(BuyBuildSims4CustomContent parent)
        : base(parent)
    {
        Obj.PropertyChanged += Obj_PropertyChanged;

        AvailableTags = new ObservableCollection<ObjectTooltipTagSelection>();
        Items = new ObservableCollection<ObjectTooltipTagItemViewModel>();

        // Runs while AvailableTags is still empty, so it sets null; ResetSwatch picks the real
        // first entry later.
        SelectedAvailableTag = AvailableTags.FirstOrDefault();
        // One selection per enum value, created once and reused across swatches; it must exist
        // before ResetSwatch runs below.
        ALL_TAGS = Enum.GetValues(typeof(ObjectTooltipTag)).OfType<ObjectTooltipTag>().Select(x => new ObjectTooltipTagSelection(this, x)).ToArray();

        RemoveItemCommand = new GenericUserCommand(x =>
        {
            var item = x as ObjectTooltipTagItemViewModel;
            if (item?.Selection?.DisplayText != null)
            {
                // Finds the first available tag whose display text sorts after the removed one and
                // inserts before it, keeping the list ordered; for available A and C, removing B
                // puts it before C, and with nothing later it is appended.
                var insert_points = AvailableTags
                    .Where(a => item.Selection.DisplayText.CompareTo(a.DisplayText) < 0)
                    .Take(1)
                    .ToArray();

                if (insert_points.Length > 0)
                {
                    AvailableTags.Insert(AvailableTags.IndexOf(insert_points[0]), item.Selection);
                }
                else
                {
                    AvailableTags.Add(item.Selection);
                }
            }
            // Runs even when the selection is null, and the removal reaches the swatch resource
            // through Items_CollectionChanged.
            Items.Remove(item);
        });

        ApplyToAllSwatchesCommand = new GenericUserCommand(() =>
        {
            if (!Window.Confirm(string.Format(SolneNia.Resources.Strings.editor_tag_manager_apply_all_swatches_confirm, Localization.Get("editor_object_tooltip_tags"))))
                return;

            // Each other swatch gets fresh tag items that copy tag and value, so no swatch shares
            // item objects with the selected one.
            foreach (var swatch in Obj.Swatches.Where(x => x != Obj.SelectedSwatch))
            {
                var res = swatch.SwatchResource as BuyBuildSwatchResource;
                res.Common.ObjectTooltipTags.Clear();
                foreach (var item in Items)
                {
                    res.Common.ObjectTooltipTags.Add(new ObjectTooltipTagItem()
                    {
                        LocalizedStringTag = item.Item.LocalizedStringTag,
                        Value = item.Item.Value
                    });
                }
            }

            Window.Alert(string.Format(SolneNia.Resources.Strings.editor_tag_manager_apply_all_swatches_complete, Localization.Get("editor_object_tooltip_tags")));
        });

        Localization.LanguageChanged += Localization_LanguageChanged;

        ResetSwatch();
    }

    /// <summary>
    /// Display texts are computed on each read, so raising change notifications is enough for
    /// bindings to show the new language.
    /// </summary>
    private void Localization_LanguageChanged(object sender, EventArgs e)
    {
        foreach (var item in ALL_TAGS)
        {
            item.RefreshDisplayText();
        }
    }

    void Obj_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == "SelectedSwatch")
        {
            ResetSwatch();
        }
    }

    ObservableCollection<ObjectTooltipTagSelection> availableTags;
    public ObservableCollection<ObjectTooltipTagSelection> AvailableTags
    {
        get { return availableTags; }
        set
        {
            if (object.Equals(availableTags, value)) return;
            availableTags = value;
            IsChanged = true;
            OnPropertyChanged("AvailableTags");
        }
    }

    ObservableCollection<ObjectTooltipTagItemViewModel> items;
    public ObservableCollection<ObjectTooltipTagItemViewModel> Items
    {
        get { return items; }
        set
        {
            if (object.Equals(items, value)) return;
            items = value;
            IsChanged = true;
            OnPropertyChanged("Items");
        }
    }

    ObjectTooltipTagSelection selectedAvailableTag;
    public ObjectTooltipTagSelection SelectedAvailableTag
    {
        get { return selectedAvailableTag; }
        set
        {
            if (object.Equals(selectedAvailableTag, value)) return;
            selectedAvailableTag = value;
            IsChanged = true;
            OnPropertyChanged("SelectedAvailableTag");
        }
    }

    public GenericUserCommand RemoveItemCommand { get; }

    public GenericUserCommand ApplyToAllSwatchesCommand { get; }

    /// <summary>
    /// The change handler is detached first so that re-adding the stored tags does not append them
    /// to the resource a second time. It is reattached only on success, so with no swatch resource
    /// the lists keep their old contents and edits are not written back.
    /// </summary>
    private void ResetSwatch()
    {
        Items.CollectionChanged -= Items_CollectionChanged;

        var res = (BuyBuildSwatchResource)Obj?.SelectedBuyBuildSwatch?.SwatchResource;

        if (res == null)
            return;

        AvailableTags.Clear();
        Items.Clear();

        foreach (var ott in res.Common.ObjectTooltipTags)
        {
            // Matches by exact tag or by equal low 16 bits; when nothing matches, Selection is
            // null and the item cannot return to the available list.
            Items.Add(new ObjectTooltipTagItemViewModel(ALL_TAGS.FirstOrDefault(x => x.Tag == ott.LocalizedStringTag || (ushort)x.Tag == (ushort)ott.LocalizedStringTag), ott, RemoveItemCommand));
        }

        // Available tags are those with no item of exactly the same tag, sorted by localized text.
        foreach (var tag in ALL_TAGS.Where(x => !Items.Any(y => y.Item.LocalizedStringTag == x.Tag)).OrderBy(x => x.DisplayText))
        {
            AvailableTags.Add(tag);
        }

        SelectedAvailableTag = AvailableTags.FirstOrDefault();

        Items.CollectionChanged += Items_CollectionChanged;
    }

    /// <summary>
    /// Each removed item deletes every entry with its tag, and each added item's own object is
    /// appended, so later edits to its Value change the resource directly.
    /// </summary>
    void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        var res = (BuyBuildSwatchResource)Obj?.SelectedBuyBuildSwatch?.SwatchResource;

        if (res == null)
            return;

        if (e.OldItems != null)
        {
            foreach (var i in e.OldItems.OfType<ObjectTooltipTagItemViewModel>())
            {
                res.Common.ObjectTooltipTags.RemoveAll(x => x.LocalizedStringTag == i.Item.LocalizedStringTag);
            }
        }

        if (e.NewItems != null)
        {
            foreach (var i in e.NewItems.OfType<ObjectTooltipTagItemViewModel>())
            {
                res.Common.ObjectTooltipTags.Add(i.Item);
            }
        }
    }

    public class ObjectTooltipTagItemViewModel
    {
        private readonly ObjectTooltipTagSelection selection;
        private readonly ObjectTooltipTagItem item;
        private readonly ICommand deleteCommand;

        public ObjectTooltipTagItemViewModel(ObjectTooltipTagSelection selection, ObjectTooltipTagItem item, ICommand deleteComand)
        {
            this.selection = selection;
            this.item = item;
            this.deleteCommand = deleteComand;
        }

        public ObjectTooltipTagSelection Selection => this.selection;

        public ObjectTooltipTagItem Item => this.item;

        public ICommand DeleteCommand => this.deleteCommand;
    }

    public class ObjectTooltipTagSelection : ViewModelBase
    {
        private readonly ObjectTooltipEditor editor;
        private readonly ObjectTooltipTag tag;

        public ICommand AddCommand { get; }

        public override string ToString()
        {
            return DisplayText;
        }

        public ObjectTooltipTagSelection(ObjectTooltipEditor editor, ObjectTooltipTag tag)
        {
            this.editor = editor;
            this.tag = tag;

            // Moves this tag from the available list to the items with a default value; adding to
            // Items stores it in the swatch resource.
            AddCommand = new GenericUserCommand(() =>
            {
                editor.AvailableTags.Remove(this);
                editor.Items.Add(new ObjectTooltipTagItemViewModel(this, new ObjectTooltipTagItem() { LocalizedStringTag = this.Tag }, editor.RemoveItemCommand));
                editor.SelectedAvailableTag = editor.AvailableTags.FirstOrDefault();
            });
        }

        /// <summary>
        /// Looks up the localized string keyed by the enum name prefixed with ObjectTooltipTag and
        /// an underscore.
        /// </summary>
        public string DisplayText => Localization.Get($"{nameof(ObjectTooltipTag)}_{tag}");

        public ObjectTooltipTag Tag => this.tag;

        internal void RefreshDisplayText()
        {
            OnPropertyChanged(nameof(DisplayText));
        }
    }

    ObjectTooltipTagSelection[] ALL_TAGS;

    /// <summary>
    /// Detaches from the parent and from localization changes so those event sources stop calling
    /// into a disposed editor.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();

        Obj.PropertyChanged -= Obj_PropertyChanged;
        Localization.LanguageChanged -= Localization_LanguageChanged;
    }
}
