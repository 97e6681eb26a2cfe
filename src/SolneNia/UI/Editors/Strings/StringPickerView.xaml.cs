/*
 * Window that shows a StringPickerViewModel through its DataContext and closes with a true
 * DialogResult when OK is clicked.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SolneNia.UI.Core;
using SolneNia.TuningEditor.Models.Document.Elements;

namespace SolneNia.UI.Editors.Strings
{
    /// <summary>
    /// Interaction logic for StringPickerView.xaml
    /// </summary>
    public partial class StringPickerView: BRADATOWindow
    {
        public StringPickerView(StringPickerViewModel vm): this()
        {
            this.ViewModel = vm;
        }

        public StringPickerView()
        {
            InitializeComponent();
        }

        public StringPickerViewModel ViewModel
        {
            // The cast throws if DataContext holds some other type, and gives null when nothing
            // has been assigned.
            get => (StringPickerViewModel)DataContext;
            set => DataContext = value;
        }

        private IEditorPickerViewModel SelectedModeConverterTo(int x)
        {
            // Copies Modes to a list and returns the mode at position x, or null when x is
            // negative or past the end.
            return ViewModel.Modes.ToList().ElementAtOrDefault(x);
        }

        private int SelectedModeConverterFrom(IEditorPickerViewModel x)
        {
            // Returns -1 when x is not among the modes.
            return ViewModel.Modes.ToList().IndexOf(x);
        }

        private void OKButton_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }
    }
}
