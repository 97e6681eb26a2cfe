/*
 * Property-grid cell that shows a PropertyField's name and its color in a color well, and writes
 * picked colors back. Setting PropertyField moves the well's Activated handler from the old field
 * to the new one. It then loads the name and the color, using a default color when the value is
 * null, and enables the well unless the field is read-only.
 */
using Foundation;
using System;
using AppKit;
using BRADATO;
using SolneNia.UI.Warehouse;
using CoreColor = SolneNia.Data.IO.Core.Geometry.Color;

namespace SolneNia
{
    [Register ("PropertyGridColorCell")]
    public partial class PropertyGridColorCell : AppKit.NSView, PropertyGridCellBase
    {
        private PropertyField property_field;

        public PropertyGridColorCell (IntPtr handle) : base (handle)
        {
        }

        public PropertyField PropertyField
        {
            get
            {
                return property_field;
            }
            set
            {
                if (property_field == value)
                    return;

                if (property_field != null)
                {
                    ValueField.Activated -= ValueField_Activated;
                }

                property_field = value;

                if (property_field != null)
                {
                    NameField.StringValue = property_field.Name;
                    ValueField.Color = (NSColor)(Color)(CoreColor)(property_field.Value ?? new CoreColor());
                    ValueField.Enabled = !property_field.Readonly;

                    ValueField.Activated += ValueField_Activated;
                }
            }
        }

        private void ValueField_Activated(object sender, EventArgs e)
        {
            // The update runs later on the main thread and reads PropertyField at that time, so it
            // writes to whichever field is assigned then.
            BeginInvokeOnMainThread(() =>
            {
                var colorset = (Color)((NSColorWell)sender).Color;
                colorset.ScA = 1f;

                // Only R, G and B are copied into the field's current color, so the alpha of the
                // stored color is kept.
                var color = (Color)(CoreColor)PropertyField.Value;
                color.R = colorset.R;
                color.G = colorset.G;
                color.B = colorset.B;
                PropertyField.Value = (CoreColor)color;

            });
        }
    }
}
