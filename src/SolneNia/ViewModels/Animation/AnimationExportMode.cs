namespace SolneNia.ViewModels.Animation;

/// <summary>
/// What an animation export starts from: the clip in the package, or a clip picked from the game.
/// The Mac editors call the package clip Sim and map segment 0 to it.
/// </summary>
public enum AnimationExportMode
{
    Sim = 0,
    Package = Sim,
    Game = 1,
}
