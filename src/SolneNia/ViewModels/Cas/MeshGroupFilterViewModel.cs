/*
 * Catalog filter that passes items whose MeshGroups equals Value; a negative Value passes every
 * item, and a null name falls back to the number's text.
 */
using SolneNia.Shared.ViewModels.Core;

namespace SolneNia.ViewModels.CAS
{
    public class MeshGroupFilterViewModel : CloneListFilter<int>
    {
        public MeshGroupFilterViewModel(int value, string name) : base(value, name ?? value.ToString())
        {
        }
        public override bool Filter(ICatalogItem item)
        {
            return Value < 0 || (item.MeshGroups == Value);
        }
    }
}
