/*
 * Edits the tags of a build/buy swatch, one table row per tag category of the swatch's root
 * content, each row a BuyBuildTagCategoryCellView. Categorization is read through Swatch on every
 * call, so assigning a swatch reloads the table. Row heights depend on how many tag columns fit
 * the table width. That count is cached, checked again on every layout pass, and a change forces a
 * full reload so the table asks for heights again. Removed rows have their cells cleared.
 */
using System;
using System.Linq;
using AppKit;
using Foundation;
using CoreGraphics;
using SolneNia.Core;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Resources;
using SolneNia.ViewModels;
using SolneNia.ViewModels.BuildBuy;
using SolneNia.ViewModels.BuildBuy.Tags;
using SolneNia.ViewModels.Generic;

namespace SolneNia
{
	[Register ("BuyBuildTagEditorViewController")]
	public class BuyBuildTagEditorViewController : NSViewController, BRADATO.ISwatchViewController, INSTableViewDelegate, INSTableViewDataSource
	{
		BuyBuildSwatchContent swatch;
		/// <summary>
		/// Cached number of tag columns, used by GetRowHeight and refreshed in ViewDidLoad and
		/// ViewDidLayout.
		/// </summary>
		int current_column_count;

		public BuyBuildTagEditorViewController (IntPtr handle) : base (handle)
		{
		}

		[Export("tableView:viewForTableColumn:row:")]
		public NSView GetViewForItem (NSTableView tableView, NSTableColumn tableColumn, nint row)
		{
			// Table row i shows category i of Categorization.Categories.
			var category = Categorization.Categories.ElementAt((int)row);

			string identity = "Tag";
			var view = tableView.MakeView(identity, this);
			var cell = view as BuyBuildTagCategoryCellView;
			if (cell != null)
			{
				cell.Category = category;
			}
			return view;
		}

		[Export("tableView:didRemoveRowView:forRow:")]
		public void DidRemoveRowView (NSTableView tableView, NSTableRowView rowView, nint row)
		{
			foreach (var view in rowView.EnumerateSubviews().OfType<BuyBuildTagCategoryCellView>())
			{
				// Clearing the cell drops its category and detaches its apply-to-all handler
				// before it can be reused.
				view.Swatch = null;
				view.Category = null;
			}
		}

		[Export("tableView:heightOfRow:")]
		public nfloat GetRowHeight (NSTableView tableView, nint row)
		{
			int num_columns = current_column_count;
			var category = Categorization.Categories.ElementAtOrDefault((int)row);

			// Rounds up to the next whole number. For example, 5 tags in 2 columns
			// gives 2.5, which rounds to 3, and 4 tags in 3 columns gives 1.33, which rounds to 2,
			// so a partial last line still gets its height.
			int num_rows = (int)Math.Ceiling((float)category.Tags.Count / num_columns);

			// A 85 point base plus 40 points per line of tags, for example 3 lines gives 85 + 120
			// = 205 points.
			return (nfloat)(85 + (40 * num_rows));
		}

		[Export("numberOfRowsInTableView:")]
		public nint GetRowCount (NSTableView tableView)
		{
			int numRows = 0;

			// Without a swatch whose root is BuyBuildSims4CustomContent there are no categories
			// and the table is empty.
			if (Categorization != null)
			{
				numRows += Categorization.Categories.Count;
			}

			return numRows;
		}

		int ColumnCountFromFrame ()
		{
			// One column per 200 points of width, rounded to nearest with halves to even: 500
			// gives 2.5 and so 2 columns, 700 gives 3.5 and so 4, and anything under 100 points
			// rounds to 0 and is raised to 1.
			int col_count = (int)Math.Round(TagTableView.Frame.Width / 200f, MidpointRounding.ToEven);

			if (col_count < 1)
			{
				col_count = 1;
			}

			return col_count;
		}

		public override void ViewDidLoad ()
		{
			base.ViewDidLoad ();

			TagTableView.DataSource = this;
			TagTableView.Delegate = this;

			current_column_count = ColumnCountFromFrame();
		}

		public override void ViewDidLayout()
		{
			base.ViewDidLayout ();

			int num_columns = ColumnCountFromFrame ();

			// Reloads only when the count changes, not on every layout pass, since a reload
			// re-queries every row height.
			if (current_column_count != num_columns)
			{
				current_column_count = num_columns;
				TagTableView.ReloadData ();
			}
		}

		public override void ViewWillAppear()
		{
			base.ViewWillAppear ();
			Localization.LanguageChanged += Localization_LanguageChanged;
		}

		public override void ViewDidDisappear()
		{
			base.ViewDidDisappear ();
			Localization.LanguageChanged -= Localization_LanguageChanged;
		}

		void Localization_LanguageChanged (object sender, EventArgs e)
		{
			// The reload is queued on the main thread, whichever thread raised the event.
			BeginInvokeOnMainThread (TagTableView.ReloadData);
		}

		/// <summary>
		/// Null when there is no swatch or its root is not BuyBuildSims4CustomContent.
		/// </summary>
		public BuyBuildTagsManager Categorization => (Swatch?.Root as BuyBuildSims4CustomContent)?.TagManager;

		public BuyBuildSwatchContent Swatch
		{
			get
			{
				return swatch;
			}
			set
			{
				swatch = value;
				
				if (swatch != null)
				{
					this.TagTableView.ReloadData ();
				}
				else
				{
					// When clearing the swatch, an unconnected table outlet just skips the reload.
					this.TagTableView?.ReloadData ();
				}
			}
		}
		
		/// <summary>
		/// The interface setter casts directly, so a swatch of another content type throws
		/// InvalidCastException, while null passes through.
		/// </summary>
		SolneNia.ViewModels.Generic.Sims4SwatchContent BRADATO.ISwatchViewController.Swatch
		{
			get =>
				Swatch;
			set =>
				Swatch = (BuyBuildSwatchContent)value;
		}

		[Outlet]
		AppKit.NSTableView TagTableView { get; set; }

		/// <summary>
		/// Disposes the table outlet if connected and sets it to null.
		/// </summary>
		void ReleaseDesignerOutlets ()
		{
			if (TagTableView != null) {
				TagTableView.Dispose ();
				TagTableView = null;
			}
		}
	}
}
