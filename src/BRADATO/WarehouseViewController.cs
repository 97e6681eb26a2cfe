/*
 * Runs the warehouse screen. It bridges a package view model to a child resource table, a resource
 * editor and a row of command buttons. It serves as the table's IWarehouseListSource and caches a
 * sorted, filtered snapshot of resources. Filter changes, collection changes and sort changes set
 * that cache to null and reload the table. Buttons are bound to view model commands when the view
 * appears and unbound when it disappears, and the storyboard segues pass the view model to the
 * delete, add and duplicate modals. ViewModel must be set, normally through Document, before the
 * view appears.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AppKit;
using Foundation;
using SolneNia;
using SolneNia.ViewModels.Warehouse;
using Resources = SolneNia.Resources;

namespace BRADATO
{
    [Register("WarehouseViewController")]
    public class WarehouseViewController : NSViewController, IWarehouseListSource
    {
        /// <summary>
        /// Lazily found child editor, cached by ResourceEditorView.
        /// </summary>
        WarehouseResourceEditorViewController right_view_controller;

        WarehousePackageViewModel view_model;

        public const string kDeleteResourceSegue = "DeleteResourcesSegue";
        public const string kAddResourceSegue = "AddResourceSegue";
        public const string kDuplicateResourceSegue = "DuplicateResourceSegue";

        /// <summary>
        /// Write-only; assigning goes through the ViewModel setter, so event handlers move from the
        /// old model to the new one.
        /// </summary>
        public Document Document
        {
            set { ViewModel = value.Warehouse; }
        }

        public override void ViewWillDisappear()
        {
            base.ViewWillDisappear();
            // Detaches the view model from every child panel as the screen goes away.
            foreach (var wp in ChildViewControllers.OfType<IWarehousePanel>())
            {
                wp.ViewModel = null;
            }
        }

        public WarehouseResourceEditorViewController ResourceEditorView
        {
            get
            {
                // Once found the editor stays cached; while no such child exists, each get
                // searches the child controllers again.
                if (right_view_controller == null) { right_view_controller = ChildViewControllers.OfType<WarehouseResourceEditorViewController>().FirstOrDefault(); }
                return right_view_controller;
            }
        }

        /// <summary>
        /// Copies the typed text into the model's filter, then refreshes the two buttons whose
        /// commands relate to filtering.
        /// </summary>
        void OnFilterTextChanged(object sender, EventArgs e)
        {
            ViewModel.Filter = FilterTextField.StringValue;
            FilterButton.RefreshCommandBindings();
            ClearFilterButton.RefreshCommandBindings();
        }

        #region View Model

        public WarehousePackageViewModel ViewModel
        {
            get
            {
                return view_model;
            }
            set
            {
                // Assigning the same model again returns early, so its handlers are not removed
                // and added a second time.
                if (ViewModel == value) { return; }

                // The old model is unsubscribed before the field changes, so its events stop
                // reaching this controller.
                if (ViewModel != null)
                {
                    ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
                    ViewModel.Resources.CollectionChanged -= Resources_CollectionChanged;
                }
                view_model = value;
                if (ViewModel != null)
                {
                    ViewModel.PropertyChanged += ViewModel_PropertyChanged;
                    ViewModel.Resources.CollectionChanged += Resources_CollectionChanged;
                }
            }
        }

        public WarehouseTableViewController ResourceTable
        {
            get
            {
                // Not cached: the child controllers are searched on every access, and the result
                // is null until the table controller is a child.
                return ChildViewControllers.OfType<WarehouseTableViewController>().FirstOrDefault();
            }
        }

        void Resources_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (ResourceTable != null)
            {
                // The cached snapshot is dropped before the reload so the table reads a fresh
                // sorted list.
                resources = null;
                BeginInvokeOnMainThread(ResourceTable.Reload);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Setting ViewModel to null here goes through the setter and unsubscribes from the old
            // model.
            base.Dispose(disposing);
            ViewModel = null;
        }

        void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only filter and selection changes matter here; any other property name is ignored.
            switch (e.PropertyName)
            {
                case nameof(WarehousePackageViewModel.Filtered):
                    // Same invalidate-then-reload steps as a collection change, because the
                    // filtered set feeds the snapshot.
                    resources = null;
                    BeginInvokeOnMainThread(() => ResourceTable.Reload());
                    break;
                case nameof(WarehousePackageViewModel.Filter):
                    // Mirrors a filter set on the model side back into the text field.
                    FilterTextField.StringValue = ViewModel.Filter;
                    ClearFilterButton.RefreshCommandBindings();
                    FilterButton.RefreshCommandBindings();
                    break;
                case nameof(WarehousePackageViewModel.SelectedResource):
                case nameof(WarehousePackageViewModel.SelectedResources):
                    // Button refreshes and the editor update are queued on the main thread
                    // together, and the editor gets the single selected resource.
                    BeginInvokeOnMainThread(() =>
                        {
                            BatchImportButton.RefreshCommandBindings();
                            BatchExportButton.RefreshCommandBindings();
                            DeleteButton.RefreshCommandBindings();
                            DuplicateButton.RefreshCommandBindings();
                            if (ResourceEditorView != null)
                            {
                                ResourceEditorView.SelectedResource = ViewModel.SelectedResource;
                            }
                        }
                    );
                    break;
            }
        }

        /// <summary>
        /// Each holds the destination of the most recent matching segue, set in PrepareForSegue.
        /// </summary>
        public DeleteResourceModal DeleteResourceModalViewController { get; set; }
        public AddResourceModal AddResourceModalViewController { get; set; }
        public AddResourceModal DuplicateResourceModalViewController { get; set; }

        /// <summary>
        /// Built lazily: a null array means stale, so the next read sorts ViewModel.Filtered with
        /// the current descriptors and stores the result as an array.
        /// </summary>
        IEnumerable<SolneNia.ViewModels.Warehouse.WarehouseResourceViewModelBase> IWarehouseListSource.Resources
        {
            get
            {
                if (resources == null)
                {
                    resources = WarehouseTableSource.SortResources(ViewModel.Filtered, SortDescriptors).ToArray();
                }
                return resources;
            }
        }

        /// <summary>
        /// Selection passes straight through to the view model, which then raises the selection
        /// change handled above.
        /// </summary>
        IEnumerable<SolneNia.ViewModels.Warehouse.WarehouseResourceViewModelBase> IWarehouseListSource.SelectedResources { get { return ViewModel.SelectedResources; } set { ViewModel.SelectedResources = value; } }

        SolneNia.ViewModels.Warehouse.WarehouseResourceViewModelBase IWarehouseListSource.SelectedResource { set { ViewModel.SelectedResource = value; } }

        SolneNia.ViewModels.Warehouse.WarehouseResourceViewModelBase[] resources;
        NSSortDescriptor[] sortDescriptors;
        /// <summary>
        /// Changing the sort drops the snapshot and reloads at once, not via the main-thread queue;
        /// the table controller must already exist.
        /// </summary>
        public NSSortDescriptor[] SortDescriptors
        {
            get { return sortDescriptors; }
            set
            {
                sortDescriptors = value;
                resources = null;
                ResourceTable.Reload();
            }
        }
        #endregion

        public WarehouseViewController(IntPtr handle) : base(handle)
        {
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
        }

        public override void ViewWillAppear()
        {
            base.ViewWillAppear();

            // Text and language handlers are attached per appearance and removed in
            // ViewDidDisappear.
            FilterTextField.Changed += OnFilterTextChanged;
            Localization.LanguageChanged += Localization_LanguageChanged;

            // Labels are set before the bindings, so titles are current when the view shows.
            UpdateLabels();

            ViewModel.Resources.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(Resources_CollectionChanged);

            AddButton.BindCommand(ViewModel.AddResourcesCommand);
            DeleteButton.BindCommand(ViewModel.DeleteResourcesCommand);
            FilterButton.BindCommand(ViewModel.FilterCommand);
            DuplicateButton.BindCommand(ViewModel.DuplicateResource);
            ClearFilterButton.BindCommand(ViewModel.ClearFilterCommand);

            BatchImportButton.BindCommand(ViewModel.ImportResourceBatchCommand);
            BatchExportButton.BindCommand(ViewModel.ExportResourceBatchCommand);

            ImportButton.BindCommand(ViewModel.ImportResourceCommand);
            ExportButton.BindCommand(ViewModel.ExportResourceCommand);

            // The table reads its rows and selection through this controller's
            // IWarehouseListSource members.
            ResourceTable.ViewModel = this;
        }

        public override void ViewDidDisappear()
        {
            base.ViewDidDisappear();
            FilterTextField.Changed -= OnFilterTextChanged;
            Localization.LanguageChanged -= Localization_LanguageChanged;
            if (ViewModel != null)
            {
                // A newly created delegate for the same method and target removes the earlier
                // subscription, since delegate equality compares target and method.
                ViewModel.Resources.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(Resources_CollectionChanged);
            }

            // Unbinds the same nine buttons that ViewWillAppear bound.
            AddButton.UnbindCommand();
            DeleteButton.UnbindCommand();
            FilterButton.UnbindCommand();
            DuplicateButton.UnbindCommand();
            ClearFilterButton.UnbindCommand();

            BatchImportButton.UnbindCommand();
            BatchExportButton.UnbindCommand();

            ImportButton.UnbindCommand();
            ExportButton.UnbindCommand();
        }

        void Localization_LanguageChanged(object sender, EventArgs e)
        {
            // Label updates are queued on the main thread, whichever thread raised the event.
            BeginInvokeOnMainThread(UpdateLabels);
        }

        public void UpdateLabels()
        {
            AddButton.Title = Resources.Strings.editor_add;
            BatchExportButton.Title = Resources.Strings.editor_export_batch;
            BatchImportButton.Title = Resources.Strings.editor_import_batch;
            ClearFilterButton.Title = Resources.Strings.warehouse_list_clear;
            DeleteButton.Title = Resources.Strings.editor_delete;
            DuplicateButton.Title = Resources.Strings.editor_duplicate;
            FilterButton.Title = Resources.Strings.warehouse_button_filter;
            ImportButton.Title = Resources.Strings.editor_import;
            ExportButton.Title = Resources.Strings.editor_export;

            // Also reloads the table so its contents pick up the new language.
            ResourceTable?.Reload();
        }

        /// <summary>
        /// Matches segue identifiers to the constants above. Add and duplicate share the
        /// AddResourceModal class and differ only in the Option value given to the dialog.
        /// </summary>
        public override void PrepareForSegue(NSStoryboardSegue segue, NSObject sender)
        {
            base.PrepareForSegue(segue, sender);
            switch (segue.Identifier)
            {
                case kDeleteResourceSegue:
                    if (segue.DestinationController is DeleteResourceModal dlg)
                    {
                        dlg.ViewModel = ViewModel;
                        DeleteResourceModalViewController = dlg;
                    }
                    break;
                case kAddResourceSegue:
                    if (segue.DestinationController is AddResourceModal add_dlg)
                    {
                        add_dlg.ViewModel = ViewModel;
                        add_dlg.Option = AddDuplicateResourceOption.Add;
                        AddResourceModalViewController = add_dlg;
                    }
                    break;
                case kDuplicateResourceSegue:
                    if (segue.DestinationController is AddResourceModal dup_dlg)
                    {
                        dup_dlg.ViewModel = ViewModel;
                        dup_dlg.Option = AddDuplicateResourceOption.Duplicate;
                        DuplicateResourceModalViewController = dup_dlg;
                    }
                    break;
            }
        }

#pragma warning disable CS0169
#pragma warning disable 0414
#pragma warning disable 0649
        [Outlet]
        NSButton AddButton { get; set; }

        [Outlet]
        NSButton BatchExportButton { get; set; }

        [Outlet]
        NSButton BatchImportButton { get; set; }

        [Outlet]
        NSButton ClearFilterButton { get; set; }

        [Outlet]
        NSButton DeleteButton { get; set; }

        [Outlet]
        NSButton DuplicateButton { get; set; }

        [Outlet]
        NSButton ExportButton { get; set; }

        [Outlet]
        NSButton FilterButton { get; set; }

        [Outlet]
        NSTextField FilterTextField { get; set; }

        [Outlet]
        NSButton ImportButton { get; set; }
#pragma warning restore CS0169
#pragma warning restore 0414
#pragma warning restore 0649
    }
}
