/*
 * Dialog for picking a catalog asset. The given picker model becomes the DataContext, and the two
 * buttons close the dialog with DialogResult set to true or false.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SolneNia.Shared.ViewModels.Core;
using SolneNia.UI.Core;

namespace SolneNia.UI
{
    /// <summary>
    /// Interaction logic for CatalogPickerDialog.xaml
    /// </summary>
    public partial class CatalogPickerDialog : Window
    {
        public AssetPickerViewModel ViewModel { get; set; }

		public CatalogPickerDialog()
        {
            InitializeComponent();
        }
        public CatalogPickerDialog(AssetPickerViewModel avm) :this()
        {
            ViewModel = avm;
            this.DataContext = ViewModel;
        }

		protected override void OnClosed(EventArgs e)
		{
			// A close that set neither result, for example from the title bar, is recorded as
			// false.
			if (!DialogResult.HasValue)
				DialogResult = false;
			base.OnClosed(e);
		}

		private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            Close();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            Close();
        }
    }
}
