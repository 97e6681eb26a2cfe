namespace SolneNia.Data.IO.CAS;

/// <summary>
/// The group a skin tone is listed under in the game's skin tone picker; new skin tones go under
/// Miscellaneous.
/// </summary>
public enum SkintoneUIGroup : ushort
{
    Miscellaneous = 0
}
