/*
 * Filters items by a single tag: TagValue.None passes every item, and any other value passes only
 * items whose HasTag reports that tag.
 */
using SolneNia.Data.IO.Tags;
using SolneNia.Resources;
using SolneNia.ViewModels;

namespace SolneNia.Shared.ViewModels.Core
{
    public class TagFilterViewModel : CloneListFilter<TagValue>
    {
        public TagFilterViewModel(TagValue value, string? name_key = null) 
            : base(value, name_key)
        {
            if (value == TagValue.None && name_key == null)
            {
                name_key = Strings.clone_filter_all;
            }
        }

        public override bool Filter(ICatalogItem item)
        {
            if (Value != TagValue.None)
            {
                return item.HasTag(Value);
            }
            return true;
        }
    }
}
