/*
 * Builds and reads tuning XML with short helpers whose element and attribute names come from
 * nameof, so E makes an E element and the n parameter becomes an n attribute. Each builder adds
 * the n attribute only when the name is not null or whitespace, so the one-argument overloads
 * produce unnamed elements.
 */
using System.Linq;
using System.Xml.Linq;
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.Util;

namespace SolneNia.Shared.ViewModels.BuildBuy.Objects.Addons;

public static class TE
{
    /// <summary>
    /// Returns the text of the first child whose n attribute equals the given name; a match must
    /// exist, since the result is dereferenced without a null check.
    /// </summary>
    public static string GetTunable(this XElement xe, string n)
    {
        return xe.Elements().FirstOrDefault(x => x.Attribute(nameof(n))?.Value == n).Value;
    }

    public static XElement E(string value)
    {
        return E(null, value);
    }

    public static XElement E(string n, string value)
    {
        var result = new XElement(nameof(E), new XText(value));

        if (!string.IsNullOrWhiteSpace(n))
        {
            result.Add(new XAttribute(nameof(n), n));
        }

        return result;
    }

    public static XElement T(string value)
    {
        return T(null, value);
    }

    public static XElement T(string n, string value)
    {
        var result = new XElement(nameof(T), new XText(value));

        if (!string.IsNullOrWhiteSpace(n))
        {
            result.Add(new XAttribute(nameof(n), n));
        }

        return result;
    }

    /// <summary>
    /// A null value becomes an empty T element; any other value is written with its ToString
    /// output.
    /// </summary>
    public static XElement MakeTunable(string n, object value)
    {
        return T(n, value?.ToString() ?? string.Empty);
    }

    public static XElement L(params XElement[] items)
    {
        return L(null, items);
    }

    public static XElement L(string n, params XElement[] items)
    {
        var result = new XElement(nameof(L), items);

        if (!string.IsNullOrWhiteSpace(n))
        {
            result.Add(new XAttribute(nameof(n), n));
        }

        return result;
    }

    public static XElement U(params XElement[] items)
    {
        return U(null, items);
    }

    public static XElement U(string n, params XElement[] items)
    {
        var result = new XElement(nameof(U), items);

        if (!string.IsNullOrWhiteSpace(n))
        {
            result.Add(new XAttribute(nameof(n), n));
        }

        return result;
    }

    public static XElement V(string t, params XElement[] items)
    {
        return V(t, null, items);
    }

    /// <summary>
    /// The t attribute is always written ahead of the child items, while n is appended after them
    /// and only when given.
    /// </summary>
    public static XElement V(string t, string n, params XElement[] items)
    {
        var result = new XElement(nameof(V), new XAttribute(nameof(t), t), items);

        if (!string.IsNullOrWhiteSpace(n))
        {
            result.Add(new XAttribute(nameof(n), n));
        }

        return result;
    }

    /// <summary>
    /// Derives the s attribute from the name: its 64-bit FNV hash with CloneEngine.InstanceHighBit
    /// set, so the same name always yields the same id.
    /// </summary>
    public static XElement I(string n, string c, string i, string m, params XElement[] elements)
    {
        return I(FNV.Hash64(n) | CloneEngine.InstanceHighBit, n, c, i, m, elements);
    }

    public static XElement I(ulong s, string n, string c, string i, string m, params XElement[] elements)
    {
        return new XElement(nameof(I),
            new XAttribute(nameof(s), s.ToString()),
            new XAttribute(nameof(n), n),
            new XAttribute(nameof(c), c),
            new XAttribute(nameof(i), i),
            new XAttribute(nameof(m), m),
            elements);
    }
}
