/*
 * Plain asset picker over catalog items; passes window and items unchanged to
 * AssetPickerViewModel.
 */
using SolneNia.ViewModels;

namespace SolneNia.Shared.ViewModels.Core
{
    public class ObjectPickerViewModel : AssetPickerViewModel
    {
        public ObjectPickerViewModel(IWindow window, ICatalogItem[] items)
            : base(window, items)
        {
        }
    }
}
