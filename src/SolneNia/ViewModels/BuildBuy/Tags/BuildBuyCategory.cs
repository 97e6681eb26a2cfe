/*
 * Groups the tags of one category for the build/buy tag editor. The manager is held through a weak
 * reference, and its SelectedSwatch changes are passed on as IsChecked notifications to every tag,
 * because each tag reads its state from the selected swatch. The apply-all command copies this
 * category's checked state from the selected swatch to the other swatches that share its prototype
 * and raises TagChanged once per swatch. Tags are filled through Add after construction, and
 * Dispose undoes both event subscriptions and disposes the tags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Tags;
using SolneNia.Resources;

namespace SolneNia.ViewModels.BuildBuy.Tags
{
    public class BuildBuyCategory : ViewModelBase, IDisposable
    {
        public BuildBuyCategory(BuyBuildTagsManager _manager, TagCategory category, string localization_key)
        {
            // With a weak reference the category does not keep the manager alive; once the manager
            // is collected, Manager returns null.
            this._manager = new WeakReference(_manager);
            Category = category;
            this.localization_key = localization_key;
            tags = new List<BuildBuyTag>();
            ApplyAllCommand = new GenericUserCommand(ApplyAllExecute);
            // Both subscriptions are removed again in Dispose.
            Manager.PropertyChanged += OnManagerOnPropertyChanged;
            Localization.LanguageChanged += OnLocalizationOnLanguageChanged;
        }

        private void OnManagerOnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // A tag's IsChecked is computed from the selected swatch, so switching swatches
            // changes every tag's value without any setter running, and the UI has to be told.
            if (args.PropertyName == nameof(Manager.SelectedSwatch))
            {
                foreach (var t in Tags)
                {
                    t.OnPropertyChanged(nameof(BuildBuyTag.IsChecked));
                }
            }
        }

        private void OnLocalizationOnLanguageChanged(object sender, EventArgs args)
        {
            OnPropertyChanged(nameof(LocalizedName));
        }

        public ICommand ApplyAllCommand { get; }
        /// <summary>
        /// Null once the weakly held manager has been collected.
        /// </summary>
        public BuyBuildTagsManager Manager => _manager.Target as BuyBuildTagsManager;

        readonly WeakReference _manager;
        public TagCategory Category { get; }
        public string LocalizedName => Localization.Get(localization_key);
        public IList<BuildBuyTag> Tags => tags;

        private void ApplyAllExecute()
        {
            string message = string.Format(Strings.editor_tag_manager_apply_all_swatches_confirm, LocalizedName);
            if (!Manager.Window.Confirm(message, Strings.main_confirm))
                return;

            var selected = Manager.SelectedSwatch;
            // Every resource of the manager's type in the local package is fetched and treated as
            // a catalog resource.
            var all_swatches = Manager.LocalPackage.FindAllByType(Manager.TypeId).Select(x => Manager.LocalPackage.FetchResource(Manager.Type, x)).Cast<IBuyBuildCatalogResource>();
            // Only the other swatches are changed: the selected swatch is skipped by key, and
            // swatches with a different PrototypeId are left alone.
            foreach (var swatch in all_swatches.Where(x => !Equals(x.Key, selected.Key)).Where(x => x.PrototypeId == selected.PrototypeId))
            {
                foreach (var cas_category_tag in Tags)
                {
                    // Removing every entry for the tag before adding at most one leaves the tag
                    // exactly once when checked and absent when not, even if a swatch held it
                    // twice.
                    swatch.Common.Tags.RemoveAll(x => x.Tag == cas_category_tag.Value);
                    if (cas_category_tag.IsChecked)
                        swatch.Common.Tags.Add(new TagEntry(cas_category_tag.Value));
                }
                // Raised once per updated swatch, after all of this category's tags have been
                // copied to it.
                OnTagChanged(swatch);
            }
        }

        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                // Setting the same value returns early, so IsChanged is not set and nothing is
                // raised.
                if (_isExpanded == value) return;
                _isExpanded = value;
                IsChanged = true;
                OnPropertyChanged(nameof(IsExpanded));
            }
        }

        public void DefaultExpanded()
        {
            // Expanded only when at least one tag is checked on the selected swatch; a category
            // with no tags stays collapsed.
            IsExpanded = Tags.Any(x => x.IsChecked);
        }


        public event EventHandler<UpdateCatalogEventArgs> TagChanged;
        /// <summary>
        /// With no subscribers the event is not raised.
        /// </summary>
        public virtual void OnTagChanged(IBuyBuildCatalogResource swatchresource)
        {
            if (TagChanged != null)
                TagChanged(this, new UpdateCatalogEventArgs(swatchresource));
        }

        public void Dispose()
        {
            Localization.LanguageChanged -= OnLocalizationOnLanguageChanged;

            // The list is set to null after the first Dispose, so a second Dispose skips the
            // children; after Dispose, Tags returns null.
            if (tags != null)
            {
                foreach (var child in tags)
                {
                    child.Dispose();
                }
                tags = null;
            }

            // If the manager has already been collected, there is no subscription left to remove
            // and the step is skipped.
            if (Manager != null)
                Manager.PropertyChanged -= OnManagerOnPropertyChanged;
        }
        
        List<BuildBuyTag> tags;
        string localization_key;
        bool _isExpanded;

        public void Add(TagValue tag, string text_key = null)
        {
            // The default text key is the last underscore-separated part of the tag's name, so a
            // tag named "A_B_C" gets "C"; a name without underscores is used whole.
            text_key ??= tag.ToString().Split('_').LastOrDefault();
            Tags.Add(new BuildBuyTag(this, tag, text_key));
        }
    }
}
