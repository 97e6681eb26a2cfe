/*
 * Fixes the generic selection behavior to ICatalogItem, giving a non-generic type to attach.
 */
using SolneNia.ViewModels;

namespace SolneNia.Behaviors
{
    public class CatalogItemListBoxSelectionBehavior : ListBoxSelectionBehavior<ICatalogItem>
    {

    }
}
