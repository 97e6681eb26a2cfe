/*
 * Shows a swatch's style collection as a collection view of style chips, with a pop-up for adding
 * available styles and a button that applies the collection to all swatches. The editor comes from
 * the swatch's catalog root, so without a matching root the pop-up is empty and the collection
 * shows zero items. Translate rebuilds the labels, reloads the collection and refills the pop-up.
 * It runs on appearing, on a language change, when the swatch changes and when style items change;
 * changes to the available tags only refill the pop-up.
 */
using System;
using System.ComponentModel;
using System.Linq;

using AppKit;

using CoreGraphics;

using Foundation;

using BRADATO;

using SolneNia.Resources;
using SolneNia.Shared;
using SolneNia.ViewModels.BuyBuild;
using SolneNia.ViewModels.BuildBuy;
using SolneNia.ViewModels.Generic;

namespace SolneNia
{
	[Register("StyleCollectionViewController")]
	public class StyleCollectionViewController : NSViewController, ISwatchViewController,
		INSCollectionViewDataSource, INSCollectionViewDelegateFlowLayout
	{
		public StyleCollectionViewController(IntPtr handle) : base(handle) { }

		private BuyBuildSwatchContent swatch;

		[Outlet]
		private NSButton apply_to_all_button { get; set; }

		[Outlet]
		private NSPopUpButton styles_button { get; set; }

		[Outlet]
		private NSCollectionView styles_collection { get; set; }

		[Outlet]
		private NSTextField styles_label { get; set; }

		public override void ViewDidLoad()
		{
			base.ViewDidLoad();

			// The item count and cell sizes below are read from the editor on each reload.
			styles_collection.Delegate = this;
			styles_collection.DataSource = this;
		}

		public override void ViewWillAppear()
		{
			base.ViewWillAppear();

			apply_to_all_button.Activated += ApplyAllButton_Activated;
			styles_button.Activated += TagCombo_Activated;

			// The available-tags subscription is made on the editor of the swatch that is current
			// when the view appears.
			if (StyleCollectionEditor != null) StyleCollectionEditor.AvailableTags.CollectionChanged += AvailableTags_CollectionChanged;
			Localization.LanguageChanged += Localization_LanguageChanged;

			Translate();
		}

		public override void ViewDidDisappear()
		{
			base.ViewDidDisappear();

			apply_to_all_button.Activated -= ApplyAllButton_Activated;
			styles_button.Activated -= TagCombo_Activated;

			if (StyleCollectionEditor != null) StyleCollectionEditor.AvailableTags.CollectionChanged -= AvailableTags_CollectionChanged;
			Localization.LanguageChanged -= Localization_LanguageChanged;
		}

		private void TagCombo_Activated(object sender, EventArgs e)
		{
			if (StyleCollectionEditor != null)
			{
				// Index 0 of the pop-up is the Add entry, so the selected index is shifted down by
				// one: selecting the third entry picks available tag 1.
				var option = StyleCollectionEditor.AvailableTags.ElementAt((int) styles_button.IndexOfSelectedItem - 1);

				option.AddCommand.Execute(option);
			}
		}

		private void ApplyAllButton_Activated(object sender, EventArgs e)
		{
			StyleCollectionEditor?.ApplyToAllSwatchesCommand?.Execute(null);
		}

		private void Translate()
		{
			styles_label.StringValue = Strings.ResourceManager.GetString("editor_style_collection");
			apply_to_all_button.Title = Strings.editor_categorization_applyToSwatches;

			styles_collection.ReloadData();

			UpdateTagList();
		}

		private void UpdateTagList()
		{
			styles_button.RemoveAllItems();

			// The pop-up is cleared before the null check, so with no editor it ends up empty.
			if (StyleCollectionEditor == null) return;

			styles_button.AddItem(Strings.editor_add);

			foreach (var item in StyleCollectionEditor.AvailableTags)
			{
				styles_button.AddItem(item.Selection.DisplayName);
			}
		}

		private void Localization_LanguageChanged(object sender, EventArgs e)
		{
			Translate();
		}

		public BuyBuildSwatchContent Swatch
		{
			get
			{
				return swatch;
			}
			set
			{
				// The item-change subscription moves from the old editor to the new one, so only
				// the current swatch's items trigger Translate.
				if (swatch != null && swatch?.CatalogRoot is IHasStyleCollectionEditor editor)
				{
					Translate();

					editor.StyleCollectionEditor.Items.CollectionChanged -= Items_CollectionChanged;
				}

				swatch = value;

				if (swatch?.CatalogRoot is IHasStyleCollectionEditor newEditor)
				{
					Translate();

					newEditor.StyleCollectionEditor.Items.CollectionChanged += Items_CollectionChanged;
				}
			}
		}

		private void AvailableTags_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			UpdateTagList();
		}

		private void Items_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			Translate();
		}

		public StyleCollectionEditor StyleCollectionEditor => (Swatch?.CatalogRoot as IHasStyleCollectionEditor)?.StyleCollectionEditor;

		Sims4SwatchContent ISwatchViewController.Swatch
		{
			get => Swatch;
			// Interface callers must pass a BuyBuildSwatchContent, because the cast throws on any
			// other non-null swatch type.
			set => Swatch = (BuyBuildSwatchContent) value;
		}

		#region Collection View Data Source

		public nint GetNumberofItems(NSCollectionView collectionView, nint section)
		{
			return StyleCollectionEditor?.Items?.Count ?? 0;
		}

		[Export("collectionView:layout:sizeForItemAtIndexPath:")]
		public CGSize SizeForItem(NSCollectionView collectionView, NSCollectionViewLayout collectionViewLayout,
			NSIndexPath indexPath)
		{
			var item = StyleCollectionEditor.Items.ElementAt((int) indexPath.Item);

			// Width grows by 8 per character of the display name over a base of 50. A 6-character
			// name gives 98 by 40, and a null name counts as 1, giving 58.
			return new CGSize(50 + (8 * (item.Selection.DisplayName?.Length ?? 1)), 40);
		}

		public NSCollectionViewItem GetItem(NSCollectionView collectionView, NSIndexPath indexPath)
		{
			var item = StyleCollectionEditor.Items.ElementAt((int) indexPath.Item);
			var identifier = "StylesCollectionViewItem";

			// Cells are made with a fixed identifier, and only cells of type
			// StylesCollectionViewItem receive the style option.
			var cell = collectionView.MakeItem(identifier, indexPath);

			if (cell is StylesCollectionViewItem stylesItem) stylesItem.Item = item;

			return cell;
		}

		#endregion
	}
}
