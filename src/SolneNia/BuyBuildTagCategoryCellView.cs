/*
 * A table cell that shows one build/buy tag category: its name in a label, an apply-to-all button,
 * and a collection view of its tags, for which the cell itself is the data source. AwakeFromNib
 * sets up the wrapping layout and data source before any category arrives. Assigning Category
 * moves the button handler from the old category to the new one and reloads the collection, so the
 * same cell can be reused for other rows or cleared with null.
 */
using System;
using System.Linq;
using AppKit;
using Foundation;
using BRADATO;
using SolneNia.Core;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Resources;
using SolneNia.ViewModels.BuildBuy.Tags;
using BRADATO.Controllers;

namespace SolneNia
{
	[Register ("BuyBuildTagCategoryCellView")]
	public class BuyBuildTagCategoryCellView : CategorizationCellView, INSCollectionViewDataSource
    {
        BuildBuyCategory category;
        /// <summary>
        /// Must match the item identifier registered for the collection view, since MakeItem's
        /// result is cast to TagCollectionViewItem.
        /// </summary>
        const string kBuyBuildTagCollectionViewCellID = "TagCollectionViewItem";

		public BuyBuildTagCategoryCellView (IntPtr p) : base(p)
		{
		}

        void OnApplyAllClicked (object sender, EventArgs e)
        {
            Category.ApplyAllCommand.Execute(this);
        }

        public override void UpdateLabels()
        {
            ApplyToAllButton.Title = Strings.editor_categorization_applyToSwatches;
        }

		public override void AwakeFromNib()
		{
			base.AwakeFromNib();


			CollectionViewWrapLayout wrapLayout = new CollectionViewWrapLayout();
			// Every tag item is a fixed 150 by 20 points, and the wrap layout flows them into as
			// many rows as needed.
			wrapLayout.ItemSize = new CoreGraphics.CGSize (150, 20);
			TagCollectionView.CollectionViewLayout = wrapLayout;
			TagCollectionView.DataSource = this;

			TagCollectionView.EnclosingScrollView.BorderType = NSBorderType.None;
        }

        public nint GetNumberofItems (NSCollectionView collectionView, nint section)
        {
            // With no category, for example after a removed row cleared it, the collection shows
            // no items.
            if (Category == null)
            {
                return 0;
            }
            return Category.Tags.Count();
        }

		public NSCollectionViewItem GetItem (NSCollectionView collectionView, NSIndexPath indexPath)
        {
            // ElementAtOrDefault yields null for an index past the end, so the item then gets a
            // null tag.
            var tag = Category.Tags.ElementAtOrDefault((int)indexPath.Item);
			var item = (TagCollectionViewItem)collectionView.MakeItem(kBuyBuildTagCollectionViewCellID, indexPath);
			item.Tag = tag;
			return item;
        }

        public BuildBuyCategory Category 
		{
			get
			{
				return category;
			}
			set 
			{
				// Detaching from the outgoing category keeps a reused cell from running the old
				// category's command.
				if (category != null)
				{
                    ApplyToAllButton.Activated -= OnApplyAllClicked;
				}

				category = value;

				if (category != null)
				{
					ApplyToAllButton.Activated += OnApplyAllClicked;
					TagLabel.StringValue = category.LocalizedName;

                    UpdateLabels();
				}

				// Also runs when the value is null, which empties the collection.
				TagCollectionView.ReloadData ();
			}
		}

		[Outlet]
		AppKit.NSButton ApplyToAllButton { get; set; }

		[Outlet]
		BRADATO.UI.Core.NonScrollingNSCollectionView TagCollectionView { get; set; }

		[Outlet]
		AppKit.NSTextField TagLabel { get; set; }

		/// <summary>
		/// Disposes each connected outlet and sets it to null, so a repeated call skips those
		/// already released.
		/// </summary>
		void ReleaseDesignerOutlets ()
		{
			if (TagCollectionView != null) {
				TagCollectionView.Dispose ();
				TagCollectionView = null;
			}

			if (ApplyToAllButton != null) {
				ApplyToAllButton.Dispose ();
				ApplyToAllButton = null;
			}

			if (TagLabel != null) {
				TagLabel.Dispose ();
				TagLabel = null;
			}
		}
	}
}
