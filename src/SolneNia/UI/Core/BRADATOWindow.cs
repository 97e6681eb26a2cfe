/*
 * Forwards project loading, shutdown and game-text localization to the application's main window,
 * so derived windows share its behavior.
 */
namespace SolneNia.UI.Core;

public class BRADATOWindow : BRADATOWindowBase
{
    public override bool LoadProject(string full_path)
    {
        return App.BRADATOMainWindow.LoadProject(full_path);
    }

    public override void Shutdown()
    {
        App.BRADATOMainWindow.Shutdown();
    }

    public override string? LocalizeGameText(uint? key)
    {
        return App.BRADATOMainWindow.LocalizeGameText(key);
    }
}
