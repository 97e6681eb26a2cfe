/*
 * Wraps one palette tag for display: the category is the text before the first underscore of the
 * tag value, ToString shows the value without that prefix, and RemoveTagCommand comes from the
 * palette manager, reached through the owning swatch held by weak reference.
 */
using System;
using System.Linq;
using SolneNia.ViewModels;

namespace SolneNia.Shared.ViewModels.Tools.ColorPalette;

public class PaletteTagViewModel : ViewModelBase
{
    private WeakReference wr;
    private PaletteTag model;
    public PaletteTag Model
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
            OnPropertyChanged("Category");

            OnPropertyChanged("Model");

        }
    }

    public PaletteSwatchViewModel Swatch
    {
        get
        {
            return wr?.Target as PaletteSwatchViewModel;
        }

    }

    public PaletteTagViewModel(PaletteSwatchViewModel parent, PaletteTag model)
        : base()
    {
        wr = new WeakReference(parent);
        Model = model;
    }

    public override string ToString()
    {
        string val = Model.Value.ToString();
        string prefix = Category + "_";
        
        // For value "Color_Red" the category is "Color" and "Red" is shown; a value with no
        // underscore is its own category and is shown unchanged.
        if (val.StartsWith(prefix))
        {
            val = val.Replace(prefix, "");
        }

        return val;
    }

    public System.Windows.Input.ICommand RemoveTagCommand
    {
        get
        {

            return Swatch.Palette.Manager.RemoveTagCommand;
        }
    }

    public string Category
    {
        get
        {
            return Model.Value.ToString().Split('_').First();
        }
    }
}
