/*
 * Confirmation dialog that lists the warehouse resources about to be deleted in a data grid. OK
 * closes it with DialogResult true and Cancel with false, and the caller reads the user's choice
 * from that value.
 */
using System.Windows;
using System.Collections.Generic;
using SolneNia.UI.Core;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia.UI.Warehouse
{
    /// <summary>
    /// Interaction logic for ConfirmDeleteDialog.xaml
    /// </summary>
    public partial class ConfirmDeleteDialog : BRADATOWindow, IConfirmDeleteDialog
    {
        public IWindow Window => this;

        public ConfirmDeleteDialog(IEnumerable<WarehouseResourceViewModelBase> resources)
            : this()
        {
            // The grid enumerates the given sequence itself; it is assigned as is, not copied into
            // a list first.
            DataGrid.ItemsSource = resources;
        }

        public ConfirmDeleteDialog()
        {
            InitializeComponent();
        }

        private void OK_OnClick(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }

        private void Cancel_OnClick(object sender, RoutedEventArgs e)
        {
            // A false DialogResult tells the caller to keep the resources.
            this.DialogResult = false;
            this.Close();
        }
    }
}
