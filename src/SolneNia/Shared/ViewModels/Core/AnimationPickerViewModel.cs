
/*
 * Asset picker view model with an added CASTraits flag; setting it to a new value marks the model
 * changed and raises a property notification.
 */
namespace SolneNia.Shared.ViewModels.Core
{
    public class AnimationPickerViewModel : AssetPickerViewModel
    {
        bool lzo;

        public bool CASTraits { get => lzo; set { if (lzo == value) return; lzo = value; IsChanged = true; OnPropertyChanged("CASTraits"); } }

        public AnimationPickerViewModel(IWindow window, SolneNia.ViewModels.ICatalogItem[] items) : base(window, items)
        {
        }
    }
}
