/*
 * Shows the game file table's indexing progress in a label and a progress bar. Filetable is bound
 * to the shared AppModel table when the view appears and cleared when it disappears. Its setter
 * moves the PropertyChanged subscription, and each change raised while the table's status is
 * Loading calls Update. Update computes a percentage and writes the outlets on the main thread.
 */
using System;

using AppKit;
using Foundation;
using SolneNia;
using SolneNia.Data.FileDb;
using SolneNia.Shared;
using System.ComponentModel;

namespace BRADATO
{
    [Register ("BRADATOSplashScreenWindow")]
    public partial class BRADATOSplashScreenWindow : NSViewController
    {
        public BRADATOSplashScreenWindow (IntPtr handle) : base (handle)
        {
        }

        Sims4FileTable filetable;
        
        public void Update( Sims4FileTable game_file_table )
        {
            // The float cast forces real division: package 30 of 120 gives 25. With 0 of 0 the
            // result is NaN, which the check below skips, so the outlets keep their last values.
            float pct = (float)game_file_table.PackageIndex / game_file_table.TotalPackages * 100f;
            BeginInvokeOnMainThread( ( ) =>
            {
                if ( !Single.IsNaN( pct ) )
                {
                    label_progress.StringValue = string.Format( Localization.Get( "loader_indexing" ),
                            string.Format( "{0} ({1})", game_file_table.CurrentGame, game_file_table.CurrentPackage ),
                            pct );
                    progress_control.DoubleValue = pct;
                }
            } );
        }
        public override void ViewWillAppear()
        {
            base.ViewWillAppear();
            Filetable = AppModel.Instance.GameFileTable;
        }


        public override void ViewDidDisappear()
        {
            base.ViewDidDisappear();
            Filetable = null;
        }



        public Sims4FileTable Filetable
        {
            get { return filetable; }
            set
            {
                // Unsubscribing the old table first stops a replaced or cleared table from still
                // calling into this controller.
                if ( filetable != null )
                    filetable.PropertyChanged -= OnFileTableChanged;
                filetable = value;
                if ( filetable != null )
                    filetable.PropertyChanged += OnFileTableChanged;
            }
        }

        void OnFileTableChanged( object sender, PropertyChangedEventArgs args )
        {
            // The sender and the property name are ignored; the status is read from the shared
            // AppModel table instead.
            if ( AppModel.Instance.GameFileTable.Status == Sims4FileTable.States.Loading )
            {
                Update( AppModel.Instance.GameFileTable );
            }
        }
    }
}
