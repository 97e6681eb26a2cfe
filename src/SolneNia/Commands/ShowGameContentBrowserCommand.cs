/*
 * Opens the game content browser for CAS, Object or Build items, and defines a user command that
 * opens a fixed web page. The browser command picks a title and a view model from the parameter
 * string.
 */
using SolneNia.Shared.ViewModels.Core;
using SolneNia.ViewModels;
using SolneNia.Shared;
using System;
using System.Linq;
using System.Windows.Input;
using SolneNia.UI.Tools;

namespace SolneNia.Commands
{
    internal class ShowGameContentBrowserCommand : ICommand
    {
        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            GameContentBrowser browser = new GameContentBrowser();

            // The parameter must be non-null, since ToString is called on it.
            switch (parameter.ToString())
            {
                // Each case builds its item list from the home window view model when the command
                // runs. The CAS view model takes an extra argument, passed as null.
                case "CAS":
                    browser.Title = "CAS Game Content";
                    browser.DataContext = new CASPickerPreviewViewModel(
                        AppModel.Instance.HomeWindow,
                        AppModel.Instance.HomeWindow.ViewModel.CAS.BuildItemList().ToArray(),
                        null);
                    break;

                case "Object":
                    browser.Title = "Object Game Content";
                    browser.DataContext = new ObjectPickerPreviewViewModel(
                        AppModel.Instance.HomeWindow,
                        AppModel.Instance.HomeWindow.ViewModel.Objects.BuildItemList().ToArray());
                    break;

                case "Build":
                    browser.Title = "Build Game Content";
                    browser.DataContext = new BuildPickerPreviewViewModel(
                        AppModel.Instance.HomeWindow,
                        AppModel.Instance.HomeWindow.ViewModel.Build.BuildItemList().ToArray());
                    break;
            }

            // Any other string still shows the browser, with its default title and no DataContext.
            // Show doesn't block, so several browsers can be open.
            browser.Show();
        }
    }

    /// <summary>
    /// The base class receives an action that opens a fixed forum page through the shell.
    /// </summary>
    public class UnsupportedBoneInfoCommand : GenericUserCommand
    {
        public UnsupportedBoneInfoCommand() : base(new Action(() =>
        {
            System.Diagnostics.Process proc = new System.Diagnostics.Process();

            var url = "https://forums.thesims.com/en_US/discussion/969550/bone-limit-for-rig-and-slot-resources";

            // UseShellExecute lets the operating system open the address in its default handler
            // instead of treating it as an executable.
            proc.StartInfo = new System.Diagnostics.ProcessStartInfo(url) { UseShellExecute = true };
            proc.Start();
        }))
        { }
    }
}
