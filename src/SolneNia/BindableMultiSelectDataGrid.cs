/*
 * Extends DataGrid so the multi-row selection can flow to a view model, and sends the Delete
 * command to the package view model. On each selection change it pushes the grid's selected items
 * into a dependency property meant for OneWayToSource binding. It also hands the items, cast to
 * the item type each view model expects, to any list or search view model that is the DataContext.
 */
using SolneNia.ViewModels.Tools;
using SolneNia.ViewModels.Warehouse;
using System;
using System.Collections;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace SolneNia
{
    public class BindableMultiSelectDataGrid : DataGrid
    {
        public static readonly DependencyProperty SelectedItemsProperty =
            DependencyProperty.Register("SelectedItems", typeof(IList), typeof(BindableMultiSelectDataGrid),
            new PropertyMetadata(null));

        /// <summary>
        /// The setter always throws; the value is written only through SetValue in
        /// OnSelectionChanged.
        /// </summary>
        public new IList SelectedItems
        {
            get => (IList)GetValue(SelectedItemsProperty);
            set => throw new Exception("This property is read-only. To bind to it you must use 'Mode=OneWayToSource'.");
        }

        /// <summary>
        /// Fires when the Delete comand will be considered valid.
        /// </summary>
        protected override void OnCanExecuteDelete(System.Windows.Input.CanExecuteRoutedEventArgs e)
        {
            // Marking the event handled stops the base grid's own delete check. When the
            // DataContext is not a package view model, CanExecute stays false and Delete is
            // disabled.
            e.Handled = true;

            var model = DataContext as WarehousePackageViewModel;
            if (model != null)
                e.CanExecute = model.DeleteResourcesCommand.CanExecute(this);
        }

        /// <summary>
        /// Fires when the Delete command is executed
        /// </summary>
        protected override void OnExecutedDelete(System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            e.Handled = true;

            var model = DataContext as WarehousePackageViewModel;
            // The grid itself is the command parameter, so the command can read its selection.
            if (model != null)
                model.DeleteResourcesCommand.Execute(this);
        }

        /// <summary>
        /// Handles the SelectionChanged event
        /// </summary>
        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);

            SetValue(SelectedItemsProperty, base.SelectedItems);

            // Both checks are independent, so a DataContext that is both kinds of view model gets
            // both assignments.
            var model = DataContext as IWarehouseResourceList;
            if (model != null && SelectedItems != null)
                model.SelectedResources = SelectedItems.Cast<WarehouseResourceViewModelBase>();

            var searchModel = DataContext as StringTableSearchViewModel;
            if (searchModel != null && SelectedItems != null)
                searchModel.SelectedItems = SelectedItems.Cast<StringTableSearchViewModelItem>();
        }
    }
}
