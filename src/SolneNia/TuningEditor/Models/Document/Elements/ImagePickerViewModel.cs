/*
 * Pairs a package-only image picker with an all-images picker and exposes whichever one is
 * selected, along with that picker's current item cast to ResourceKeyReference. The selection
 * falls back to the local picker the first time it is read. Setters raise change notifications for
 * the derived properties that depend on them.
 */
using SolneNia.Shared.ViewModels.Tuning.Data.Interfaces;
using SolneNia.Shared.ViewModels.Tuning.Data.Items;
using SolneNia.TuningEditor.Data;
using SolneNia.ViewModels;

namespace SolneNia.TuningEditor.Models.Document.Elements
{
  public class ImagePickerViewModel : ViewModelBase
  {
    private IEditorPickerViewModel _selectedPicker;
    private LocalImagePickerViewModel _local;
    private GlobalImagePickerViewModel _global;
    public ImagePickerViewModel( )
    {
      Local = new LocalImagePickerViewModel( );
      Global = new GlobalImagePickerViewModel( );
    }
    public LocalImagePickerViewModel Local
    {
      get => _local;
      set
      {
        if ( Equals( _local, value ) )
        {
          return;
        }
        _local = value;
        IsChanged = true;
        // Replacing Local also notifies Pickers, SelectedPicker and SelectedItem, because the
        // default selection resolves to Local.
        OnPropertyChanged( nameof( Pickers ) );
        OnPropertyChanged( nameof( SelectedPicker ) );
        OnPropertyChanged( nameof( SelectedItem ) );
        OnPropertyChanged( nameof( Local ) );
      }
    }
    public GlobalImagePickerViewModel Global
    {
      get => _global;
      set
      {
        if ( Equals( _global, value ) )
        {
          return;
        }
        _global = value;
        IsChanged = true;
        OnPropertyChanged( nameof( Pickers ) );
        OnPropertyChanged( nameof( Global ) );
      }
    }
    /// <summary>
    /// Builds a new two-element array on each read, with the local picker first.
    /// </summary>
    public IEditorPickerViewModel[] Pickers => new IEditorPickerViewModel[ ]
    { Local, Global };
    public IEditorPickerViewModel SelectedPicker
    {
      get
      {
        if ( _selectedPicker == null )
        {
          _selectedPicker = Local;
        }
        return _selectedPicker;
      }
      set
      {
        if ( Equals( _selectedPicker, value ) )
        {
          return;
        }
        _selectedPicker = value;
        IsChanged = true;
        // SelectedItem is read through SelectedPicker, so changing the picker changes it.
        OnPropertyChanged( nameof( SelectedItem ) );
        OnPropertyChanged( nameof( SelectedPicker ) );
      }
    }
    /// <summary>
    /// Yields null when the picker has no selection.
    /// </summary>
    public ResourceKeyReference SelectedItem => (ResourceKeyReference)SelectedPicker.SelectedItem;
  }
}
