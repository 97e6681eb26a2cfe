/*
 * Wraps one MemoryUID value as a selectable list item whose DisplayText is the value's ToString.
 * Setting a different value marks the item changed and raises change notices for both DisplayText
 * and Value.
 */
using SolneNia.ViewModels;

namespace SolneNia.Shared.ViewModels.Tools.Screenshots
{
    public class ScreenshotMemoryTypeViewModel : ViewModelBase
    {
        public ScreenshotMemoryTypeViewModel(MemoryUID value)
        {
            Value = value;
        }
        MemoryUID value;
        public MemoryUID Value
        {
            get => value;
            set
            {
                if (this.value == value)
                {
                    return;
                }
                this.value = value;
                IsChanged = true;
                OnPropertyChanged(nameof(DisplayText));
                OnPropertyChanged(nameof(Value));
            }
        }
        public string DisplayText => Value.ToString();
    }
}
