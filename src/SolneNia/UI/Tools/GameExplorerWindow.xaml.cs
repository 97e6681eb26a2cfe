/*
 * Window that pushes its thumbnail list selection into a CruiserViewModel held in DataContext, and
 * disposes that model when the window closes.
 */
using SolneNia.Core;
using SolneNia.ViewModels.Warehouse;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SolneNia.UI.Core;

namespace SolneNia.UI.Tools;

public partial class GameExplorerWindow: BRADATOWindow
{
    public GameExplorerWindow()
    {
        InitializeComponent();
        this.ThumbnailList.SelectionChanged += (sender, args) =>
        {
            if (DataContext is CruiserViewModel vm)
            {
                // Each change hands over the whole current selection, not just the change, as a
                // lazy filter that keeps only WarehouseResourceViewModelBase entries.
                vm.SelectedResources = ThumbnailList.SelectedItems.OfType<WarehouseResourceViewModelBase>();
            }
        };
    }

    protected override void OnClosed(EventArgs e)
    {
        base.OnClosed(e);
        if (this.DataContext is CruiserViewModel vm)
        {
            vm.Dispose();
        }
    }

    private void DataGridColumnHeader_Click(object sender, RoutedEventArgs e)
    {
    }
}
