using System.ComponentModel;

namespace SolneNia.Data.IO.Core;

public static class PropertyDescriptorExtensions
{
    /// <summary>
    /// Leaves out the properties marked with the project's [Browsable(false)], which the type
    /// descriptor itself does not know.
    /// </summary>
    public static PropertyDescriptorCollection FilterUnbrowsableProps(this PropertyDescriptorCollection props)
    {
        return new PropertyDescriptorCollection(props.Cast<PropertyDescriptor>()
            .Where(p => p.Attributes.OfType<BrowsableAttribute>().All(a => a.Browsable)).ToArray());
    }
}
