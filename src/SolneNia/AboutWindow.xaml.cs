/*
 * Shows the About dialog with its version text bound to the window itself, and opens clicked
 * hyperlinks with the shell's default handler.
 */
using System;
using System.Windows.Input;
using System.Windows;
using System.Windows.Navigation;
using SolneNia.UI.Core;
using System.Diagnostics;
using System.Reflection;

namespace SolneNia
{
    public partial class AboutWindow : BRADATOWindow
    {
        public string appVersion { get; set; }
        public AboutWindow()
        {
            InitializeComponent();
            // This is assigned before DataContext is set because appVersion raises no change
            // notification, so bindings read it only when the context is attached.
            appVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            DataContext = this;
        }

        /// <summary>
        /// Handles any OnClick events for Hyperlinks
        /// </summary>
        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            string address;

            // AbsoluteUri throws on a relative URI, so relative links fall back to their original
            // text.
            if (e.Uri.IsAbsoluteUri)
                address = e.Uri.AbsoluteUri;
            else
                address = e.Uri.ToString();

            // UseShellExecute lets the shell choose the program that opens the address, instead of
            // treating it as an executable path.
            ProcessStartInfo info = new()
            {
                FileName = address,
                UseShellExecute = true,
            };

            Process.Start(info);
        }

        /// <summary>
        /// Handles Site back events
        /// </summary>
        private void FacebookLinkBack(object sender, MouseButtonEventArgs e)
        {
            OpenWebpage("https://www.facebook.com/moddingtoolteam");
        }
        /// <summary>
        /// Handles Site back events
        /// </summary>
        private void TumblrLinkBack(object sender, MouseButtonEventArgs e)
        {
            OpenWebpage("https://moddingtoolteam.tumblr.example/");
        }
        /// <summary>
        /// Handles Site back events
        /// </summary>
        private void TwitterLinkBack(object sender, MouseButtonEventArgs e)
        {
            OpenWebpage("https://twitter.com/ModdingToolTeam");
        }
    }
}
