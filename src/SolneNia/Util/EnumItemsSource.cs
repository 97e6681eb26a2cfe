using System;
using System.Linq;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Util
{
    /// <summary>
    /// Returns a list of the enum type values for use as an ItemSource in the PropertyGrid
    /// </summary>
    public class
        EnumItemsSource<T> : Xceed.Wpf.Toolkit.PropertyGrid.Attributes.IItemsSource where T : struct, System.Enum
    {
        public ItemCollection GetValues()
        {
            var ic = new ItemCollection();
            // A member named "None" is listed first. All other members follow in alphabetical
            // order of their names.
            foreach (var item in Enum.GetValues<T>().OrderByDescending(x => x.ToString() == "None").ThenBy(x => x.ToString()))
            {
                ic.Add(item, item.ToString());
            }

            return ic;
        }
    }
}
