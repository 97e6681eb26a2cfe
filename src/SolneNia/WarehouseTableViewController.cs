/*
 * Fills a resource table from an IWarehouseListSource. Each assignment of ViewModel replaces the
 * table's data source and delegate, and Reload asks the table to refresh. Column titles come from
 * localized strings and are refreshed whenever the language changes while the view is shown.
 */
using System;
using AppKit;
using Foundation;
using SolneNia.Resources;

namespace SolneNia
{
    public partial class WarehouseTableViewController : NSViewController, BRADATO.IWarehousePanel
    {
        BRADATO.IWarehouseListSource view_model;
        public WarehouseTableViewController (IntPtr handle) : base (handle)
        {
        }

        public void UpdateLabels()
        {
            foreach (NSTableColumn c in ResourceTable.TableColumns())
            {
                // Columns are matched by identifier. D and WarehouseIcon get empty titles, and any
                // unlisted identifier keeps its current title.
                switch (c.Identifier)
                {
                    case "T":
                        c.Title = Strings.warehouse_column_type;
                        break;
                    case "G":
                        c.Title = Strings.warehouse_column_group;
                        break;
                    case "I":
                        c.Title = Strings.warehouse_column_instance;
                        break;
                    case "S":
                        c.Title = Strings.warehouse_column_filesize;
                        break;
                    case "D":
                        c.Title = string.Empty;
                        break;
                    case "WarehouseIcon":
                        c.Title = string.Empty;
                        break;
                }
            }
        }

        private void Localization_LanguageChanged(object sender, EventArgs e)
        {
            // Unlike the asynchronous queueing in the studio controller, this waits until the main
            // thread has finished the update.
            this.InvokeOnMainThread(() => this.UpdateLabels());
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            // Built from whatever ViewModel holds at load time. A later assignment to ViewModel
            // replaces both objects.
            ResourceTable.Delegate = new BRADATO.WarehouseTableDelegate(this.ViewModel);
            ResourceTable.Source = new BRADATO.WarehouseTableSource(this.ViewModel);
        }

        public override void ViewWillAppear()
        {
            base.ViewWillAppear();
            Localization.LanguageChanged += Localization_LanguageChanged;
            UpdateLabels();
        }

        public override void ViewDidDisappear()
        {
            base.ViewDidDisappear();
            Localization.LanguageChanged -= Localization_LanguageChanged;
        }

        public BRADATO.IWarehouseListSource ViewModel
        {
            get { return view_model; }
            set
            {
                view_model = value;
                // Checks the value just assigned. Assigning null keeps the previous source and
                // delegate on the table.
                if (ViewModel != null)
                {
                    ResourceTable.Source = new BRADATO.WarehouseTableSource(ViewModel);
                    ResourceTable.Delegate = new BRADATO.WarehouseTableDelegate(ViewModel);
                }
            }
        }

        public void Reload()
        {
            // Makes the table query its WarehouseTableSource again for rows and cells.
            ResourceTable.ReloadData();
        }
    }
}
