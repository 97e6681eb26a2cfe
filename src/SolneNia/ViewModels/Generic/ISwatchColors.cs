using System.Collections.Generic;
using System.ComponentModel;
using Color = SolneNia.Data.IO.Core.Geometry.Color;

namespace SolneNia.ViewModels.Generic;

/// <summary>
/// Holds the up to three colours a swatch shows in the catalog.
/// </summary>
public interface ISwatchColors : INotifyPropertyChanged
{
    List<Color> SwatchColors { get; set; }
}
