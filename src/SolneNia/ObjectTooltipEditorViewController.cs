/*
 * Edits an object's tooltip tags for the current build/buy swatch: a table lists the editor's tag
 * items, a popup offers the available tags to add, and a button applies the settings to all
 * swatches. The editor is derived from the swatch's catalog root, so assigning Swatch moves the
 * collection-change subscriptions from the old editor to the new one and refreshes the view.
 * Appearance and disappearance attach and detach the control, language and available-tag handlers.
 * Item and language changes reload the table and rebuild the popup.
 */
using AppKit;
using Foundation;
using SolneNia.Resources;
using SolneNia.Shared.ViewModels.BuildBuy.Objects;
using SolneNia.ViewModels.BuildBuy;
using SolneNia.ViewModels.Generic;
using BRADATO;
using System;
using System.Collections.Specialized;
using System.Linq;

namespace SolneNia
{
    [Register("ObjectTooltipEditorViewController")]
    public partial class ObjectTooltipEditorViewController : NSViewController, ISwatchViewController, INSTableViewDelegate, INSTableViewDataSource
    {
        /// <summary>
        /// Backing field for Swatch; the ObjectTooltipEditor property reaches the editor through
        /// it.
        /// </summary>
        BuyBuildSwatchContent swatch;

        /// <summary>
        /// True between ViewWillAppear and ViewDidDisappear; the Swatch setter moves the
        /// AvailableTags handler only while this is set, keeping that subscription in step with
        /// visibility.
        /// </summary>
        bool tagsHooked;

        public ObjectTooltipEditorViewController(IntPtr handle) : base(handle)
        {
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            // The controller answers the tag table as both delegate and data source through the
            // exported methods at the end of the class.
            tagList.Delegate = this;
            tagList.DataSource = this;
        }

        public override void ViewWillAppear()
        {
            base.ViewWillAppear();

            applyAllButton.Activated += ApplyAllButton_Activated;
            tagCombo.Activated += TagCombo_Activated;

            ObjectTooltipEditor.AvailableTags.CollectionChanged += AvailableTags_CollectionChanged;
            tagsHooked = true;

            Localization.LanguageChanged += Localization_LanguageChanged;

            Translate();
        }

        public override void ViewDidDisappear()
        {
            base.ViewDidDisappear();

            applyAllButton.Activated -= ApplyAllButton_Activated;
            tagCombo.Activated -= TagCombo_Activated;

            ObjectTooltipEditor.AvailableTags.CollectionChanged -= AvailableTags_CollectionChanged;
            tagsHooked = false;

            Localization.LanguageChanged -= Localization_LanguageChanged;
        }

        void TagCombo_Activated(object sender, EventArgs e)
        {
            if (ObjectTooltipEditor != null)
            {
                // Popup index 0 is the leading Add entry, so index k maps to AvailableTags[k - 1];
                // picking index 2 runs the AddCommand of the second available tag, and picking Add
                // looks up -1 and finds nothing.
                var item = ObjectTooltipEditor.AvailableTags.ElementAtOrDefault((int)tagCombo.IndexOfSelectedItem - 1);

                item?.AddCommand.Execute(null);
            }
        }

        void ApplyAllButton_Activated(object sender, EventArgs e)
        {
            ObjectTooltipEditor?.ApplyToAllSwatchesCommand?.Execute(null);
        }

        void Translate()
        {
            tagNotes.StringValue = Strings.editor_object_tooltip_notes;
            tagLabel.StringValue = Strings.editor_object_tooltip_tags;
            applyAllButton.Title = Strings.editor_categorization_applyToSwatches;

            tagList.ReloadData();

            UpdateTagList();
        }

        void UpdateTagList()
        {
            tagCombo.RemoveAllItems();

            // Without an editor the popup stays empty, not even holding the Add entry.
            if (ObjectTooltipEditor == null) return;

            // The Add entry sits first, which is why TagCombo_Activated subtracts one.
            tagCombo.AddItem(Strings.editor_add);
            foreach (var item in ObjectTooltipEditor.AvailableTags)
            {
                tagCombo.AddItem(item.DisplayText);
            }
        }

        void Localization_LanguageChanged(object sender, EventArgs e)
        {
            Translate();
        }

        public BuyBuildSwatchContent Swatch
        {
            get => swatch;
            set
            {
                if (swatch != null)
                {
                    // Handlers are detached from the old editor before the field changes, since
                    // afterwards that editor can no longer be reached.
                    if (swatch?.CatalogRoot is IHasObjectTooltipEditor desc)
                    {
                        Translate();

                        desc.ObjectTooltipEditor.Items.CollectionChanged -= Items_CollectionChanged;

                        if (tagsHooked)
                            desc.ObjectTooltipEditor.AvailableTags.CollectionChanged -= AvailableTags_CollectionChanged;
                    }
                }

                swatch = value;

                if (swatch?.CatalogRoot is IHasObjectTooltipEditor desc2)
                {
                    Translate();

                    desc2.ObjectTooltipEditor.Items.CollectionChanged += Items_CollectionChanged;

                    // The AvailableTags handler is added here only while the view is visible;
                    // otherwise ViewWillAppear adds it.
                    if (tagsHooked)
                        desc2.ObjectTooltipEditor.AvailableTags.CollectionChanged += AvailableTags_CollectionChanged;
                }
            }
        }

        void AvailableTags_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            UpdateTagList();
        }

        void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Translate();
        }

        /// <summary>
        /// Null when there is no swatch or its catalog root does not implement
        /// IHasObjectTooltipEditor.
        /// </summary>
        public ObjectTooltipEditor ObjectTooltipEditor => (Swatch?.CatalogRoot as IHasObjectTooltipEditor)?.ObjectTooltipEditor;

        Sims4SwatchContent ISwatchViewController.Swatch
        {
            get => Swatch;
            // Only BuyBuildSwatchContent is accepted; any other swatch type assigned through the
            // interface makes the cast throw.
            set => Swatch = (BuyBuildSwatchContent)value;
        }

        [Export("tableView:viewForTableColumn:row:")]
        public NSView GetViewForItem(NSTableView tableView, NSTableColumn tableColumn, nint row)
        {
            // Row indexes map directly onto Items, and GetRowCount reports Items.Count as the row
            // count.
            var tag = ObjectTooltipEditor.Items.ElementAt((int)row);

            string identifier = "TooltipTag";

            // Rows reuse views registered under the TooltipTag identifier; only
            // ObjectTooltipTagListItemView instances get a tag bound.
            var view = tableView.MakeView(identifier, this);

            if (view is ObjectTooltipTagListItemView catCtl)
            {
                catCtl.Item = tag;
            }

            return view;
        }

        [Export("tableView:didRemoveRowView:forRow:")]
        public void DidRemoveRowView(NSTableView tableView, NSTableRowView rowView, nint row)
        {
            // Clearing Item on removed row views unbinds them from their tags before the views are
            // reused.
            foreach (var itm in rowView.EnumerateSubviews().OfType<ObjectTooltipTagListItemView>())
            {
                itm.Item = null;
            }
        }

        [Export("tableView:heightOfRow:")]
        public nfloat GetRowHeight(NSTableView tableView, nint row)
        {
            // Every row has a fixed height of 40 points.
            return 40;
        }

        [Export("numberOfRowsInTableView:")]
        public nint GetRowCount(NSTableView tableView)
        {
            // With no editor or no items the table shows zero rows.
            return ObjectTooltipEditor?.Items?.Count ?? 0;
        }
    }
}
