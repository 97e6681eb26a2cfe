/*
 * Base for swatch thumbnail tabs that work on a parent swatch's resource and track which tab the
 * swatch has selected. A language-change handler attached in the constructor re-raises
 * LocalizedText. Dispose detaches it, so Dispose must run to release the subscription.
 */
using SolneNia.Data.IO.BuyBuild;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia.ViewModels.Generic
{
    public abstract class SwatchThumbnailViewModel : Sims4CustomContent, ISelectableItem
    {
        public abstract string LocalizedText { get; }

        /// <summary>
        /// Null when the parent is not a swatch, which also makes SwatchResource null.
        /// </summary>
        public Sims4SwatchContent Swatch => Parent as Sims4SwatchContent;

        protected SwatchThumbnailViewModel(Sims4SwatchContent other) : base(other)
        {
            Localization.LanguageChanged += LocalizationOnLanguageChanged;
        }

        private void LocalizationOnLanguageChanged(object sender, System.EventArgs event_args)
        {
            OnPropertyChanged("LocalizedText");
        }

        public ISwatchResource SwatchResource => Swatch?.SwatchResource;

        public override void Dispose()
        {
            base.Dispose();
            Localization.LanguageChanged -= LocalizationOnLanguageChanged;
        }

        public bool IsSelected
        {
            get => Swatch?.SelectedThumbnail == this;
            set
            {
                if (IsSelected == value)
                    return;
                // Selection is stored on the swatch, so selecting this thumbnail replaces
                // whichever one was selected before.
                Swatch.SelectedThumbnail = this;
                IsChanged = true;
                OnPropertyChanged("IsSelected");
            }
        }
    }
}
