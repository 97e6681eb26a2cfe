/*
 * Turns an object into an "I" element and back by reflection over its public properties, led by
 * their attributes. Serialize writes the root's attributes and passes the body to WriteMembers,
 * which calls WriteValue for each value and recurses into values whose type is itself Tunable.
 * Deserialize mirrors this through ReadMembers and ReadValue. Format and Parse hold the text rules
 * shared by both directions, so a change to one must be matched in the other.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using System.Xml.Serialization;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Tuning.Serialization;

/// <summary>
/// Writes and reads a class marked with the Tunable attributes as instance tuning XML: the root
/// "I" element carries the TunableInstance attributes and the XmlAttribute properties, a Tunable
/// value becomes a "T" element, a TunableList an "L" element, and a Tunable class a "U" element.
/// Null values are left out. A resource key is written as type:group:instance in hex.
/// </summary>
public static class TunableSerializer
{
    public static XElement Serialize(object instance)
    {
        var type = instance.GetType();
        var info = type.GetCustomAttribute<TunableInstanceAttribute>();
        // A type without TunableInstanceAttribute still gets all three attributes: its type name
        // for c and empty text for i and m.
        var root = new XElement("I",
            new XAttribute("c", info?.Class ?? type.Name),
            new XAttribute("i", info?.InstanceType ?? ""),
            new XAttribute("m", info?.Module ?? ""));
        foreach (var p in type.GetProperties())
        {
            var attr = p.GetCustomAttribute<XmlAttributeAttribute>();
            var value = p.GetValue(instance);
            if (attr != null && value != null) root.Add(new XAttribute(attr.AttributeName, Format(value)));
        }
        WriteMembers(root, instance);
        return root;
    }

    /// <summary>
    /// Needs a parameterless constructor. The root's name and its c, i and m attributes are not
    /// checked, and a property with no matching attribute or element keeps the value the
    /// constructor gave it.
    /// </summary>
    public static T Deserialize<T>(XElement root) where T : new()
    {
        var result = new T();
        foreach (var p in typeof(T).GetProperties())
        {
            var attr = p.GetCustomAttribute<XmlAttributeAttribute>();
            var value = attr == null ? null : root.Attribute(attr.AttributeName)?.Value;
            if (value != null) p.SetValue(result, Parse(value, p.PropertyType));
        }
        ReadMembers(root, result);
        return result;
    }

    private static void WriteMembers(XElement parent, object instance)
    {
        foreach (var p in instance.GetType().GetProperties())
        {
            var value = p.GetValue(instance);
            if (value == null) continue;
            // The list attribute is tested first, so a property with both attributes is written as
            // a list; list items carry no n attribute.
            if (p.GetCustomAttribute<TunableListAttribute>() is { } list)
            {
                var element = new XElement("L", new XAttribute("n", list.Name));
                foreach (var item in (IEnumerable)value) element.Add(WriteValue(null, item));
                parent.Add(element);
            }
            else if (p.GetCustomAttribute<TunableAttribute>() is { } tunable)
            {
                parent.Add(WriteValue(tunable.Name, value));
            }
        }
    }

    private static XElement WriteValue(string name, object value)
    {
        // The Tunable attribute on the value's own type, not on the property, chooses a nested U
        // element over a text T element.
        var isTuple = value.GetType().GetCustomAttribute<TunableAttribute>() != null;
        var element = new XElement(isTuple ? "U" : "T");
        if (name != null) element.Add(new XAttribute("n", name));
        if (isTuple) WriteMembers(element, value);
        else element.Value = Format(value);
        return element;
    }

    private static void ReadMembers(XElement parent, object instance)
    {
        var elements = parent.Elements().ToArray();
        foreach (var p in instance.GetType().GetProperties())
        {
            // The list name wins over the Tunable name, as in WriteMembers. Elements are matched
            // by n alone, first match taken.
            var name = p.GetCustomAttribute<TunableListAttribute>()?.Name ?? p.GetCustomAttribute<TunableAttribute>()?.Name;
            var element = name == null ? null : elements.FirstOrDefault(x => (string)x.Attribute("n") == name);
            if (element == null) continue;
            if (p.GetCustomAttribute<TunableListAttribute>() != null)
            {
                // The first generic argument gives the item type, e.g. a List<int> property gets a
                // new List<int> filled in document order.
                var itemType = p.PropertyType.GetGenericArguments()[0];
                var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(itemType));
                foreach (var item in element.Elements()) list.Add(ReadValue(item, itemType));
                p.SetValue(instance, list);
            }
            else
            {
                p.SetValue(instance, ReadValue(element, p.PropertyType));
            }
        }
    }

    private static object ReadValue(XElement element, Type type)
    {
        // Plain types are parsed from the text; a Tunable type is built with its parameterless
        // constructor and filled from the element's children.
        if (type.GetCustomAttribute<TunableAttribute>() == null) return Parse(element.Value, type);
        var value = Activator.CreateInstance(type);
        ReadMembers(element, value);
        return value;
    }

    /// <summary>
    /// Type 0x03B33DDF, group 0, instance 1 gives 03B33DDF:00000000:0000000000000001. The invariant
    /// culture keeps 1.5 as "1.5" under any locale.
    /// </summary>
    private static string Format(object value) => value switch
    {
        IResourceKey key => $"{key.Type:X8}:{key.Group:X8}:{key.Instance:X16}",
        IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
        _ => value.ToString(),
    };

    private static object Parse(string text, Type type)
    {
        if (type == typeof(string)) return text;
        // Expects the three hex parts in the order Format writes them.
        if (typeof(IResourceKey).IsAssignableFrom(type))
        {
            var parts = text.Split(':');
            return new ResourceKey(uint.Parse(parts[0], NumberStyles.HexNumber), uint.Parse(parts[1], NumberStyles.HexNumber),
                ulong.Parse(parts[2], NumberStyles.HexNumber));
        }
        return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
    }
}
