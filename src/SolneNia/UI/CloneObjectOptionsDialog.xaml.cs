/*
 * Dialog bound directly to the CloneObjectOptions passed in, so edits change that object itself;
 * the confirm button sets DialogResult to true and closes.
 */
using System.Windows;
using System.Windows.Controls;
using SolneNia.Core;
using SolneNia.UI.Core;

namespace SolneNia.UI
{
    /// <summary>
    /// Interaction logic for CloneObjectOptionsDialog.xaml
    /// </summary>
    public partial class CloneObjectOptionsDialog: BRADATOWindow, ICustomizeCloneDialog
    {
        private CloneObjectOptions options = null;

        public CloneObjectOptionsDialog()
        {
            InitializeComponent();
        }
		/// <summary>
		/// Returns this dialog itself as the IWindow.
		/// </summary>
		public IWindow Window => this;

		public CloneObjectOptionsDialog(CloneObjectOptions options): this()
        {
            this.options = options;
            this.DataContext = this.options;
        }

        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            Close();
        }
    }
}
