/*
 * Filters items by one buy category and holds the tag filters shown for it. TagCategory.None
 * stands for "all" and passes every item. Any other category passes an item that has at least one
 * of the category's tags.
 */
using SolneNia.Data.IO.Tags;
using SolneNia.Resources;
using SolneNia.ViewModels;

namespace SolneNia.Shared.ViewModels.Core
{
    public class TagCategoryFilterViewModel : CloneListFilter<TagCategory>
    {
        private List<TagFilterViewModel> tags = new List<TagFilterViewModel> { };

        public TagCategoryFilterViewModel(TagCategory value, string? name_key = null)
            : base(value, name_key)
        {
            if (value == TagCategory.None && name_key == null)
            {
                name_key = Strings.clone_filter_all;
            }
        }

        public List<TagFilterViewModel> Tags
        {
            get => tags;
            set
            {
                if (Equals(tags, value))
                {
                    return;
                }

                tags = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Tags));
            }
        }

        public override bool Filter(ICatalogItem item)
        {
            if (Value != TagCategory.None)
            {
                // The "all" tag is skipped, since it would pass everything. Example: with tags
                // all, Chairs and Sofas, an item tagged Sofas passes. With no real tags, nothing
                // passes.
                return Tags.Where(x => x.Value != TagValue.None).Any(x => x.Filter(item));
            }
            return true;
        }
    }
}
