using System;
using SolneNia.Shared.Common;
using SolneNia.ViewModels;

namespace SolneNia.Shared
{
    /// <summary>
    /// A menu item that runs a package command on the open document.
    /// </summary>
    public abstract class CommandMenuItemViewModel : MenuItemViewModel
    {
        protected CommandMenuItemViewModel(string text, bool localize)
        {
            Text = text;
            Localize = localize;
            Command = new GenericUserCommand(() => CreateCommand().Run(AppModel.Instance.CurrentDocument, Array.Empty<string>()));
        }

        protected abstract StudioPackageCommand CreateCommand();
    }

    /// <summary>
    /// Each run uses a new instance of T, as a typed cheat code does.
    /// </summary>
    public class CommandMenuItemViewModel<T> : CommandMenuItemViewModel where T : StudioPackageCommand, new()
    {
        public CommandMenuItemViewModel(string text, bool localize = true) : base(text, localize)
        {
        }

        protected override StudioPackageCommand CreateCommand() => new T();
    }
}
