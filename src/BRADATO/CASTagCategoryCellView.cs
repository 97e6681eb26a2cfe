/*
 * A cell view that shows one CASCategory's tags in a collection view and serves as that view's
 * data source. Setting Category updates the heading label and reloads the grid. GetNumberofItems
 * and GetItem then read Category.Tags to build TagCollectionViewItem cells. A swatch change
 * reloads the grid. A property change reloads it only when SelectedBodyType changes and this cell
 * shows a body category. The apply-all button runs the category's ApplyAllCommand.
 */
using System;
using System.Linq;
using AppKit;
using Foundation;
using SolneNia.ViewModels;
using SolneNia.ViewModels.CAS;
using SolneNia.ViewModels.CAS.Categorization;

using Resources = SolneNia.Resources;

namespace BRADATO {
	[Register("CASTagCategoryCellView")]
	public class CASTagCategoryCellView : CASCategorizationCellView, INSCollectionViewDelegateFlowLayout, INSCollectionViewDataSource {
		/// <summary>
		/// This reuse identifier is passed to MakeItem, so it must match the item registered with
		/// the collection view.
		/// </summary>
		const string kCASTagCollectionViewCellID = "TagCollectionViewItem";

		CASCategory category;

		public override void UpdateLabels ()
		{
			apply_all_button.Title = Resources.Strings.editor_categorization_applyToSwatches;
		}

		public nint GetNumberofItems (NSCollectionView collectionView, nint section)
		{
			// With no category the count is 0, so a reload before Category is set shows an empty
			// grid; Count() walks Tags on every call.
			return Category?.Tags.Count () ?? 0;
		}

		public NSCollectionViewItem GetItem (NSCollectionView collectionView, NSIndexPath indexPath)
		{
			// If the index is past the end, for example index 5 with three tags, this yields the
			// default value instead of throwing.
			var tag = Category.Tags.ElementAtOrDefault ((int)indexPath.Item);

			// The cast requires the item made for this identifier to be a TagCollectionViewItem.
			var item = (TagCollectionViewItem)collectionView.MakeItem (kCASTagCollectionViewCellID, indexPath);

			item.Tag = tag;

			return item;
		}

		public override void OnSwatchChanged ()
		{
			// The reload rebuilds every tag cell through GetItem from the current Category.
			tag_collection_view.ReloadData ();
		}

		protected override void OnSwatchPropertyChanged (object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			base.OnSwatchPropertyChanged (sender, e);

			if (e.PropertyName == nameof (CASCategorizationManagerViewModel.SelectedBodyType)) {
				// we only want to tears down the UI when the selected body type changes,
				// which only triggers reloading the body category cell
				if (Category is CASBodyCategory) {
					tag_collection_view.ReloadData ();
				}
			}
		}

		public CASTagCategoryCellView (IntPtr handle) : base (handle)
		{

		}

		void OnApplyAllClicked (object sender, EventArgs e)
		{
			// The cell view itself is the parameter here, whereas the other categorization cells
			// pass the swatch.
			Category.ApplyAllCommand.Execute (this);
		}

		public override void AwakeFromNib ()
		{
			base.AwakeFromNib ();

			// Tag cells are fixed at 120 by 20 points, and the wrap layout places them in rows.
			var layout = new CollectionViewWrapLayout () {
				ItemSize = new CoreGraphics.CGSize (120, 20)
			};

			tag_collection_view.CollectionViewLayout = layout;
			tag_collection_view.DataSource = this;

			apply_all_button.Activated += OnApplyAllClicked;

			// Requires the collection view to be inside a scroll view.
			tag_collection_view.EnclosingScrollView.BorderType = NSBorderType.NoBorder;
		}

		public CASCategory Category {
			get {
				return category;
			}
			set {
				category = value;

				// The value must not be null. A missing localized name shows "Unknown", and a
				// colon is added only if one is not already there: "Body" becomes "Body:", and
				// "Size:" stays as it is.
				var tagLabel = category.LocalizedName ?? "Unknown";
				if (!tagLabel.EndsWith (":"))
					tagLabel += ":";

				tag_label.StringValue = tagLabel;

				tag_collection_view.ReloadData ();
			}
		}

		[Outlet]
		NSButton apply_all_button { get; set; }

		[Outlet]
		NSCollectionView tag_collection_view { get; set; }

		[Outlet]
		NSTextField tag_label { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (apply_all_button != null) {
				apply_all_button.Dispose ();
				apply_all_button = null;
			}

			if (tag_label != null) {
				tag_label.Dispose ();
				tag_label = null;
			}

			if (tag_collection_view != null) {
				tag_collection_view.Dispose ();
				tag_collection_view = null;
			}
		}
	}
}
