namespace SolneNia.ViewModels.Warehouse;

/// <summary>
/// One resource type that the game file cruiser can list, with its tick. Without a type it stands
/// for every type that the list does not name.
/// </summary>
public class CruiserTypeOption : ViewModelBase
{
    private readonly CruiserViewModel parent;
    private bool selected;

    public CruiserTypeOption(CruiserViewModel parent, WarehouseTypeViewModel type)
    {
        this.parent = parent;
        Type = type;
    }

    public WarehouseTypeViewModel Type { get; }

    public string Name => Type?.LocalizedName ?? "Other";

    /// <summary>
    /// Ticking or unticking one type runs the cruiser's query again.
    /// </summary>
    public bool Selected
    {
        get => selected;
        set
        {
            if (!SetSelected(value))
                return;
            parent.Update();
        }
    }

    /// <summary>
    /// Sets the tick without running the query, for changing many types at once; tells whether it
    /// changed.
    /// </summary>
    public bool SetSelected(bool value)
    {
        if (selected == value)
            return false;
        selected = value;
        IsChanged = true;
        OnPropertyChanged(nameof(Selected));
        return true;
    }
}
