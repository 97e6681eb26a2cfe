using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Input;

namespace SolneNia.ViewModels.Generic;

/// <summary>
/// A list of swatches with one selected and commands to add and remove swatches.
/// </summary>
public interface ISwatchCollection : INotifyPropertyChanged
{
    IList Swatches { get; }

    INotifyCollectionChanged SwatchesChanged { get; }

    ISwatchEditor SelectedSwatch { get; set; }

    ICommand AddSwatchCommand { get; }

    ICommand RemoveSwatchCommand { get; }
}
