// Stand-in for Extended.Wpf.Toolkit's property grid attributes (not served here): they mark how
// the property grid shows a property; ItemsSource names the type that lists a property's values.
namespace Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

/// <summary>The property grid shows the marked object's own properties nested under it.</summary>
[AttributeUsage(AttributeTargets.All, Inherited = true)]
public class ExpandableObjectAttribute : Attribute
{
}

/// <summary>The property grid offers the values that Type (an IItemsSource) lists.</summary>
[AttributeUsage(AttributeTargets.All, Inherited = true)]
public class ItemsSourceAttribute : Attribute
{
    public ItemsSourceAttribute(Type type)
    {
        Type = type;
    }

    public Type Type { get; }
}

public interface IItemsSource
{
    ItemCollection GetValues();
}

public class Item
{
    public string DisplayName { get; set; }
    public object Value { get; set; }
}

public class ItemCollection : List<Item>
{
    public void Add(object value, string displayName)
    {
        Add(new Item { Value = value, DisplayName = displayName });
    }
}
