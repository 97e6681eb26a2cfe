using System;
using System.ComponentModel;
using System.Linq;
using SolneNia.Data.IO.Tags;
using SolneNia.Resources;

namespace SolneNia.ViewModels.BuildBuy.Tags
{
    public class BuildBuyTag : ViewModelBase, IDisposable, ITagViewModel, INotifyPropertyChanged
    {
        readonly string localization_key;

        public BuildBuyTag(BuildBuyCategory category, TagValue value, string localization_key, uint? ea_key = null)
        {
            Category = category;
            Value = value;
            this.localization_key = localization_key;
            this.ea_key = ea_key;
            Localization.LanguageChanged += OnLocalizationOnLanguageChanged;
        }

        private void OnLocalizationOnLanguageChanged(object sender, EventArgs args)
        {
            OnPropertyChanged(nameof(LocalizedName));
        }

        public BuildBuyCategory Category
        {
            get => category;
            private set
            {
                if (Equals(category, value))
                    return;
                category = value;
                IsChanged = true;
                OnPropertyChanged(nameof(LocalizedName));
                OnPropertyChanged(nameof(IsChecked));
                OnPropertyChanged(nameof(Category));
            }
        }
        public TagValue Value { get; }
        /// <summary>
        /// When a game key is given, the name comes from game text through the manager window
        /// instead of the studio's localization.
        /// </summary>
        public virtual string LocalizedName => ea_key != null ? Category.Manager.Window.LocalizeGameText(ea_key) : Localization.Get(localization_key);

        readonly uint? ea_key;
        BuildBuyCategory category;

        /// <summary>
        /// This is false whenever any link from the category through to the tag list is null,
        /// including after Dispose clears the category. Setting it ticks or unticks the tag on the
        /// selected swatch, as the category's apply-to-all does on each swatch, and tells the
        /// category, so the studio updates the catalog flags that follow the tags.
        /// </summary>
        public virtual bool IsChecked
        {
            get => Category?.Manager?.SelectedSwatch?.Common?.Tags?.Any(x => x.Tag == Value) == true;
            set
            {
                // Checking adds the tag to the selected swatch, unchecking removes it; the category
                // then tells its manager which swatch changed.
                var swatch = Category?.Manager?.SelectedSwatch;
                if (swatch?.Common == null || IsChecked == value) return;
                if (value)
                    swatch.Common.AddTag(Value);
                else
                    swatch.Common.Tags.RemoveAll(x => x.Tag == Value);
                OnPropertyChanged();
                Category.OnTagChanged(swatch);
            }
        }

        public void Dispose()
        {
            Localization.LanguageChanged -= OnLocalizationOnLanguageChanged;
            category = null;
        }
    }
}
