/*
 * Runs a confirmation sheet that lists the view model's selected resources in a child table and
 * deletes them on OK. The controller serves as the table's list source: it hands out a sorted,
 * cached copy of the selection and ignores any selection change the table reports. Setting
 * SortDescriptors drops the cache and reloads the table, which sorts again on the next read.
 * Button handlers are attached when the view appears and detached when it disappears.
 */
using System;
using System.Linq;

using Foundation;
using AppKit;

using SolneNia;
using BRADATO.UI.Core;
using SolneNia.ViewModels.Warehouse;
using System.Collections.Generic;

namespace BRADATO
{
	[Register("DeleteResourceModal")]
	public class DeleteResourceModal : NSViewController, IWarehouseListSource, IConfirmDeleteDialog
	{
		// Called when created from unmanaged code
		public DeleteResourceModal (IntPtr handle) : base (handle)
		{
			
		}

        /// <summary>
        /// Closes the sheet with Cancel and leaves the resources untouched.
        /// </summary>
        private void OnCancelButtonClicked(object sender, EventArgs e)
        {
            View.Window.SheetParent.EndSheet(View.Window, NSModalResponse.Cancel);
        }

        private void OnOkButtonClicked(object sender, EventArgs e)
        {
            // Deletion runs before the sheet ends, so the OK result is reported only after the
            // resources are gone.
            ViewModel.DeleteSelectedResources();
            View.Window.SheetParent.EndSheet(View.Window, NSModalResponse.OK);
        }

        public WarehouseTableViewController ResourceTable
        {
            get
            {
                // Looked up on each access; it is null when no table child is present.
                return ChildViewControllers.OfType<WarehouseTableViewController>().FirstOrDefault();
            }
        }

        WarehousePackageViewModel viewModel;
        public WarehousePackageViewModel ViewModel
        {
            get
            {
                return viewModel;
            }
            set
            {
                viewModel = value;
            }
        }

        /// <summary>
        /// Sorted snapshot of ViewModel.SelectedResources, built on the first read of Resources; it
        /// does not follow later changes to the selection until SortDescriptors is set again.
        /// </summary>
        WarehouseResourceViewModelBase[] sorted;
        public IEnumerable<WarehouseResourceViewModelBase> Resources
        {
            get
            {
                if (sorted == null)
                {
                    sorted = WarehouseTableSource.SortResources(ViewModel.SelectedResources, SortDescriptors).ToArray();
                }     
                return sorted;
            }
        }

        public IEnumerable<WarehouseResourceViewModelBase> SelectedResources
        {
            get
            {
                return Resources;
            }
            // The table's selection changes are dropped, so the listed set stays fixed while the
            // sheet is open.
            set
            {
             
            }
        }

        


        WarehouseResourceViewModelBase IWarehouseListSource.SelectedResource
        {
            set
            {
            
            }
        }

        IWindow IHasWindow.Window
        {
            get
            {
                return View.Window as BRADATOWindow;
            }
        }

        NSSortDescriptor[] sortDescriptors;
        public NSSortDescriptor[] SortDescriptors
        {
            get
            {
                return sortDescriptors;
            }
            set
            {
                sortDescriptors = value;
                sorted = null;
                // Reloading makes the table read Resources again, which rebuilds the sorted array
                // with the new descriptors.
                ResourceTable.Reload();
            }
        }

        [Outlet]
        private NSButton CancelButton { get; set; }

        [Outlet]
        private NSButton OkButton { get; set; }

        public override void ViewWillAppear()
        {
            base.ViewWillAppear();

            // The table reads its rows through this object's list-source members.
            ResourceTable.ViewModel = this;

            CancelButton.Activated += OnCancelButtonClicked;
            OkButton.Activated += OnOkButtonClicked;
        }

        public override void ViewDidDisappear()
        {
            base.ViewDidDisappear();

            // Detaching mirrors ViewWillAppear, so showing the view again does not add a second
            // handler.
            CancelButton.Activated -= OnCancelButtonClicked;
            OkButton.Activated -= OnOkButtonClicked;
        }

        private void ReleaseDesignerOutlets()
        {
            if (CancelButton != null)
            {
                CancelButton.Dispose();
                CancelButton = null;
            }
            if (OkButton != null)
            {
                OkButton.Dispose();
                OkButton = null;
            }
        }
    }
}
