/*
 * Edits a byte-array property as Base64 text in one property-grid row. Assigning PropertyField
 * detaches listeners from the previous field, subscribes to the new object's PropertyChanged,
 * fills the name and value fields and hooks the value field's Changed event. Typed text is decoded
 * into bytes on every change, and model notifications re-encode the bytes on the main thread.
 */
using AppKit;
using Foundation;
using SolneNia.UI.Warehouse;
using System;
using System.ComponentModel;
namespace SolneNia
{
	[Register("PropertyGridByteArrayCell")]
	public partial class PropertyGridByteArrayCell : NSView, BRADATO.PropertyGridCellBase
	{
		public PropertyGridByteArrayCell(IntPtr handle) : base(handle) { }

		PropertyField property_field;
		public PropertyField PropertyField
		{
			get
			{
				return property_field;
			}
			set
			{
				// Reassigning the same field returns early, so handlers are never subscribed
				// twice.
				if (property_field == value) return;

				INotifyPropertyChanged inpc = null;

				// Old subscriptions are removed before property_field is replaced, because the old
				// object is reachable only through it.
				if (property_field != null)
				{
					ValueField.Changed -= ValueField_Changed;

					inpc = property_field.Object as INotifyPropertyChanged;

					if (inpc != null)
						inpc.PropertyChanged -= Inpc_PropertyChanged;
				}

				property_field = value;

				if (property_field != null)
				{
					inpc = property_field.Object as INotifyPropertyChanged;

					if (inpc != null)
						inpc.PropertyChanged += Inpc_PropertyChanged;

					NameField.StringValue = property_field.Name;

					// Bytes {1, 2, 3} show as "AQID"; any value that is not a byte array, null
					// included, shows as empty text.
					if(property_field.Value is byte[] data && data != null)
                    {
						ValueField.StringValue = Convert.ToBase64String(property_field.Value as byte[]);
					}
					else
                    {
						ValueField.StringValue = string.Empty;
					}
					
					// Read-only properties get a disabled text field, so no edits reach the model.
					ValueField.Enabled = !property_field.Readonly;

					// Hooked last, after the initial text is set.
					ValueField.Changed += ValueField_Changed;
				}
			}
		}

		void Inpc_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// The refresh is posted to the main thread, where AppKit views are updated; only
			// notifications naming this field's property re-encode the value.
			BeginInvokeOnMainThread(new Action(() =>
			{
				if (e.PropertyName == PropertyField.Name)
				{
					if (property_field.Value is byte[] data && data != null)
					{
						ValueField.StringValue = Convert.ToBase64String(property_field.Value as byte[]);
					}
					else
					{
						ValueField.StringValue = string.Empty;
					}
				}
			}));
		}


		void ValueField_Changed(object sender, EventArgs e)
		{
			// Guards against edits arriving after the field was cleared.
			if (property_field == null) return;

			if (!string.IsNullOrWhiteSpace(ValueField.StringValue))
			{
				try
				{
					// Text that is not valid Base64 throws FormatException, which is swallowed, so
					// the property keeps its last good value until the text decodes.
					property_field.Value = Convert.FromBase64String(ValueField.StringValue);
				}
				catch (FormatException)
				{
				}
			}
			else
			{
				// Blank or whitespace-only text stores an empty array rather than null.
				property_field.Value = new byte[0];
			}
		}
	}
}
