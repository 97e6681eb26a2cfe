/*
 * Dialog that shows a given CASPickerPreviewViewModel and closes with a true DialogResult when OK
 * is clicked.
 */
using System.Windows;
using SolneNia.Shared.ViewModels.Core;
using SolneNia.UI.Core;

namespace SolneNia.UI.Tools
{
    /// <summary>
    /// Interaction logic for ReferenceCASSwatchWindow.xaml
    /// </summary>
    public partial class ReferenceCASSwatchWindow: BRADATOWindow
    {
        private CASPickerPreviewViewModel vm;
        public ReferenceCASSwatchWindow()
        {
            InitializeComponent();
        }

        public ReferenceCASSwatchWindow(CASPickerPreviewViewModel vm): this()
        {
            // The parameterless constructor runs first, so the model is bound only after the XAML
            // has loaded.
            this.vm = vm;
            DataContext = vm;
        }

        private void OKButton_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }
    }
}
