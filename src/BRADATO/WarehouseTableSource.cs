/*
 * The table's data source and delegate, both working over a shared IWarehouseListSource. The
 * source reports the row count and hands the table's sort descriptors to the package. The static
 * SortResources turns those descriptors into a LINQ ordering. The delegate builds each cell by
 * column identifier, loads thumbnails on a background task, and maps the selected rows back to
 * resources. Every row index is resolved by position in package.Resources, so rows follow whatever
 * order Resources enumerates.
 */
using System;
using System.Collections.Generic;

using SolneNia.ViewModels.Warehouse;

using System.Linq;
using System.Threading.Tasks;
using AppKit;
using Foundation;
using SolneNia;
using SolneNia.Util;
using SolneNia.Logging;
using SolneNia.ViewModels.Generic;
using System.IO;

using SolneNia.Data.IO.Locale;

namespace BRADATO {
	public class WarehouseTableSource : NSTableViewSource {
		IWarehouseListSource package;

		public WarehouseTableSource( IWarehouseListSource package) : base()
		{
			this.package = package;
		}

		/// <summary>
		/// The table does no sorting itself; the package applies the descriptors and the new order
		/// comes from Resources.
		/// </summary>
		public override void SortDescriptorsChanged(NSTableView tableView, NSSortDescriptor[] oldDescriptors)
		{
			package.SortDescriptors = tableView.SortDescriptors;
		}

		public override nint GetRowCount(NSTableView tableView)
		{
			// A missing package or Resources gives zero rows. Count() enumerates the whole
			// sequence on each call.
			return package?.Resources?.Count() ?? 0;
		}

		public static IEnumerable<WarehouseResourceViewModelBase> SortResources (IEnumerable<WarehouseResourceViewModelBase> f, NSSortDescriptor[] sorters)
		{
			// Ordering by a constant key gives an ordered query for ThenBy to chain onto. The
			// stable sort keeps the input order among ties.
			var result = f.AsQueryable().OrderBy(x=>1);
			if (sorters != null) {
				// Descriptors are applied in array order, so the first is the primary key. For
				// example, [Name ascending, Size descending] sorts by DisplayName, then by
				// Filesize from largest to smallest.
				foreach (var s in sorters) {
					if (s.Ascending)
					switch (s.Key) {
						case "Type":
								result = result.ThenBy(x => x.Type);
								break;
						case "Group":
								result = result.ThenBy(x => x.Group);
								break;
						case "Instance":
								result = result.ThenBy(x => x.Instance);
								break;
						case "Name":
								result = result.ThenBy(x => x.DisplayName);
								break;
						case "Location":
								result = result.ThenBy(x => x.PackagePath);
								break;
						case "Size":
								result = result.ThenBy(x => x.Filesize);
								break;
					}
					else
					switch (s.Key) {
						case "Type":
								result = result.ThenByDescending(x => x.Type);
								break;
						case "Group":
								result = result.ThenByDescending(x => x.Group);
								break;
						case "Instance":
								result = result.ThenByDescending(x => x.Instance);
								break;
						case "Name":
								result = result.ThenByDescending(x => x.DisplayName);
								break;
						case "Location":
								result = result.ThenByDescending(x => x.PackagePath);
								break;
						case "Size":
								result = result.ThenByDescending(x => x.Filesize);
								break;
					}
				}
			}
			return result;
		}
	}

	public class WarehouseTableDelegate : NSTableViewDelegate {

		IWarehouseListSource package;

		public WarehouseTableDelegate(IWarehouseListSource package) : base ()
		{
			this.package = package;
        }

