/*
 * Builds a menu item whose command runs a package command on the current document, and a generic
 * form that creates the command itself.
 */
using System;
using SolneNia.ViewModels;
using SolneNia.Shared.Common;
using SolneNia.Resources;

namespace SolneNia.Shared;

public class PackageCommandMenuItemViewModel : MenuItemViewModel
{
    protected StudioPackageCommand cmd;

    public PackageCommandMenuItemViewModel(string name, StudioPackageCommand cmd)
    {
        this.cmd = cmd;
        // The document is checked on each click, not at construction; with none open the user gets
        // an alert and nothing runs. The lambda uses the cmd parameter, so reassigning the field
        // later does not change what runs.
        Command = new GenericUserCommand(() =>
        {
            if (AppModel.Instance.CurrentDocument == null)
            {
                (AppModel.Instance.HomeWindow).Alert(Strings.tools_error_must_have_an_open_package, null);
                return;
            }
            cmd.Run(AppModel.Instance.CurrentDocument, Array.Empty<string>());
        });
        Text = name;
    }
}

/// <summary>
/// The menu item of a package command type, made with a new instance of it.
/// </summary>
public class PackageCommandMenuItemViewModel<T> : PackageCommandMenuItemViewModel where T : StudioPackageCommand, new()
{
    /// <summary>
    /// One T instance is made per menu item and reused for every click.
    /// </summary>
    public PackageCommandMenuItemViewModel(string name) : base(name, new T())
    {
    }
}
