using System.Runtime.CompilerServices;
using Foundation;
using SolneNia.UI.Warehouse;

namespace BRADATO
{
    /// <summary>
    /// An NSObject wrapper of a property grid field, because NSOutlineView items must be
    /// Objective-C objects. A field keeps its one wrapper, so the outline finds its rows again.
    /// </summary>
    public class NSPropertyField : NSObject
    {
        static readonly ConditionalWeakTable<PropertyField, NSPropertyField> wrappers = new ConditionalWeakTable<PropertyField, NSPropertyField>();

        NSPropertyField(PropertyField field)
        {
            Field = field;
        }

        public PropertyField Field { get; }

        /// <summary>
        /// The wrapper of the field; null for no field.
        /// </summary>
        public static NSPropertyField For(PropertyField field)
        {
            return field == null ? null : wrappers.GetValue(field, f => new NSPropertyField(f));
        }
    }
}
