/*
 * Hosts the batch-fix view. On its first appearance it creates a BatchFixRunner for the window and
 * hands it the Editor and optional RootPath, which must be set before the view appears. It then
 * titles the view and the window from the editor's text. Button clicks forward to the runner's
 * commands, and the browse clicks refresh the two path controls afterwards. Handlers are attached
 * in ViewWillAppear and removed in ViewDidDisappear.
 */
using System;
using System.Collections.Generic;
using AppKit;
using Foundation;
using SolneNia.UI.Cheats.Batch;

namespace SolneNia
{
	[Register("BatchFixViewController")]
	public class BatchFixViewController : NSViewController
	{
		public BatchFixViewController(IntPtr handle) : base(handle)
		{
		}

		/// <summary>
		/// Passes the controller itself as the command parameter; the path controls are not
		/// refreshed after a run.
		/// </summary>
		private void OnRunButtonClicked(object sender, EventArgs e)
		{
			ViewModel.RunCommand.Execute(this);
		}

		/// <summary>
		/// The browse commands may change ModsFolder or BackupFolder, so UpdateUI follows to show
		/// the chosen folders.
		/// </summary>
		private void OnBrowseModsButtonClicked(object sender, EventArgs e)
		{
			ViewModel.BrowseModsCommand.Execute(this);
			UpdateUI();	
		}

		private void OnBrowseBackupButtonClicked(object sender, EventArgs e)
		{
			ViewModel.BrowseBackupCommand.Execute(this);
			UpdateUI();
		}

		public override void ViewDidLoad()
		{
			base.ViewDidLoad();
		}

		public BatchResourceEditor Editor { get; set; }
        public string RootPath { get; set; }

		public override void ViewWillAppear()
		{
			base.ViewWillAppear();
			// The runner is created only once, so a later appearance keeps its folders. Editor and
			// RootPath are copied only here, so setting them after the first appearance has no
			// effect.
			if (ViewModel == null) 
			{
				ViewModel = new BatchFixRunner(this.View.Window as BRADATO.UI.Core.BRADATOWindow);
				ViewModel.Editor = Editor;

                // A null RootPath leaves ModsFolder as the runner set it.
                if(RootPath != null)
                    ViewModel.ModsFolder = RootPath;
			}

            this.Title = ViewModel.Editor.TitleText.Get();

            View.Window.Title = this.Title;
			// Handlers are added on every appearance and removed in ViewDidDisappear, so each
			// button keeps exactly one subscription while shown.
			run_button.Activated += OnRunButtonClicked;
			browse_mods.Activated += OnBrowseModsButtonClicked;
			browse_backup.Activated += OnBrowseBackupButtonClicked;
            UpdateUI();
        }

        public override void ViewDidDisappear()
		{
			base.ViewDidDisappear();
			run_button.Activated -= OnRunButtonClicked;
			browse_mods.Activated -= OnBrowseModsButtonClicked;
			browse_backup.Activated -= OnBrowseBackupButtonClicked;
        }

        /// <summary>
        /// Builds file URLs from the runner's folder strings for the two path controls.
        /// </summary>
        public void UpdateUI()
        {
            path_control_mods.Url = NSUrl.FromFilename(ViewModel.ModsFolder);
            path_control_backup.Url = NSUrl.FromFilename(ViewModel.BackupFolder);
		}

		public BatchFixRunner ViewModel { get; set; }

		[Outlet]
		private NSButton browse_backup { get; set; }

		[Outlet]
		private NSButton browse_mods { get; set; }

		[Outlet]
		private NSTextField label_backup_folder { get; set; }

		[Outlet]
		private NSTextField label_mods_folder { get; set; }

		[Outlet]
		private NSPathControl path_control_backup { get; set; }

		[Outlet]
		private NSPathControl path_control_mods { get; set; }

		[Outlet]
		private NSButton run_button { get; set; }

		private void ReleaseDesignerOutlets()
		{
			if (label_mods_folder != null)
			{
				label_mods_folder.Dispose();
				label_mods_folder = null;
			}

			if (label_backup_folder != null)
			{
				label_backup_folder.Dispose();
				label_backup_folder = null;
			}

			if (path_control_mods != null)
			{
				path_control_mods.Dispose();
				path_control_mods = null;
			}

			if (path_control_backup != null)
			{
				path_control_backup.Dispose();
				path_control_backup = null;
			}

			if (browse_mods != null)
			{
				browse_mods.Dispose();
				browse_mods = null;
			}

			if (browse_backup != null)
			{
				browse_backup.Dispose();
				browse_backup = null;
			}

			if (run_button != null)
			{
				run_button.Dispose();
				run_button = null;
			}
		}
	}

	[Register("BatchFixSegue")]
	public class BatchFixSegue : NSStoryboardSegue
	{
        public static Dictionary<string, BatchResourceEditor> TransitionMap = new Dictionary<string, BatchResourceEditor>();
        
        public override void Perform()
        {
            base.Perform();

            _ = DestinationController;
        }
    }
}
