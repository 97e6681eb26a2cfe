namespace SolneNia.Shared;

/// <summary>
/// Content whose swatches can be given a tuning.
/// </summary>
public interface IHasSwatchTuningEditor
{
    ISwatchTuningEditor TuningEditor { get; }
}
