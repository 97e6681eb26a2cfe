/*
 * Simple prompt window whose OK button closes it with DialogResult true, so the caller can tell
 * acceptance from dismissal.
 */
using System.Windows;
using System.Windows.Controls;

namespace SolneNia.UI
{
    public partial class PromptDialog : Window
    {
        public PromptDialog()
        {
            InitializeComponent();
        }

        private void OK_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }
    }
}
