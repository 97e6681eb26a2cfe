/*
 * Content-origin filter: by its ContentType value it passes all items, only custom-content items
 * (IsCC), or only the rest.
 */
using System;

namespace SolneNia.Shared.ViewModels.Core;

public class ContentTypeFilter(ContentType value, string name_key = null) : CloneListFilter<ContentType>(value, name_key)
{
    public override bool Filter(SolneNia.ViewModels.ICatalogItem item)
    {
        switch (Value)
        {
            case ContentType.All:
                return true;
            case ContentType.Custom:
                return item.IsCC;
            case ContentType.Game:
                return !item.IsCC;
            default:
                // Any other ContentType value throws NotSupportedException when an item is tested.
                throw new NotSupportedException();
        }
    }

    public static ICloneListFilter[] All
    {
        // Each access builds a new array of new filter instances in the order All, Game, Custom;
        // callers take the first as their default.
        get
        {
            return new ContentTypeFilter[3]
            {
                new ContentTypeFilter(ContentType.All, "clone_filter_all"),
                new ContentTypeFilter(ContentType.Game, "clone_filter_content_game"),
                new ContentTypeFilter(ContentType.Custom, "clone_filter_content_custom")
            };
        }
    }
}
