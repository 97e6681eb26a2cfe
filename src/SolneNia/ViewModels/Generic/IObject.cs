namespace SolneNia.ViewModels.Generic;

/// <summary>
/// Studio content with a selected swatch, whose notice a swatch raises when its textures change.
/// </summary>
public interface IObject
{
    Sims4SwatchContent SelectedSwatch { get; }
}
