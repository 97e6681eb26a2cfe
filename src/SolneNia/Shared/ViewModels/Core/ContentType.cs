namespace SolneNia.Shared.ViewModels.Core;

/// <summary>
/// Which catalog items a picker lists: all of them, the game's own, or custom content.
/// </summary>
public enum ContentType
{
    All,
    Game,
    Custom
}
