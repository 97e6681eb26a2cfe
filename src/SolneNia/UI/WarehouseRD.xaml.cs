using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using SolneNia.Util;

namespace SolneNia.UI 
{
    public partial class WarehouseRD
    {
        /// <summary>
        /// After a column header click, scrolls the owning DataGrid back to its selected item.
        /// </summary>
        private async void DataGridColumnHeader_Click(object sender, RoutedEventArgs e)
        {
            var columnHeader = (DataGridColumnHeader)sender;
            var grid = WPFUtil.FindVisualParent<DataGrid>(columnHeader);
            if (grid != null)
            {
                // Waits half a second on a pool thread without blocking the UI, so the grid
                // finishes handling the click before scrolling.
                await Task.Factory.StartNew(() => System.Threading.Thread.Sleep(500));
                if (grid.SelectedItem != null)
                    grid.ScrollIntoView(grid.SelectedItem);
            }
        }
    }
}
