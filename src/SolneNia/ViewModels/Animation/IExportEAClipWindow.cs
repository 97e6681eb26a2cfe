namespace SolneNia.ViewModels.Animation;

/// <summary>
/// The window or sheet that lists game clips for export.
/// </summary>
public interface IExportEAClipWindow
{
    AnimationItem SelectedClip { get; }
}
