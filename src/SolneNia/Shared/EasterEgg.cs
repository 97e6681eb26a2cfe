namespace SolneNia.Shared;

/// <summary>
/// A hidden look that a package's name turns on (see EasterEggBasket).
/// </summary>
public enum EasterEgg
{
    Easter,
}
