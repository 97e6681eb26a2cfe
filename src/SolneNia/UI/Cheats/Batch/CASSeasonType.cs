namespace SolneNia.UI.Cheats.Batch;

/// <summary>
/// The weather a CAS part suits, as SeasonsCASTagUtility classifies it.
/// </summary>
public enum CASSeasonType
{
    None,
    Hot,
    Cold,
    Both
}
