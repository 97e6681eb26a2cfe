/*
 * Applies the Theme passed as the command parameter to the whole application and saves its name in
 * the settings so it persists. Any other parameter is ignored.
 */
using ControlzEx.Theming;
using SolneNia.Shared;
using System;
using System.Windows;
using System.Windows.Input;

namespace SolneNia.Commands
{
    public class ChangeThemeCommand : ICommand
    {
        #region Public Methods

        public ChangeThemeCommand()
        {
        }

        /// <summary>
        /// Forwarding to RequerySuggested lets WPF re-check CanExecute, which here is always true.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        public bool CanExecute(object o) => true;

        public void Execute(object o)
        {
            if (o is Theme theme)
            {
                ThemeManager.Current.ChangeTheme(Application.Current, theme);

                Settings settings = AppModel.Instance.Settings;
                settings.WindowsTheme = theme.Name;
                settings.Save();
            }
        }

        #endregion
    }
}
