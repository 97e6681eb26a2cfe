/*
 * A two-way binding between a string field and a text field. The setter shows the value, writes
 * each text change back to the field, and listens to the owning object's PropertyChanged. When a
 * change's property name equals the field's Name, it reloads the text on the main thread.
 * Reassigning PropertyField moves both subscriptions to the new field and object.
 */
using System;

using AppKit;
using Foundation;
using SolneNia.UI.Warehouse;

namespace BRADATO
{
    [Register("PropertyGridStringCell")]
    public class PropertyGridStringCell : NSView,PropertyGridCellBase
    {
        public PropertyGridStringCell (IntPtr handle) : base (handle){
        }

        PropertyField property_field;
        public PropertyField PropertyField { 
			get => property_field;
			set
			{
				if (property_field == value)
					return;

				// Both handlers are removed from the old field before replacement, so the old
				// object cannot overwrite the new field's text.
				if (property_field != null)
				{
                    ValueField.Changed -= this.ValueField_Changed;
					var inpc = property_field.Object as System.ComponentModel.INotifyPropertyChanged;
					if (inpc != null)
					{
						inpc.PropertyChanged -= Inpc_PropertyChanged;
					}
                }

                property_field = value;
                if (property_field != null)
                {
                    var inpc = property_field.Object as System.ComponentModel.INotifyPropertyChanged;
                    if (inpc != null)
                    {
                        inpc.PropertyChanged += Inpc_PropertyChanged;
                    }
                    NameField.StringValue = property_field.Name;
                    // A null or non-string value is shown as an empty string.
                    ValueField.StringValue = property_field.Value as string ?? string.Empty;
                    ValueField.Enabled = !property_field.Readonly;
                    ValueField.Changed += this.ValueField_Changed;
                }
			}
		}

        void Inpc_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            this.BeginInvokeOnMainThread(()=> {
                // The field is read when the dispatch runs, not when the event was raised, so a
                // cell reassigned in between shows its current field. A null PropertyName never
                // matches, so it causes no refresh.
                if (property_field != null && e.PropertyName == property_field.Name) {
                    ValueField.StringValue = property_field.Value as string ?? string.Empty;
                }
            });
        }

        void ValueField_Changed(object sender, EventArgs e)
        {
            if (property_field != null) {
                // The raw text is written on each change, with no conversion, because the field
                // holds a string.
                property_field.Value = ValueField.StringValue;
            }
        }

        [Outlet]
        NSTextField NameField { get; set; }

        [Outlet]
        NSTextField ValueField { get; set; }

        void ReleaseDesignerOutlets ()
        {
            if (ValueField != null) {
                ValueField.Dispose ();
                ValueField = null;
            }

            if (NameField != null) {
                NameField.Dispose ();
                NameField = null;
            }
        }
    }
}
