/*
 * Hosts an EA patch-watching view model and guards closing while a patch is running. Closing asks
 * for confirmation only when the main window's patch monitor reports patching. The hyperlink
 * handler, after its own confirmation, deletes each listed patch file under the game path.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows;
using SolneNia.Logging;
using SolneNia.ViewModels;

namespace SolneNia.UI
{
    public partial class EAGamePatchDialog
    {
        public EAGamePatchDialog(EAPatchWatchingViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            if (App.BRADATOMainWindow.PatchMonitor.Patching)
            {
                if (MessageBox.Show(this, "The game is still patching.  Click Yes to close Studio.  Click no to wait for the patch to finish.", "Patching...", MessageBoxButton.YesNo) == MessageBoxResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                // Yes lets the close go ahead, and the true result tells the caller that the
                // window was closed during patching.
                DialogResult = true;
            }
        }
        
        private void Hyperlink_OnRequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            if (MessageBox.Show(this, "Are you sure that your game is done patching?  ", "Patching...", MessageBoxButton.YesNo) is not MessageBoxResult.Yes) return;
            
            var vm = (EAPatchWatchingViewModel)DataContext;
            foreach (var patchFile in vm.PatchFiles)
            {
                try
                {
                    // The path is joined by plain concatenation, so GamePath or each entry must
                    // supply the separator. A failed delete is logged and the loop moves on to the
                    // next file.
                    File.Delete(vm.GamePath + patchFile);
                }
                catch (Exception ex)
                {
                    BRADATOLog.Instance.Log(ex);
                }
            }
        }
    }
}
