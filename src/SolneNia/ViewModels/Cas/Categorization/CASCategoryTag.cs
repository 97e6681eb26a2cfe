/*
 * Represents one tag value inside a CASCategory as a checkable view model. It keeps no checked
 * state of its own: IsChecked reads and changes the tags of the manager's selected swatch, which
 * it reaches through its category. LocalizedName uses LocalizationKey when one is set and
 * otherwise the tag value's name, and it is raised again when the language or the key changes.
 */
using System;
using System.Linq;
using SolneNia.Data.IO.Tags;
using SolneNia.ViewModels.BuildBuy.Tags;

namespace SolneNia.ViewModels.CAS.Categorization
{
    public class CASCategoryTag : ViewModelBase, IDisposable, ITagViewModel
    {
        private CASCategory category;
        private TagValue value;
        private string localization_key;

        public CASCategoryTag(CASCategory category, TagValue value, string localization_key)
        {
            this.category = category;
            this.value = value;
            LocalizationKey = localization_key;
            Localization.LanguageChanged += OnLocalizationOnLanguageChanged;
        }

        private void OnLocalizationOnLanguageChanged(object sender, EventArgs args)
        {
            OnPropertyChanged(nameof(LocalizedName));
        }

        public IWindow Window => Category.Manager.Window;

        public CASCategory Category => category;

        public TagValue Value => value;

        public virtual string LocalizedName
        {
            get
            {
                string str = "";

                if (string.IsNullOrEmpty(str))
                {
                    if (!string.IsNullOrEmpty(LocalizationKey))
                    {
                        str = Localization.Get(LocalizationKey);
                    }
                    else
                    {
                        // Same fallback as the category: the text after the first underscore of
                        // the value's name, or the whole name if it has none.
                        string tval = Value.ToString();
                        int tidx = tval.IndexOf('_', StringComparison.OrdinalIgnoreCase) + 1;
                        if (tidx > 0)
                        {
                            tval = tval.Substring(tidx);
                        }
                        str = tval;
                    }
                }

                return str;
            }
        }

        public virtual bool IsChecked
        {
            get
            {
                // Matches by TagValue only, so the box shows checked if the swatch carries this
                // value under any category.
                return Category.Manager.SelectedSwatch.Tags.Any(x => x.TagValue == Value);
            }
            set
            {
                // Checking adds the tag to the selected swatch under this category; unchecking
                // removes it whatever its category.
                if (value)
                    Category.Manager.SelectedSwatch.AddTag(Category.Category, Value);
                else
                    Category.Manager.SelectedSwatch.RemoveTags(Value);
                // Raises IsChecked through the caller name so bindings read the swatch again.
                OnPropertyChanged();
            }
        }

        public string LocalizationKey
        {
            get
            {
                return localization_key;
            }

            set
            {
                // An ordinal match with the current key changes nothing and raises no events.
                if (string.Equals(localization_key, value, StringComparison.Ordinal)) return;
                localization_key = value;
                IsChanged = true;
                // LocalizedName is raised as well because it is built from the key.
                OnPropertyChanged(nameof(LocalizedName));
                OnPropertyChanged(nameof(LocalizationKey));
            }
        }

        public void Dispose()
        {
            Localization.LanguageChanged -= OnLocalizationOnLanguageChanged;
            // After this Category is null, so Window and IsChecked can no longer reach the
            // manager.
            category = null;
        }
    }
}
