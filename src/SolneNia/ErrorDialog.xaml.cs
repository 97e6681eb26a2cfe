using System;
using System.Diagnostics;
using System.Windows;
using SolneNia.Logging;
using SolneNia.Resources;

namespace SolneNia
{
    /// <summary>
    /// Shows an error the program did not expect, with its details to copy into a report.
    /// </summary>
    public partial class ErrorDialog : Window
    {
        private ErrorDialog(Exception ex)
        {
            InitializeComponent();
            Title = Strings.error_report_title;
            MessageText.Text = Strings.error_report_text;
            CopyButton.Content = Strings.error_report_copy_button;
            NavigateButton.Content = Strings.error_report_navigate_button;
            DetailsText.Text = ex.ToString();
        }

        /// <summary>
        /// Shows the error modally on the UI thread; log also writes it to the program's log.
        /// </summary>
        public static void Show(Exception ex, bool log)
        {
            if (log)
                BRADATOLog.Instance.Log(ex);
            var app = Application.Current;
            app?.Dispatcher.Invoke(() =>
            {
                var dialog = new ErrorDialog(ex);
                if (app.MainWindow is { IsVisible: true } owner && owner != dialog)
                    dialog.Owner = owner;
                dialog.ShowDialog();
            });
        }

        private void CopyButton_Click(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText(DetailsText.Text);
        }

        private void NavigateButton_Click(object sender, RoutedEventArgs e)
        {
            Process.Start(new ProcessStartInfo(AppGlobals.ForumUrl) { UseShellExecute = true });
        }
    }
}
