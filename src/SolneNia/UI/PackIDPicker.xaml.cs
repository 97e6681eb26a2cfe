/*
 * Lets the user pick a pack ID from a list built once, when the window is constructed. The nested
 * VM turns the sorted pack IDs, minus zero, into items with localized names and selects the first
 * one. Each item looks up its icon from the game files on every read. The button closes with
 * DialogResult true so the caller can read SelectedPackID.
 */
using SolneNia.Core;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Shared;
using SolneNia.UI.Core;
using SolneNia.ViewModels;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace SolneNia.UI;



public partial class PackIDPicker : BRADATOWindow, IPackIDDialog
{
    public VM ViewModel { get; set;  }

    /// <summary>
    /// Only valid while an item is selected; with no non-zero pack IDs the list is empty and
    /// nothing is selected.
    /// </summary>
    public PackID SelectedPackID { get { return ViewModel.SelectedItem.ID; } }

    public IWindow Window => this;

    bool? IPackIDDialog.DialogResult => DialogResult;

    public PackIDPicker()
    {
        InitializeComponent();
        ViewModel = new VM();
        DataContext = ViewModel;
    }

    public class Item : ViewModelBase
    {
        private PackID _iD;
        private string _displayName;

        public PackID ID
        {
            get { return _iD; }
            set
            {
                if (_iD != value)
                {
                    _iD = value;
                    IsChanged = true;
                    // Icon is derived from ID, so its change is raised alongside the ID change.
                    OnPropertyChanged(nameof(Icon));
                    OnPropertyChanged(nameof(ID));
                }
            }
        }
        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                if (!string.Equals(_displayName, value))
                {
                    _displayName = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(DisplayName));
                }
            }
        }
        /// <summary>
        /// Computed on each read from the pack icon cache, and may be null.
        /// </summary>
        public IBitmap? Icon => PackIconCache.GetIcon(AppModel.Instance.GameFiles, ID);
    }
    public class VM : ViewModelBase
    {
        public VM()
        {
            // Zero is left out, and each name comes from the localization key "PackID_" followed
            // by the ID.
            Items = new ObservableCollection<Item>(PackIDSorter.GetPackIDsSorted().Where(x => x != 0)
                .Select(x => new Item { ID = x, DisplayName = Localization.Get($"PackID_{x}")}));
            // Null when the list is empty.
            SelectedItem = Items.FirstOrDefault();
        }

        private ObservableCollection<Item> _items;
        private Item _selectedItem;
        public ObservableCollection<Item> Items
        {
            get { return _items; }
            set
            {
                if (!Equals(_items, value))
                {
                    _items = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Items));
                }
            }
        }
        public Item SelectedItem
        {
            get => _selectedItem;
            set
            {
                // Reselecting the same item neither marks the model changed nor raises a
                // notification.
                if (Equals(_selectedItem, value))
                    return;

                _selectedItem = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SelectedItem));
            }
        }
    }

    private void Button_Click(object sender, RoutedEventArgs e)
    {
        // The true result is what IPackIDDialog.DialogResult exposes to callers.
        DialogResult = true;
        Close();
    }
}
