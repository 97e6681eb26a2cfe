using System.Windows.Input;

namespace SolneNia.Shared;

/// <summary>
/// Sets the tuning a swatch refers to.
/// </summary>
public interface ISwatchTuningEditor
{
    ICommand SetTuningCommand { get; }
}