        public override NSView GetViewForItem(NSTableView tableView, NSTableColumn tableColumn, nint row)
		{
			// ElementAt walks Resources up to the row, so the table's row must still exist in the
			// sequence.
			WarehouseResourceViewModelBase entry = package.Resources.ElementAt((int)row);
			var isPackField = entry is WarehouseFiletableResourceViewModel;
			
			// Text columns use the label cell. The icon column picks the thumbnail, swatch or
			// locale cell, in that order of precedence.
			string id = "WarehouseLabelCell";
			switch ( tableColumn.Identifier ) {
				case "WarehouseIcon":
					if (entry.IsImagePreview) {
						id = "ResourceThumbnailCell";
					} else if (entry.IsSwatchResource) {
						id = "SwatchColorCell";
					} else if (entry.IsLocale) {
						id = "LocaleIconCell";
					}
					break;
			}
			NSView v = tableView.MakeView(id, this);
			// Subviews are found by type, and any the chosen cell lacks are null.
			var img_view = v.Subviews.OfType<NSImageView>().FirstOrDefault();
			var label = v.Subviews.OfType<NSTextField>().FirstOrDefault();
			var swatch = v.Subviews.OfType<SwatchColorView>().FirstOrDefault();

			if (label != null) {
				label.Alignment = NSTextAlignment.Center;
			}

            switch (tableColumn.Identifier) {
				case "T":
					label.StringValue = entry.Type;
					break;
				case "G":
					label.StringValue = entry.Group;
					break;
				case "I":
					label.StringValue = entry.Instance;
					break;
				case "S":
					label.StringValue = FileUtil.GetBytesReadable(entry.Filesize);
					break;
				case "D":
						// An exception from DisplayName is logged at debug level and blanks the
						// cell instead of failing the row.
						try {
						    label.StringValue = entry.DisplayName ?? string.Empty;
						} catch (Exception ex) {
                            BRADATOLog.Instance.Log(LogLevel.Debug, ex.ToString());
                            label.StringValue = string.Empty;
						}
						label.Alignment = NSTextAlignment.Left;
					break;
				case "L":
					// Only file-table entries have a location; other entries show an empty string.
					if (isPackField) {
						var wr = entry as WarehouseFiletableResourceViewModel;
						label.StringValue = wr.PackagePath ?? string.Empty;
					} else {
						label.StringValue = string.Empty;
					}
					break;
				case "WarehouseIcon":
					if (entry.IsSwatchResource) {
						swatch.SwatchResource = entry.Data as ISwatchColors;
					} else if (entry.IsImagePreview) {
						// The image is cleared first, so a reused view does not show the previous
						// row's image while the new one loads.
						img_view.Image = null;
                        Task.Factory.StartNew(() => {
                            var img = entry.Image.ToNSImage();
                            BeginInvokeOnMainThread(()=>{
                                // The image is applied only if the view still sits at the same
                                // row, so an image that arrives after the view was reused
                                // elsewhere is discarded.
                                if (tableView.RowForView(v) == row) {
                                    img_view.Image = img;
                                }
                            });
                        }).ContinueWith(t => {
                            if (t.Exception != null) {
                                BRADATOLog.Instance.Log(t.Exception);
                            }
                        });
					} else if (entry.IsLocale) {
						var l = entry.Data as ILocaleResource;

                        // The flag is looked up as Flags/<locale>.png in the main bundle.
                        var flag = Foundation.NSBundle.MainBundle.PathForResource(l.Locale.ToString(), "png", "Flags");
						img_view.Image?.Dispose();
						// File.Exists returns false for a null path, so a locale with no bundled
						// flag gets no image.
						if (File.Exists(flag)){
							img_view.Image = new NSImage(Foundation.NSBundle.MainBundle.PathForResource(l.Locale.ToString(), "png", "Flags"));
						} else {
							img_view.Image = null;
						}
						break;

					} else {
						label.StringValue = "";
					}
					break;
				default:
					label.StringValue = "";
					break;
			}
			return v;
		}

		public static NSImage FlagImageFromStringTableLocale (StringTableLocale l)
		{
			// Returns null when the bundle has no matching flag image.
			var path = Foundation.NSBundle.MainBundle.PathForResource(l.ToString(), "png", "Flags");
			if (path != null)
				return new NSImage(path);
			return null;
		}
		public override void ColumnDidResize(NSNotification notification)
		{
			NSTableView v = notification.Object as NSTableView;
			var column = notification.UserInfo.ObjectForKey(new NSString("NSTableColumn")) as NSTableColumn;
			// Row height comes from the first column's width, so resizing the icon column reloads
			// the rows to re-measure them.
			if (column.Identifier == "WarehouseIcon") {
				v.ReloadData();
			}
		}

		public override nfloat GetRowHeight(NSTableView tableView, nint row)
		{
			// The row height equals the first column's width, which keeps the thumbnails as tall
			// as they are wide.
			return tableView.TableColumns()[0].Width;
		}

		public override bool ShouldSelectRow(NSTableView tableView, nint row)
		{
			return true;
		}

		public override void SelectionDidChange(NSNotification notification)
		{
			NSTableView tv = (NSTableView)notification.Object;
			// With no selection, SelectedRow is negative and the single selected resource is
			// cleared.
			if (tv.SelectedRow < 0) {
				package.SelectedResource = null;
			} else {
				package.SelectedResource = package.Resources.ElementAtOrDefault((int)tv.SelectedRow);
			}

			// An empty selection yields an empty sequence rather than null. Otherwise the
			// Select/Where query is deferred, so it reads Resources when consumers enumerate it
			// and skips rows with no matching element.
			if (tv.SelectedRowCount < 1) {
				package.SelectedResources = Enumerable.Empty<WarehouseResourceViewModelBase>();
				return;
			}

			package.SelectedResources = tv.SelectedRows.ToArray()
				.Select(x => package.Resources.ElementAtOrDefault((int)x))
				.Where(x=>x != null);
		}
	}
}
