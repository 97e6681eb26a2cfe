namespace SolneNia.ViewModels;

/// <summary>
/// An item of a list that the user can tick.
/// </summary>
public interface ISelectableItem
{
    bool IsSelected { get; set; }
}
