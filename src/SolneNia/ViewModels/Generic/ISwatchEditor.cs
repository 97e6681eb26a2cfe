using System.ComponentModel;
using System.Windows.Input;
using Color = SolneNia.Data.IO.Core.Geometry.Color;

namespace SolneNia.ViewModels.Generic;

/// <summary>
/// Edits the three catalog colours of one swatch; a transparent colour is an unset one.
/// </summary>
public interface ISwatchEditor : ISwatchColors
{
    Color ColorA { get; set; }
    Color ColorB { get; set; }
    Color ColorC { get; set; }

    bool HasColorA { get; }
    bool HasColorB { get; }
    bool HasColorC { get; }

    ICommand ClearColorA { get; }
    ICommand ClearColorB { get; }
    ICommand ClearColorC { get; }

    /// <summary>
    /// The object whose change notices tell that the colours changed.
    /// </summary>
    INotifyPropertyChanged ChangeSource { get; }
}
