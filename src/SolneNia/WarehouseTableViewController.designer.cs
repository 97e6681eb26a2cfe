using Foundation;

namespace SolneNia
{
    [Register ("WarehouseTableViewController")]
    partial class WarehouseTableViewController
    {
        [Outlet]
        AppKit.NSTableView ResourceTable { get; set; }

        void ReleaseDesignerOutlets ()
        {
            if (ResourceTable != null) {
                ResourceTable.Dispose ();
                ResourceTable = null;
            }
        }
    }
}
