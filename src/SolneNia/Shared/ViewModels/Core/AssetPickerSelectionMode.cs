namespace SolneNia.Shared.ViewModels.Core;

/// <summary>
/// How many items a picker lets the user choose.
/// </summary>
public enum AssetPickerSelectionMode
{
    /// <summary>
    /// One item; with Shift held, the item's whole variant group.
    /// </summary>
    Single,

    /// <summary>
    /// Any number of items.
    /// </summary>
    Multiple,

    /// <summary>
    /// Whole variant groups: choosing an item chooses its group.
    /// </summary>
    Grouped,
}
