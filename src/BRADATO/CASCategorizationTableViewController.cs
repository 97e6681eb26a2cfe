/*
 * Acts as data source and delegate of a table that shows a CAS swatch's categorization editors,
 * one cell view per row. Row 0 is the body type editor, row 1 age and gender, the last row part
 * flags, and each row in between shows one available tag category. Row heights for tag rows depend
 * on a column count derived from the table width, and a change in that count reloads the table. A
 * language change also reloads the table, so every cell refreshes its labels.
 */
using System;
using System.Linq;
using AppKit;
using Foundation;
using SolneNia;
using SolneNia.ViewModels.CAS;
using SolneNia.ViewModels.Generic;

namespace BRADATO
{
    [Register("CASCategorizationTableViewController")]
    public class CASCategorizationTableViewController : NSViewController, ISwatchViewController, INSTableViewDelegate, INSTableViewDataSource
    {
        /// <summary>
        /// Tag columns that fit the current table width, kept so relayouts reload only when the
        /// count actually changes.
        /// </summary>
        int current_column_count;
        CASSwatch swatch;

        /// <summary>
        /// A null swatch is stored without reloading, so the table keeps showing its previous rows.
        /// </summary>
        public CASSwatch Swatch { get { return swatch; } set { swatch = value; if (swatch != null) { table.ReloadData(); } } }
        /// <summary>
        /// Any swatch assigned through the interface must be a CASSwatch, or the cast throws
        /// InvalidCastException.
        /// </summary>
        Sims4SwatchContent ISwatchViewController.Swatch { get { return Swatch; } set { Swatch = (CASSwatch)value; } }

        public CASCategorizationTableViewController(IntPtr handle) : base(handle)
        {
        }

#pragma warning disable CA1422 // Validate platform compatibility
        [Export("tableView:viewForTableColumn:row:")]
        public NSView GetViewForItem(NSTableView tableView, NSTableColumn tableColumn, nint row)
        {
            var max_row = tableView.RowCount;
            var id = "";
            if (row == 0)
            {
                id = "BodyType";
            }
            else if (row == 1)
            {
                id = "AgeGender";
            }
            else if (row == max_row - 1)
            {
                id = "PartFlags";
            }
            else
            {
                // tags
                id = "Tag";
            }
            var cell = tableView.MakeView(id, this) as CASCategorizationCellView;
            if (cell != null)
            {
                cell.UpdateLabels();
            }

            if (Swatch != null)
            {
                cell.Swatch = Swatch;
                if (cell is CASTagCategoryCellView tag_cell)
                {
                    // Tag rows start at row 2, so row 2 shows category 0; an index past the end
                    // yields null.
                    var cat = Swatch.Categorization.AvailableCategories.ElementAtOrDefault((int)row - 2);
                    tag_cell.Category = cat;
                }
            }

            return cell;
        }

        [Export("tableView:didRemoveRowView:forRow:")]
        public void DidRemoveRowView(NSTableView tableView, NSTableRowView rowView, nint row)
        {
            foreach (var view in rowView.EnumerateSubviews().OfType<CASCategorizationCellView>())
            {
                view.Swatch = null;
            }
        }

        [Export("tableView:heightOfRow:")]
        public nfloat GetRowHeight(NSTableView tableView,
                                    nint row)
        {
            // With no swatch every row is a flat 10 points.
            if (Swatch == null)
            {
                return 10;
            }
            var row_count = tableView.RowCount;
            // Fixed heights: 85, 3 * 40 + 47 = 167, and 4 * 40 + 13 = 173 for part flags.
            if (row == 0) return 85;
            if (row == 1) return 3 * 40 + 47;
            if (row == row_count - 1) return 4 * 40 + 13;

            int c = current_column_count;
            var count = Swatch.Categorization.AvailableCategories.ElementAtOrDefault((int)row - 2).Tags.Count;
            // Rows of tags rounded up: 5 tags in 2 columns gives 2.5, which rounds to 3 rows,
            // height 85 + 120 = 205. 4 tags in 3 columns gives 1.33, which rounds up to 2, so
            // every tag fits within the row height.
            var r = (int)Math.Ceiling((float)count / (float)c);


            // Base height 85 plus 40 points for each row of tags.
            return 85 + (40 * r);
        }

        [Export("numberOfRowsInTableView:")]
        public nint GetRowCount(NSTableView tableView)
        {
            // Three fixed rows (body type, age and gender, part flags) plus one per tag category.
            var count = 3;
            if (Swatch != null)
            {
                count += Swatch.Categorization.AvailableCategories.Count();
            }
            return count;
        }
#pragma warning restore CA1422 // Validate platform compatibility

        int ColumnCountFromFrame()
        {
            // One column per 200 points, with midpoint values rounded to even: a width of 500
            // gives 2.5 and rounds to 2, a width of 700 gives 3.5 and rounds to 4.
            var columns = (int) Math.Round(table.Frame.Width / 200f, MidpointRounding.ToEven);
            // Narrow tables still get one column, e.g. a width of 80 gives 0.4, which rounds to 0
            // and is raised to 1.
            if (columns < 1)
            {
                columns = 1;
            }
            return columns;
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            table.DataSource = this;
            table.Delegate = this;
            // Seeds the column count before the first height request, since GetRowHeight divides
            // by it.
            current_column_count = ColumnCountFromFrame();
        }

        public override void ViewDidLayout()
        {
            base.ViewDidLayout();
            var count = ColumnCountFromFrame();
            // Reloading only on a real change avoids a full reload on every layout pass.
            if (current_column_count != count)
            {
                current_column_count = count;
                table.ReloadData();
            }
        }

        public override void ViewWillAppear()
        {
            base.ViewWillAppear();
            // The subscription lasts only while the view is visible and is removed in
            // ViewDidDisappear.
            Localization.LanguageChanged += Localization_LanguageChanged;
        }

        public override void ViewDidDisappear()
        {
            base.ViewDidDisappear();
            Localization.LanguageChanged -= Localization_LanguageChanged;
        }

        void Localization_LanguageChanged(object sender, EventArgs e)
        {
            // Reloading is queued on the main thread; each recreated cell calls UpdateLabels in
            // GetViewForItem.
            BeginInvokeOnMainThread(table.ReloadData);
        }

#pragma warning disable CS0169
#pragma warning disable 0414
#pragma warning disable 0649
        [Outlet]
        NSTableView table { get; set; }
#pragma warning restore CS0169
#pragma warning restore 0414
#pragma warning restore 0649
    }
}
