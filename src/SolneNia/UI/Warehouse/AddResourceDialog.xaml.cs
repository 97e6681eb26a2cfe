/*
 * Modal dialog that asks for a resource's type, group and instance, with a
 * WarehouseAddResourceViewModel bound as its DataContext. Pressing OK closes the dialog with
 * DialogResult true only when the view model validates. Otherwise it shows a localized "not
 * unique" message and stays open. Callers read the key back through properties that forward to the
 * view model.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SolneNia.UI.Core;
using SolneNia.ViewModels.Warehouse;
using WPFLocalizeExtension.Extensions;

namespace SolneNia.UI.Warehouse
{
    /// <summary>
    /// Interaction logic for AddResourceDialog.xaml
    /// </summary>
    public partial class AddResourceDialog : BRADATOWindow, IAddResourceDialog
    {
        WarehouseAddResourceViewModel vm;
        /// <summary>
        /// With this constructor alone vm stays null, so OK and the key properties depend on the
        /// view-model constructor having been used.
        /// </summary>
        public AddResourceDialog()
        {
            InitializeComponent();
        }

        public AddResourceDialog(WarehouseAddResourceViewModel vm)
            : this()
        {
            this.vm = vm;
            // Binding the view model as DataContext lets the XAML fields write straight into the
            // values that Type, Group and Instance later return.
            DataContext = this.vm;
        }

        private void OK_OnClick(object sender, RoutedEventArgs e)
        {
            if (vm.Validate())
            {
                this.DialogResult = true;
                this.Close();
            }
            else
            {
                MessageBox.Show(LocExtension.GetLocalizedValue<string>("warehouse_resource_not_unique", App.BRADATO.MainWindow, null, null));
            }
        }

        public uint Type
        {
            get
            {
                return vm.Type;
            }
        }

        public uint Group
        {
            get
            {
                return vm.Group;
            }
        }

        public ulong Instance
        {
            get
            {
                return vm.Instance;
            }
        }

        public IWindow Window => this;
    }
}
