/*
 * Wraps one palette swatch model for binding: up to three colours kept in the model as hex
 * strings, a name and a list of tags. Colour getters parse the stored strings, and setters write
 * them back as eight hex digits, flag the owning palette through NeedsSave and notify every
 * property derived from that colour. Each change to the tag collection is copied into the model,
 * and selecting a tag selects the matching entry in the palette manager.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Color = SolneNia.Data.IO.Core.Geometry.Color;
using System.Linq;
using SolneNia.Logging;
using SolneNia.Data.IO.Tags;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Generic;

namespace SolneNia.Shared.ViewModels.Tools.ColorPalette;

public class PaletteSwatchViewModel : ViewModelBase, IDisposable, ISwatchEditor, ISwatchColors
{
    private PaletteSwatch model;
    /// <summary>
    /// Weak reference to the owning PaletteViewModel, so the swatch does not keep it alive; Palette
    /// returns null once it is collected.
    /// </summary>
    private WeakReference parent;
    private ObservableCollection<PaletteTagViewModel> tags;
    private PaletteTagViewModel selectedTag;
    public PaletteSwatch Model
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
            // Colours, name and swatch list all read straight from the model, so each is notified;
            // the fully qualified name refreshes bindings on the explicitly implemented
            // ISwatchColors.SwatchColors.
            OnPropertyChanged("ColorA");
            OnPropertyChanged("SwatchColors");
            OnPropertyChanged("SolneNia.ViewModels.Generic.ISwatchColors.SwatchColors");
            OnPropertyChanged("HasColorA");
            OnPropertyChanged("ColorB");
            OnPropertyChanged("HasColorB");
            OnPropertyChanged("ColorC");
            OnPropertyChanged("HasColorC");
            OnPropertyChanged("Name");

            OnPropertyChanged("Model");

        }
    }

    public PaletteViewModel Palette
    {
        get
        {
            return parent?.Target as PaletteViewModel;
        }

    }

    public PaletteSwatchViewModel(PaletteViewModel parent, PaletteSwatch model)
        : base()
    {
        // Model is set first because the tag view models are built from Model.Tags.
        Model = model;
        this.parent = new WeakReference(parent);
        Tags = new ObservableCollection<PaletteTagViewModel>(Model.Tags.Select(x => new PaletteTagViewModel(this, x)));
        // The handler is attached after the collection is filled, so loading existing tags does
        // not flag the palette.
        Tags.CollectionChanged += Tags_CollectionChanged;
    }

    private void Tags_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        // Rebuilds the model's tag list in the collection's current order on every add, remove,
        // move or reset, then flags unsaved edits.
        Model.Tags = Tags.Select(x => x.Model).ToList();

        Palette.NeedsSave();
    }

    public bool HasTags
    {
        get
        {
            return Tags.Any();
        }
    }

    public ObservableCollection<PaletteTagViewModel> Tags
    {
        get
        {
            return tags;
        }
        set
        {
            if (object.Equals(tags, value))
            {
                return;
            }
            tags = value;
            IsChanged = true;
            OnPropertyChanged("HasTags");

            OnPropertyChanged("Tags");

        }
    }

    public PaletteTagViewModel SelectedTag
    {
        get
        {
            return selectedTag;
        }
        set
        {
            if (object.Equals(selectedTag, value))
            {
                return;
            }
            selectedTag = value;
            IsChanged = true;
            OnPropertyChanged("SelectedTag");

        }
    }

    public Color ColorA
    {
        get
        {
            return GetColor(Model.ColorA);
        }
        set
        {
            // Compares through the getter, so a stored string that parses to the same colour, such
            // as one with a leading '#', is left untouched and nothing is raised.
            if (ColorA == value)
            {
                return;
            }

            Model.ColorA = SetColor(value);

            Palette.NeedsSave();
            IsChanged = true;
            OnPropertyChanged("SwatchColors");
            OnPropertyChanged("SolneNia.ViewModels.Generic.ISwatchColors.SwatchColors");
            OnPropertyChanged("HasColorA");
            OnPropertyChanged("ColorA");
        }
    }

    public Color ColorB
    {
        get
        {
            return GetColor(Model.ColorB);
        }
        set
        {
            if (ColorB == value)
            {
                return;
            }

            Model.ColorB = SetColor(value);

            Palette.NeedsSave();
            IsChanged = true;
            OnPropertyChanged("SwatchColors");
            OnPropertyChanged("SolneNia.ViewModels.Generic.ISwatchColors.SwatchColors");
            OnPropertyChanged("HasColorB");
            OnPropertyChanged("ColorB");
        }
    }

    public Color ColorC
    {
        get
        {
            return GetColor(Model.ColorC);
        }
        set
        {
            if (ColorC == value)
            {
                return;
            }

            Model.ColorC = SetColor(value);

            Palette.NeedsSave();
            IsChanged = true;
            OnPropertyChanged("SwatchColors");
            OnPropertyChanged("SolneNia.ViewModels.Generic.ISwatchColors.SwatchColors");
            OnPropertyChanged("HasColorC");
            OnPropertyChanged("ColorC");
        }
    }

    public System.Windows.Input.ICommand ClearColorA
    {
        get
        {

            return Palette?.ClearColorA;
        }
    }

    public System.Windows.Input.ICommand ClearColorB
    {
        get
        {

            return Palette?.ClearColorB;
        }
    }

    public System.Windows.Input.ICommand ClearColorC
    {
        get
        {

            return Palette?.ClearColorC;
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
            if (string.Equals(Name, value, StringComparison.Ordinal))
            {
                return;
            }

            Model.Name = value;

            Palette.NeedsSave();
            IsChanged = true;
            OnPropertyChanged("Name");
        }
    }

    public Color[] SwatchColors
    {
        get
        {

            // Keeps only colours with non-zero alpha, in A, B, C order; with only ColorA and
            // ColorC set, the array has two entries.
            return new[] { ColorA, ColorB, ColorC }.Where(x => x.A > 0).ToArray();
        }
    }

    public bool HasColorA
    {
        get
        {
            // Colours are compared by ARGB value, so only a colour equal to Transparent is unset.
            return ColorA != Color.Transparent;
        }
    }

    public bool HasColorB
    {
        get
        {
            return ColorB != Color.Transparent;
        }
    }

    public bool HasColorC
    {
        get
        {
            return ColorC != Color.Transparent;
        }
    }

    public System.ComponentModel.INotifyPropertyChanged ChangeSource
    {
        get
        {

            return this;
        }

    }

    List<Color> ISwatchColors.SwatchColors
    {
        get
        {

            // A new list is built on every read, so edits to it do not reach the swatch.
            return SwatchColors.ToList();
        }
        set
        {
        }
    }

    public string SetColor(Color value)
    {
        // Formats the 32-bit ARGB value as eight uppercase hex digits without '#': alpha 255, red
        // 255, green 0, blue 0 gives "FFFF0000".
        return value.ToArgb().ToString("X8");
    }

    public Color GetColor(string color)
    {
        // Null, blank and unparsable strings all leave 0, a colour with zero alpha that
        // SwatchColors leaves out.
        int col = 0;

        if (!string.IsNullOrWhiteSpace(color))
        {
            try
            {
                // Any '#' is dropped and the rest is parsed as unsigned hex, then reinterpreted
                // bit for bit as int, so "FFFF0000" gives the same negative ARGB value SetColor
                // wrote; non-hex text or more than eight digits throws, is logged, and the colour
                // stays 0.
                col = unchecked((int)Convert.ToUInt32(color.Replace("#", ""), 16));
            }
            catch (Exception ex)
            {
                BRADATOLog.Instance.Log(ex);
            }

        }


        return Color.FromArgb(col);
    }

    public override void OnPropertyChanged(string propertyName)
    {
        base.OnPropertyChanged(propertyName);

        // The manager entry whose TagValue matches becomes its selection; with no match
        // FirstOrDefault gives null and clears it, while setting SelectedTag to null leaves the
        // manager alone.
        if (propertyName == nameof(SelectedTag) && SelectedTag != null)
        {
            var tag = Palette.Manager.TagList.FirstOrDefault(x => x.TagValue == SelectedTag?.Model.Value);
            Palette.Manager.SelectedTag = tag;
        }
    }

    public void Dispose()
    {
        // Detaching stops later tag changes from writing into the model or flagging the palette.
        if(Tags != null)
        {
            Tags.CollectionChanged -= Tags_CollectionChanged;
        }
    }
}
