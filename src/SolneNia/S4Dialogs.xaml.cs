/*
 * Modal dialog that returns the text typed into its box as Result, and accepts it on OK or Enter.
 */
using SolneNia.UI.Core;
using System.Windows;
using System.Windows.Input;

namespace SolneNia
{
    /// <summary>
    /// Input String Dialog for cheat commands.
    /// </summary>
    public partial class CheatWindow : BRADATOWindow
    {
        public CheatWindow()
        {
            InitializeComponent();
            CheatTextBox.Focus();
        }

        public string Result => CheatTextBox.Text;

        private void OKButton_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        private void CheatWindow_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                e.Handled = true;
                // Reuses the OK handler, so Enter sets DialogResult to true and closes the dialog
                // in the same way.
                OKButton_OnClick(this, e);
            }
        }
    }
}
