/*
 * Modal progress window shown while the game file table is being indexed. While active, it listens
 * to the table's PropertyChanged and redraws the percentage and current package on each change. It
 * closes itself once the table reports Finished or Cancelled. If indexing has already ended when
 * the window activates, it closes at once without subscribing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SolneNia.Data.FileDb;
using SolneNia.Shared;
using SolneNia.UI.Core;
using SolneNia.ViewModels;
using SolneNia.Logging;
using SolneNia.Resources;
using System.ComponentModel;

namespace SolneNia
{
    /// <summary>
    /// Interaction logic for SplashScreenLoader.xaml
    /// </summary>
    public partial class SplashScreenLoader : BRADATOWindow
    {
        public SplashScreenLoader()
        {
            InitializeComponent();
            Activated += SplashScreenLoader_Loaded;
            Deactivated += SplashScreenLoader_Closed;
        }

        Sims4FileTable game_file_table => AppModel.Instance.GameFileTable;

        private void SplashScreenLoader_Closed(object sender, EventArgs e)
        {
            game_file_table.PropertyChanged -= OnFileTableChanged;
        }

        public void Update(Sims4FileTable game_file_table)
        {

            // Percent of packages indexed; for example, index 30 of 120 gives 25. With both counts
            // at zero the division yields NaN, and the text and bar are left as they were.
            var pct = (float)game_file_table.PackageIndex / game_file_table.TotalPackages * 100f;
            // Dispatcher.Invoke runs these UI changes on the window's thread and waits for them,
            // so the update is applied before the handler returns.
            Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send, (() =>
            {
                if (!float.IsNaN(pct))
                {
                    ProgressText.Text = string.Format(Strings.loader_indexing,
                        game_file_table.CurrentGame + " (" + game_file_table.CurrentPackage + ")", pct);
                    ProgressBar.Value = pct;
                }

                // Closing ends the ShowDialog call that MainWindow is blocked on.
                if (game_file_table.Status == Sims4FileTable.States.Finished)
                {
                    Close();
                }

                if (game_file_table.Status == Sims4FileTable.States.Cancelled)
                {
                    Close();
                }
            }));
        }

        private void OnFileTableChanged(object sender, PropertyChangedEventArgs args)
        {
            Update(AppModel.Instance.GameFileTable);
        }


        /// <summary>
        /// Runs on every activation, not only the first; the Deactivated handler removes the
        /// subscription again.
        /// </summary>
        private void SplashScreenLoader_Loaded(object sender, EventArgs e)
        {
            if (game_file_table.Status == Sims4FileTable.States.Finished || game_file_table.Status == Sims4FileTable.States.Cancelled)
            {
                try
                {
                    Close();
                }
                catch (Exception ex)
                {
                    BRADATOLog.Instance.Log(ex);
                }
                    
                return;
            }

            game_file_table.PropertyChanged += OnFileTableChanged;
        }

    }
}
