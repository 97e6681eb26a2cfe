/*
 * Filters catalog items by body type, with -1 cast to BodyType standing for "all". All() yields
 * that "all" entry first, then one filter for each defined BodyType value except zero. The display
 * name comes from the body type localization map when it has the value, otherwise from the enum
 * name.
 */
using SolneNia.Data.IO.CAS;
using SolneNia.ViewModels;
using SolneNia.ViewModels.CAS;
using System.Collections;
using SolneNia.ViewModels.CAS.Categorization;

namespace SolneNia.Shared.ViewModels.Core
{
    public class BodyTypeFilter : CloneListFilter<BodyType>
    {
        public BodyTypeFilter(BodyType body_type, string key)
            : base(body_type, key)
        {
        }

        public override bool Filter(ICatalogItem item)
        {
            if (item is IHasBodyType ag)
            {
                // The "all" sentinel passes any item that has a body type; items without one still
                // fail at the type test above.
                if (Value == (BodyType)(sbyte)-1)
                {
                    return true;
                }

                return ag.BodyType == Value;
            }
            return false;
        }

        public override string DisplayName
        {
            get
            {
                if (CASBodyTypeViewModel.LocalizationMap.ContainsKey(Value))
                {
                    return Localization.Get(CASBodyTypeViewModel.LocalizationMap[Value]);
                }

                return Value.ToString();
            }
        }

        public static IEnumerable<BodyTypeFilter> All()
        {
            var vals = (Enum.GetValues(typeof(BodyType))).OfType<BodyType>();

            var key_none = (BodyType)(sbyte)-1;
            yield return new BodyTypeFilter(key_none, "clone_filter_all");

            foreach (var val in vals)
            {
                // Zero gets no entry of its own in the list.
                if (val == 0)
                {
                    continue;
                }

                // Passes no name key, since DisplayName above supplies the text for these entries.
                yield return new BodyTypeFilter(val, null);
            }

        }
    }
}
