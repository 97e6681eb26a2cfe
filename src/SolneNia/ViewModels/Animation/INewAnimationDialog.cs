namespace SolneNia.ViewModels.Animation;

/// <summary>
/// The dialog that asks for a new clip's name; ConfirmAddAnimation closes it through Window.
/// </summary>
public interface INewAnimationDialog
{
    IWindow Window { get; }
}
