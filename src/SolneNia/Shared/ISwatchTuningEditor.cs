using System.ComponentModel;
using System.Windows.Input;
using SolneNia.TuningEditor.Data;

namespace SolneNia.Shared;

/// <summary>
/// The tuning a swatch refers to, with the commands that set, clear and customize it.
/// </summary>
public interface ISwatchTuningEditor : INotifyPropertyChanged
{
    TuningReference Tuning { get; }

    ICommand SetTuningCommand { get; }

    ICommand ClearTuningCommand { get; }

    ICommand CustomizeTuningCommand { get; }
}
