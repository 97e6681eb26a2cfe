using SolneNia.Shared.ViewModels.Core;

namespace SolneNia.Shared
{
    /// <summary>
    /// Holds the catalog picker that the main window shows in place of its page.
    /// </summary>
    public interface IShowAssetPicker
    {
        AssetPickerViewModel CurrentPicker { get; set; }
    }
}
