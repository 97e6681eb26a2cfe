/*
 * Modal dialog for editing a tuning name: TuningName reads and writes the text box directly, and
 * the button closes the window with a true DialogResult so the caller can read the name
 * afterwards.
 */
using System.Windows;
using SolneNia.UI.Core;

namespace SolneNia.UI.Editors.Tuning
{
    /// <summary>
    /// Interaction logic for CustomizeTuningDialog.xaml
    /// </summary>
    public partial class CustomizeTuningDialog : BRADATOWindow
    {
        public CustomizeTuningDialog()
        {
            InitializeComponent();
        }

        public string TuningName
        {
            get => TextBox.Text;
            set => TextBox.Text = value;
        }

        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }
    }
}
