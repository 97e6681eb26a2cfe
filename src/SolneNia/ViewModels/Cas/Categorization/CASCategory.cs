/*
 * Represents one tag category of the CAS categorization screen as a view model, pairing a
 * TagCategory with an optional localization key and the tag view models listed under it.
 * LocalizedName is raised again whenever the language changes. ApplyAllCommand asks for
 * confirmation, then copies this category's checked tags from the manager's selected swatch onto
 * every other CAS part in the local package. Dispose removes the language handler and disposes
 * each tag it holds.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Tags;

namespace SolneNia.ViewModels.CAS.Categorization
{
    public class CASCategory : ViewModelBase, IDisposable
    {
        private CASCategorizationManagerViewModel _manager;
        private TagCategory category;
        private ObservableCollection<CASCategoryTag> tags;
        private string localization_key;

        public CASCategory(CASCategorizationManagerViewModel _manager, TagCategory category, string localization_key)
        {
            this._manager = _manager;
            this.category = category;
            this.localization_key = localization_key;

            tags = new ObservableCollection<CASCategoryTag>();

            ApplyAllCommand = new GenericUserCommand(ApplyAllExecute);

            // Stays subscribed until Dispose removes it; only LocalizedName depends on the
            // language, so it is the only property raised.
            Localization.LanguageChanged += OnLocalizationOnLanguageChanged;
        }

        private void OnLocalizationOnLanguageChanged(object sender, EventArgs args)
        {
            OnPropertyChanged(nameof(LocalizedName));
        }

        public ICommand ApplyAllCommand { get; }

        public CASCategorizationManagerViewModel Manager => _manager;
        public TagCategory Category => category;

        public string LocalizedName
        {
            get
            {
                string str = "";

                if (string.IsNullOrEmpty(str))
                {
                    if (!string.IsNullOrEmpty(localization_key))
                    {
                        str = Localization.Get(localization_key);
                    }
                    else
                    {
                        // Without a key, the text after the first underscore of the category name
                        // is shown: a name like A_B_C yields B_C, while a name with no underscore
                        // stays whole because IndexOf gives -1 and adding one makes 0.
                        string tval = Category.ToString();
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

        public IList<CASCategoryTag> Tags => tags;

        private void ApplyAllExecute()
        {
            if (!Manager.Window.Confirm(string.Format(SolneNia.Resources.Strings.editor_tag_manager_apply_all_swatches_confirm, LocalizedName), SolneNia.Resources.Strings.main_confirm))
            {
                return;
            }

            CASPartResource selected = Manager.SelectedSwatch;

            // Every CAS part in the local package except the selected swatch, compared by Key,
            // receives the changes.
            foreach (var item in Manager.LocalPackage.FindAllByType(CASPartResource.Type).Select(x => Manager.LocalPackage.FetchResource<CASPartResource>(x)).Where(x => !Equals(x.Key, (selected).Key)))
            {
                foreach(var cas_category_tag in Tags)
                {
                    // Removing every tag with this value before re-adding it keeps each value at
                    // most once and clears unchecked ones; since IsChecked reads the selected
                    // swatch, the target ends up mirroring it.
                    item.Tags.RemoveAll(x => x.TagValue == cas_category_tag.Value);
                    if(cas_category_tag.IsChecked)
                    {
                        item.Tags.Add(new Tag(cas_category_tag.Category.Category, cas_category_tag.Value));
                    }
                }
            }

            Manager.Window.Alert(string.Format(SolneNia.Resources.Strings.editor_tag_manager_apply_all_swatches_complete, LocalizedName), null);
        }

        public void Dispose()
        {
            Localization.LanguageChanged -= OnLocalizationOnLanguageChanged;

            if (tags != null)
            {
                // A snapshot array is walked so that disposing tags cannot disturb the live
                // collection mid-enumeration.
                foreach (CASCategoryTag tag in tags.ToArray())
                {
                    tag.Dispose();
                }
                tags = null;
            }

            _manager = null;
        }
    }
}
