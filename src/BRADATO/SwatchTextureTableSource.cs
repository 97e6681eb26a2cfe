/*
 * Backs a table that lists the textures of the parent's current swatch by name and writes the row
 * the user picks back to that swatch's SelectedTexture. Row count, cell text and selection all
 * read parent.Swatch on each call, so they follow whatever swatch the parent holds at that moment.
 */
using System;
using System.Linq;

using AppKit;
using Foundation;

namespace BRADATO
{
    public class SwatchTextureTableSource : NSTableViewSource
    {
        ISwatchViewController parent;

        const string kSwatchTextureCellID = "SwatchTextureCellID";

        public SwatchTextureTableSource(ISwatchViewController parent)
        {
            this.parent = parent;
        }

        public override nint GetRowCount(NSTableView tableView)
        {
            var count = parent.Swatch?.Textures?.Count;
            return count ?? 0;
        }

        public override NSView GetViewForItem(NSTableView tableView, NSTableColumn tableColumn, nint row)
        {
            // Reuses a cell registered under the identifier when one exists; otherwise it builds a
            // borderless, transparent, read-only text field tagged with that identifier so later
            // calls can reuse it.
            NSTextField view = (NSTextField)tableView.MakeView(kSwatchTextureCellID, this);

            if (view == null)
            {
                view = new NSTextField();
                view.Identifier = kSwatchTextureCellID;
                view.BackgroundColor = NSColor.Clear;
                view.Bordered = false;
                view.Selectable = false;
                view.Editable = false;
            }

            var texture = parent?.Swatch?.Textures?.ElementAtOrDefault((int)row);
            if (texture != null)
            {
                // Populate the NSTextField with the texture name
                view.StringValue = texture.Name;
            }

            return view;
        }

        public override void SelectionDidChange(NSNotification notification)
        {
            var table = (NSTableView)notification.Object;

            if (parent?.Swatch == null)
                return;

            // SelectedRow is -1 when nothing is selected, which clears the swatch's texture
            // instead of looking up an element.
            if (table.SelectedRow < 0)
            {
                parent.Swatch.SelectedTexture = null;
                return;
            }

            parent.Swatch.SelectedTexture = parent.Swatch.Textures?.ElementAtOrDefault((int)table.SelectedRow);
        }
    }
}
