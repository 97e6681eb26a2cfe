using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using AppKit;
using CoreGraphics;
using Foundation;
using BRADATO;
using SolneNia.Resources;
using SolneNia.Shared.ViewModels.Tools.ColorPalette;

namespace SolneNia
{
    /// <summary>
    /// Edits a swatch.
    /// </summary>
    public partial class ColorPaletteSwatchEditorViewController : NSViewController, INSCollectionViewDataSource, INSCollectionViewDelegate
    {
        /// <summary>
        /// The selected swatch.
        /// </summary>
        PaletteSwatchViewModel selectedSwatch;

        /// <summary>
        /// Initializes a new instance of the <see cref="ColorPaletteSwatchEditorViewController"/> class.
        /// </summary>
        /// <param name="handle">A handle to interact with the object originating from the native world.</param>
        /// <inheritdoc cref="NSViewController(NativeHandle)" />
        public ColorPaletteSwatchEditorViewController(IntPtr handle) : base(handle)
        {
        }

        /// <summary>
        /// Gets the swatch color picker.
        /// </summary>
        public SwatchColorPickerViewController ColorPickerViewController => this.EnumerateChildViewControllers().OfType<SwatchColorPickerViewController>().FirstOrDefault();

        /// <summary>
        /// Gets or sets the selected swatch.
        /// </summary>
        public PaletteSwatchViewModel SelectedSwatch
        {
            get => selectedSwatch;
            set
            {
                // Always unhooks the previous swatch and its tag collection before switching, so
                // events from an old swatch no longer reach this view.
                if (selectedSwatch != null)
                {
                    selectedSwatch.PropertyChanged -= SelectedSwatch_PropertyChanged;
                    selectedSwatch.Tags.CollectionChanged -= Tags_CollectionChanged;
                }

                selectedSwatch = value;

                // Setting null leaves the name field, colour picker and tags showing the previous
                // swatch.
                if (selectedSwatch != null)
                {
                    selectedSwatch.PropertyChanged += SelectedSwatch_PropertyChanged;
                    selectedSwatch.Tags.CollectionChanged += Tags_CollectionChanged;
                    // The colour picker edits the swatch instance itself.
                    ColorPickerViewController.SwatchColors = SelectedSwatch;
                    TextSwatchName.StringValue = selectedSwatch.Name ?? string.Empty;
                    TagCollectionView.ReloadData();
                }
            }
        }

        /// <summary>
        /// Called when the tags collection changes.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">Notify collection changed event information.</param>
        void Tags_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            TagCollectionView.ReloadData();
        }

        /// <inheritdoc />
        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            // The data source and delegate must be assigned before any reload; the wrap layout
            // then lays out fixed 150×30 tag cells.
            TagCollectionView.DataSource = this;
            TagCollectionView.Delegate = this;
            var layout = new CollectionViewWrapLayout();
            layout.ItemSize = new CGSize(150, 30);
            TagCollectionView.CollectionViewLayout = layout;
        }

        /// <summary>
        /// The tag groupings by category.
        /// </summary>
        public IEnumerable<IGrouping<string, PaletteTagViewModel>> Grouping => selectedSwatch?.Tags?.GroupBy(x => x.Category) ?? Enumerable.Empty<IGrouping<string, PaletteTagViewModel>>();

        /// <inheritdoc />
        public NSCollectionViewItem GetItem(NSCollectionView collectionView, NSIndexPath indexPath)
        {
            var item = collectionView.MakeItem(nameof(ColorPaletteTagCollectionViewItem), indexPath) as ColorPaletteTagCollectionViewItem;
            // The grouping is rebuilt on every call, so section and item indexes are only valid
            // while Tags stays unchanged; any change triggers a full reload.
            var group = Grouping.ElementAt((int)indexPath.Section);
            item.ViewModel = group.ElementAt((int)indexPath.Item);
            return item;
        }

        /// <inheritdoc />
        [Export("numberOfSectionsInCollectionView:")]
        public nint GetNumberOfSections(NSCollectionView collectionView)
        {
            return Grouping?.Count() ?? 0;
        }

        /// <inheritdoc />
        public nint GetNumberofItems(NSCollectionView collectionView, nint section)
        {
            // Section indexes come from the same grouping as GetNumberOfSections, so they line up
            // only while the tags are not modified in between.
            return Grouping.ElementAt((int)section).Count();
        }

        /// <inheritdoc />
        public override void ViewWillAppear()
        {
            base.ViewWillAppear();
            LocalizeText();
            TextSwatchName.Activated += TextSwatchName_Activated;
            Localization.LanguageChanged += Localization_LanguageChanged;
        }

        /// <inheritdoc />
        public override void ViewDidDisappear()
        {
            base.ViewDidDisappear();
            TextSwatchName.Activated -= TextSwatchName_Activated;
            Localization.LanguageChanged -= Localization_LanguageChanged;
        }

        /// <summary>
        /// Called when the swatch name is changed.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">Event data.</param>
        void TextSwatchName_Activated(object sender, EventArgs e)
        {
            if (SelectedSwatch != null)
                SelectedSwatch.Name = TextSwatchName.StringValue;
        }

        /// <summary>
        /// Called when the language has changed.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">Event data.</param>
        void Localization_LanguageChanged(object sender, EventArgs e)
        {
            LocalizeText();
            // Reloading lets the tag items redraw their text in the new language.
            TagCollectionView.ReloadData();
        }

        /// <summary>
        /// Localizes all text strings.
        /// </summary>
        void LocalizeText()
        {
            LabelSwatchName.StringValue = Strings.tools_color_palette_swatch_name;
        }

        /// <summary>
        /// Called when a property changed for the selected swatch.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">Property changed information.</param>
        void SelectedSwatch_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(SelectedSwatch.Name))
            {
                // Keeps the field in step when the name is changed elsewhere; null is shown as
                // empty.
                TextSwatchName.StringValue = SelectedSwatch.Name ?? "";
            }
        }
    }
}
