/*
 * Wraps a palette model for editing: builds a swatch view model for each model swatch, keeps the
 * model's swatch list in step with the observable collection, and records unsaved edits in
 * HasChanges through NeedsSave, which swatches also call. Save writes the model as JSON to a file
 * in the studio palettes folder named after the palette, removing the file recorded under an
 * earlier name. Swatch and clear-colour commands come from the palette manager, held by weak
 * reference, and are also exposed through ISwatchCollection.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Generic;
using System.Collections;
using SolneNia.Data.IO.Json;

namespace SolneNia.Shared.ViewModels.Tools.ColorPalette;

public class PaletteViewModel : ViewModelBase, IDisposable, ISwatchCollection
{
    private Palette model;
    private ObservableCollection<PaletteSwatchViewModel> swatches;
    private PaletteSwatchViewModel selectedSwatch;
    private WeakReference parent;
    private bool hasChanges;
    /// <summary>
    /// Characters rejected by NameIsValid, because the palette name becomes part of the file name.
    /// </summary>
    public static char[] InvalidFilenameCharacters = new char[] { '\\', '/', ':', '*', '?', '\"', '<', '>', '|' };
    /// <summary>
    /// Path the palette was last loaded from or saved to; Save compares it with Filename to detect
    /// a rename.
    /// </summary>
    private string currentFilename;
    public Palette Model
    {
        get
        {
            return model;
        }
        set
        {
            if (object.Equals(model, value))
            {
                return;
            }
            model = value;
            IsChanged = true;
            // Creator, Description, Filename, Name and NameIsValid all read from the model, so
            // each is notified when it is replaced.
            OnPropertyChanged("Creator");
            OnPropertyChanged("Description");
            OnPropertyChanged("Filename");
            OnPropertyChanged("Name");
            OnPropertyChanged("NameIsValid");

            OnPropertyChanged("Model");

        }
    }

    public ObservableCollection<PaletteSwatchViewModel> Swatches
    {
        get
        {
            return swatches;
        }
        set
        {
            if (object.Equals(swatches, value))
            {
                return;
            }
            swatches = value;
            IsChanged = true;
            OnPropertyChanged("CanRemoveSwatch");
            OnPropertyChanged("SolneNia.ViewModels.Generic.ISwatchCollection.SwatchesChanged");
            OnPropertyChanged("SolneNia.ViewModels.Generic.ISwatchCollection.Swatches");
            OnPropertyChanged("Swatches");

        }
    }

    public PaletteSwatchViewModel SelectedSwatch
    {
        get
        {
            return selectedSwatch;
        }
        set
        {
            if (object.Equals(selectedSwatch, value))
            {
                return;
            }
            selectedSwatch = value;
            IsChanged = true;
            OnPropertyChanged("SolneNia.ViewModels.Generic.ISwatchCollection.SelectedSwatch");
            OnPropertyChanged("SelectedSwatch");

        }
    }

    public ColorPaletteManagerViewModel Manager
    {
        get
        {
            return parent?.Target as ColorPaletteManagerViewModel;
        }
    }

    public System.Windows.Input.ICommand AddSwatchCommand
    {
        get
        {

            return Manager?.AddSwatchCommand;
        }
    }

    public System.Windows.Input.ICommand RemoveSwatchCommand
    {
        get
        {

            return Manager?.RemoveSwatchCommand;
        }
    }

    public bool CanRemoveSwatch
    {
        get
        {

            // True only with two or more swatches, so the last swatch is reported as not
            // removable.
            return Swatches.Count > 1;
        }
    }

    public string Creator
    {
        get
        {
            return Model.Creator;
        }
        set
        {
            if (string.Equals(Creator, value, StringComparison.Ordinal))
            {
                return;
            }

            Model.Creator = value;

            NeedsSave();
            IsChanged = true;
            OnPropertyChanged("Creator");
        }
    }

    public string Description
    {
        get
        {
            return Model.Description;
        }
        set
        {
            if (string.Equals(Description, value, StringComparison.Ordinal))
            {
                return;
            }

            Model.Description = value;

            NeedsSave();
            IsChanged = true;
            OnPropertyChanged("Description");
        }
    }

    public System.Windows.Input.ICommand ClearColorA
    {
        get
        {

            return Manager?.ClearColorA;
        }
    }

    public System.Windows.Input.ICommand ClearColorB
    {
        get
        {

            return Manager?.ClearColorB;
        }
    }

    public System.Windows.Input.ICommand ClearColorC
    {
        get
        {

            return Manager?.ClearColorC;
        }
    }

    public PaletteViewModel(ColorPaletteManagerViewModel parent, Palette model)
        : base()
    {
        // Model comes first because the swatch list and Filename are read from it.
        Model = model;
        this.parent = new WeakReference(parent);

        Swatches = new ObservableCollection<PaletteSwatchViewModel>();

        // Swatches are added before the handler is attached, so loading does not call NeedsSave.
        foreach (var swatch in Model.Swatches)
        {
            Swatches.Add(new PaletteSwatchViewModel(this, swatch));
        }

        SelectedSwatch = Swatches.FirstOrDefault();

        Swatches.CollectionChanged += Swatches_CollectionChanged;


        // Records where the palette would be saved under its loaded name, the baseline Save uses
        // to detect a rename.
        CurrentFilename = Filename;

        // The setters above set IsChanged, so it is cleared last to present a freshly loaded
        // palette as unchanged.
        IsChanged = false;
    }

    private void Swatches_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        // Replaces the model's swatch list with a new one in collection order on every change,
        // then records unsaved edits.
        Model.Swatches = Swatches.Select(x => x.Model).ToList();


        NeedsSave();
    }



    public bool HasChanges
    {
        get
        {

            return hasChanges;

        }
        set
        {
            if (hasChanges == value)
            {
                return;
            }

            hasChanges = value;

            IsChanged = true;
            OnPropertyChanged("HasChanges");
        }
    }

    public string Filename
    {
        get
        {

            // Recomputed from Name on each read; a palette named "Autumn" maps to
            // Autumn.s4spalette inside StudioPalettesPath.
            return Path.Combine(AppGlobals.StudioPalettesPath, Model.Name + ".s4spalette");
        }
    }

    public string Name
    {
        get
        {
            return Model.Name;
        }
        set
        {
            if (Model.Name != value)
            {
                Model.Name = value;
            }

            // Name and NameIsValid are raised on every assignment; Filename follows the new name
            // at once, but files on disk change only in Save.
            IsChanged = true;
            OnPropertyChanged("NameIsValid");

            OnPropertyChanged("Name");
        }
    }

    public string CurrentFilename
    {
        get
        {
            return currentFilename;

        }
        set
        {
            if (string.Equals(currentFilename, value, StringComparison.Ordinal))
            {
                return;
            }

            currentFilename = value;

            IsChanged = true;
            OnPropertyChanged("CurrentFilename");
        }
    }

    public void NeedsSave()
    {
        HasChanges = true;
    }

    public void Save()
    {
        // Loaded as A.s4spalette and renamed to B, CurrentFilename still points at A.s4spalette,
        // so that file is deleted before B.s4spalette is written.
        if (CurrentFilename != Filename)
        {
            if (File.Exists(CurrentFilename))
            {
                File.Delete(CurrentFilename);
            }
        }

        // File.CreateText overwrites an existing file; updating CurrentFilename stops the next
        // save deleting the file just written. The name is not checked here; CanSave reports it.
        using (StreamWriter sw = File.CreateText(Filename))
        {
            sw.Write(BRADATOJson.SerializeObject<Palette>(Model));
            CurrentFilename = Filename;
        }

        IsChanged = false;
    }

    public override void OnPropertyChanged(string propertyName)
    {
        base.OnPropertyChanged(propertyName);
    }

    public bool NameIsValid
    {
        get
        {
            foreach (var ch in InvalidFilenameCharacters)
            {
                // Any listed character anywhere in the name makes it invalid, so "Red/Blue" fails
                // on '/'.
                if (Name.Contains(ch))
                {
                    return false;
                }
            }

            return true;
        }
    }

    ISwatchEditor ISwatchCollection.SelectedSwatch
    {
        get
        {
            return SelectedSwatch;
        }
        set
        {
            if (Equals(SelectedSwatch, value))
            {
                return;
            }

            // The cast throws InvalidCastException for any ISwatchEditor that is not a
            // PaletteSwatchViewModel; null passes through.
            SelectedSwatch = (PaletteSwatchViewModel)value;

            IsChanged = true;
            OnPropertyChanged("SolneNia.ViewModels.Generic.ISwatchCollection.SelectedSwatch");
        }
    }

    System.Collections.Specialized.INotifyCollectionChanged ISwatchCollection.SwatchesChanged
    {
        get
        {

            // The same collection serves as change source and as the list below, so interface
            // consumers see one set of swatches.
            return Swatches;
        }
    }

    IList ISwatchCollection.Swatches
    {
        get
        {

            return Swatches;
        }
    }

    System.Windows.Input.ICommand ISwatchCollection.AddSwatchCommand
    {
        get
        {

            return AddSwatchCommand;
        }
    }

    System.Windows.Input.ICommand ISwatchCollection.RemoveSwatchCommand
    {
        get
        {

            return RemoveSwatchCommand;
        }
    }

    public bool CanSave()
    {

        if (!NameIsValid)
        {
            return false;
        }

        return true;
    }

    public void Dispose()
    {
        if (Swatches != null)
        {
            // The handler is removed before Clear, so emptying the collection neither replaces
            // Model.Swatches with an empty list nor records unsaved edits.
            Swatches.CollectionChanged -= Swatches_CollectionChanged;
            foreach (var swatch in Swatches)
            {
                // Each swatch detaches its own tag handler.
                swatch.Dispose();
            }
            Swatches.Clear();
        }
    }
}
