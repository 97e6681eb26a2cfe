/*
 * Code-behind for a list of tuning items that is filtered by a text box. Each edit refreshes the
 * list's default collection view, and the filter accepts an item when the text is blank or the
 * item's display name contains it, ignoring case.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using SolneNia.TuningEditor.Models;

namespace SolneNia.TuningEditor.UI
{
    public partial class PackageTuningEditor
    {
        public PackageTuningEditor()
        {
            InitializeComponent();
        }

        public TuningEditorModel ViewModel => DataContext as TuningEditorModel;

        public ListCollectionView TuningItemCollectionView => (ListCollectionView)CollectionViewSource.GetDefaultView(ItemListBox.ItemsSource);

        private void ItemFilter_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            TuningItemCollectionView.Refresh();
        }

        private void TuningItemFilter(object sender, FilterEventArgs e)
        {
            var tuning = (TuningEditorItem)e.Item;
            var text = ItemFilterTextBox.Text;
            e.Accepted = string.IsNullOrWhiteSpace(text) ||
                         tuning.DisplayName.Contains(text, StringComparison.OrdinalIgnoreCase);
        }
    }
}
