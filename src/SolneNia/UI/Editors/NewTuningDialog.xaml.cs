/*
 * Modal confirmation dialog: clicking the button or pressing Enter closes it with a true
 * DialogResult, so the caller's ShowDialog returns true.
 */
using System.Windows;
using SolneNia.UI.Core;

namespace SolneNia.UI.Editors
{
    /// <summary>
    /// Interaction logic for NewTuningDialog.xaml
    /// </summary>
    public partial class NewTuningDialog : BRADATOWindow
    {
        public NewTuningDialog()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }

        private void Window_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Only Enter confirms, and it goes through the click handler so both routes close the
            // dialog the same way.
            if (e.Key == System.Windows.Input.Key.Enter)
            {
                Button_Click(sender, new RoutedEventArgs());
            }
        }
    }
}
