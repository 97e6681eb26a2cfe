/*
 * Class-based catalog filter: an item passes when its runtime type is the filter's type or derives
 * from it, and SettingsSafeName gives a readable type name for storing the choice.
 */
using System;
using System.Linq;

namespace SolneNia.Shared.ViewModels.Core;

public class CatalogItemClassFilter(Type value, string name_key = null) : CloneListFilter<Type>(value, name_key)
{
    public string SettingsSafeName
    {
        get
        {
            var name = Value.Name;
            // Example: BuyBuildModelPrototype`1 over FenceResource gives
            // "BuyBuildModelPrototype<FenceResource>"; the backtick arity suffix is cut off.
            var str = name.Split('`').FirstOrDefault();
            if (Value.GenericTypeArguments.Any())
                str = str + "<" + string.Join(
                          ",",
                          Value.GenericTypeArguments.Select(x => x.Name)
                      ) + ">";
            return str;
        }
    }

    public override bool Filter(SolneNia.ViewModels.ICatalogItem item)
    {
        return Value.IsAssignableFrom(item.GetType());
    }
}
