/*
 * A property-grid cell that shows a PropertyField as a checkbox. Setting PropertyField titles the
 * button with the field name and loads the checked state from the value. It allows the mixed state
 * only for bool? fields, enables the button unless the field is read-only, and hooks Activated. A
 * click writes the new state back to the field on the main thread.
 */
using System;

using AppKit;
using Foundation;
using SolneNia;
using SolneNia.UI.Warehouse;

namespace BRADATO
{
    [Register("PropertyGridBooleanCell")]
    public class PropertyGridBooleanCell : NSView, PropertyGridCellBase
    {
        PropertyField property_field;
        public PropertyGridBooleanCell (IntPtr handle) : base (handle)
        {
        }

        public PropertyField PropertyField { 
			get => property_field;
			set
			{
				// Reassigning the same field returns early, which prevents a second Activated
				// subscription.
				if (property_field == value)
					return;

				if (property_field != null)
				{
                    ValueField.Activated -= ValueField_Activated;
				}

				property_field = value;

				if (property_field != null)
				{
					ValueField.Title = property_field.Name;

					// For field types other than bool and bool?, the button keeps whatever checked
					// state it had before.
					if (property_field.Type == typeof(bool))
                    {
                        ValueField.AllowsMixedState = false;
                        ValueField.SetChecked((bool)property_field.Value);
                    }
					else if (property_field.Type == typeof(bool?)){
                        ValueField.AllowsMixedState = true;
                        ValueField.SetChecked((bool?)property_field.Value);
                    }


                    ValueField.Enabled = !property_field.Readonly;
                    ValueField.Activated += ValueField_Activated;
				}
            }
		}

        void ValueField_Activated(object sender, EventArgs e)
        {
            NSButton button = (NSButton)sender;
            this.BeginInvokeOnMainThread(() =>{
                // GetValueOrDefault turns a null (mixed) state into false, so a click never writes
                // null back to a bool? field.
                property_field.Value = button.GetChecked().GetValueOrDefault();
            });
        }

        [Outlet]
        NSButton ValueField { get; set; }

        /// <summary>
        /// Disposes the outlet and clears the reference so it is not used after release.
        /// </summary>
        void ReleaseDesignerOutlets ()
        {
            if (ValueField != null) {
                ValueField.Dispose ();
                ValueField = null;
            }
        }
    }

}
